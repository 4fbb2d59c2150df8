/*
 * Sends a fixed set of preset values to numbered addresses through the Write_data and Read_data
 * helpers inherited from BaseSetForm. The constructor copies the selected machine entry's option
 * flags into op and its sub number minus one into sub_adr, then calls ComExec(1, true). Writing
 * runs the step methods in a fixed order. Each step returns true as soon as a read or write gives
 * a nonzero result, and the first step that does so ends the sequence. Bits of op decide which
 * optional groups are written, and r_sc must run before every step that sends sc_l and sc_h.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace priroza
{
    public class SR23_Default : BaseSetForm
    {
       

        private IContainer components = null;

        /// <summary>
        /// Releases the component container only on an explicit dispose and only when it exists,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the resources stored under "$this", then makes the form a fixed-size dialog with
        /// no maximize box, minimize box or icon. Layout is suspended around these changes so it is
        /// recalculated once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR23_Default));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR23_Default";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Selected entry of the parent's machine list. w_act edits its m_op_flg and stores it
        /// back.
        /// </summary>
        private m_infomation w_infomation;
        /// <summary>
        /// Copy of m_op_flg taken in the constructor, and every flag test here reads it. When w_act
        /// changes m_op_flg it does not refresh this copy, so the steps after w_act in the same run
        /// still see the old flags.
        /// </summary>
        private uint op;
        /// <summary>
        /// m_sub minus one, placed in the high byte of the header values in w_ev and w_do. For
        /// example, an m_sub of 3 gives 2, which becomes 0x0200. An m_sub of 0 gives -1, and the
        /// w_ev header becomes -256 | 1 = -255.
        /// </summary>
        private short sub_adr;
        /// <summary>
        /// Both values are filled by r_sc and later sent to 778/779, 788/789, 809/810, 1441/1442
        /// and 1445/1446.
        /// </summary>
        private short sc_l;
        private short sc_h;
        /// <summary>
        /// w_rmp overwrites this by reading address 68, and only the low byte is tested. The
        /// initial 0x3031 has a low byte of 0x31 (49), which does not match the test for 50.
        /// </summary>
        private short version = 0x3031;

        public SR23_Default(Priroza fm)
            : base(fm)
        {
            // Reads the entry at m_sel_index, so the parent's selection must already point at a
            // valid entry before this form is built.
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            op = w_infomation.m_op_flg;
            sub_adr = (short)(parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1);
            ComExec(1, true);
        }

        /// <summary>
        /// Steps run in the order listed. r_sc has to come before w_misc, w_ana, w_cas and w_rem,
        /// because those steps send sc_l and sc_h. Any step that returns true skips all later
        /// steps.
        /// </summary>
        public override void Writing()
        {
            if (r_exe())
            {
                return;
            }
            if (w_di())
            {
                return;
            }
            if (w_cntl())
            {
                return;
            }
            if (r_sc())
            {
                return;
            }
            if (w_range())
            {
                return;
            }
            if (w_misc())
            {
                return;
            }
            if (w_fix())
            {
                return;
            }
            if (w_ev())
            {
                return;
            }
            if (w_do())
            {
                return;
            }
            if (w_pid())
            {
                return;
            }
            if (w_ana())
            {
                return;
            }
            if (w_act())
            {
                return;
            }
            if (w_ct())
            {
                return;
            }
            if (w_sqr())
            {
                return;
            }
            if (w_rmp())
            {
                return;
            }
            if (w_cas())
            {
                return;
            }
            // The last step; its failure result is not checked.
            w_rem();
        }
       /// <summary>
       /// Reads address 260. A read failure counts as failure. If bit 0 of the value is set, the
       /// method returns w_cntl's result, so in that case w_cntl runs here and again later from
       /// Writing.
       /// </summary>
       private bool r_exe()
		{
			short data1 = 0;
			if (Read_data(260, ref data1, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			return (data1 & 1) != 0 && w_cntl();
		}

		/// <summary>
		/// Writes 1 to 390, then waits 200 ms before the next address is touched.
		/// </summary>
		private bool w_cntl()
		{
			if (Write_data(390, 1, true, false, false, 1u) != 0u)
			{
				return true;
			}
			System.Threading.Thread.Sleep(200);
			return false;
		}

		private bool r_sc()
		{
			short[] array = new short[2];
			// Passes 1 where the single-value reads pass 0, then takes both array elements as the
			// low and high values.
			if (Read_data(276, ref array[0], 1, true, false, false, 1u) != 0u)
			{
				return true;
			}
			this.sc_l = array[0];
			this.sc_h = array[1];
			return false;
		}

		/// <summary>
		/// Zeros 1408..1411. When bit 0x400 of op is set, it also zeros 1412..1417. Bit 0x400 also
		/// enables the 1344 group in w_do.
		/// </summary>
		private bool w_di()
		{
			for (int i = 0; i < 4; i++)
			{
				if (Write_data((short)(1408 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
			}
			if ((this.op & 1024u) != 0u)
			{
				for (int j = 0; j < 6; j++)
				{
					if (Write_data((short)(1412 + j), 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Zeros 384, then the ten addresses 768..777.
		/// </summary>
		private bool w_fix()
		{
			if (Write_data(384, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			for (int i = 0; i < 10; i++)
			{
				if (Write_data((short)(768 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
			}
			return false;
		}

		private bool w_sqr()
		{
			// The 23 passes cover 1824..1846. After the loop, 1846, 1847 and 1848 get 0, 10 and 0.
			for (int i = 0; i < 23; i++)
			{
				if (Write_data((short)(1824 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
			}
			if (Write_data(1846, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1847, 10, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1848, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes three blocks of eight at 1280, 1288 and 1296. Each block starts with a header of
		/// sub_adr in the high byte and 1, 2 or 0 in the low byte, followed by a 200 ms pause and
		/// then the block's values. Each block is paired with three zeros at 896, 900 or 904.
		/// </summary>
		private bool w_ev()
		{
			// With sub_adr 2, this header is 0x0201 (513).
			if (Write_data(1280, (short)(this.sub_adr << 8 | 1), true, false, false, 1u) != 0u)
			{
				return true;
			}
			System.Threading.Thread.Sleep(200);
			if (Write_data(1281, 25000, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1282, 20, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1283, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1284, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1285, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1286, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(896, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(897, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(898, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1288, (short)(this.sub_adr << 8 | 2), true, false, false, 1u) != 0u)
			{
				return true;
			}
			System.Threading.Thread.Sleep(200);
			// This block mirrors the first one, using -25000 in place of 25000.
			if (Write_data(1289, -25000, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1290, 20, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1291, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1292, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1293, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1294, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(900, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(901, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(902, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1296, (short)(this.sub_adr << 8), true, false, false, 1u) != 0u)
			{
				return true;
			}
			System.Threading.Thread.Sleep(200);
			if (Write_data(1297, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1298, 20, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1299, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1300, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1301, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1302, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(904, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(905, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(906, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes output blocks that use the same eight-address layout as w_ev. Each block gets a
		/// header with low byte 0, a 200 ms pause, then 0 and 20, then four zeros; the eighth
		/// address of each block is not written.
		/// </summary>
		private bool w_do()
		{
			// i = 0, 8, ..., 32 gives five blocks at 1304, 1312, 1320, 1328 and 1336.
			for (int i = 0; i < 40; i += 8)
			{
				if (Write_data((short)(1304 + i), (short)(this.sub_adr << 8), true, false, false, 1u) != 0u)
				{
					return true;
				}
				System.Threading.Thread.Sleep(200);
				if (Write_data((short)(1305 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(1306 + i), 20, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(1307 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(1308 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(1309 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(1310 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
			}
			// For i = 0, 4 and 8, this zeros 908-910, 912-914 and 916-918.
			for (int i = 0; i < 12; i += 4)
			{
				if (Write_data((short)(908 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(909 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(910 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
			}
			// For i = 0 and 4, this zeros 920, 922, 923, 924, 926 and 927; 921 and 925 are not
			// written.
			for (int i = 0; i < 8; i += 4)
			{
				if (Write_data((short)(920 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(922 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(923 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
			}
			// Bit 0x400 adds four blocks at 1344..1368.
			if ((this.op & 1024u) != 0u)
			{
				for (int i = 0; i < 32; i += 8)
				{
					if (Write_data((short)(1344 + i), (short)(this.sub_adr << 8), true, false, false, 1u) != 0u)
					{
						return true;
					}
					System.Threading.Thread.Sleep(200);
					if (Write_data((short)(1345 + i), 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1346 + i), 20, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1347 + i), 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1348 + i), 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1349 + i), 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1350 + i), 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
				}
			}
			// Bit 0x200 adds four blocks at 1376..1400, which continue straight after the 1344
			// group.
			if ((this.op & 512u) != 0u)
			{
				for (int i = 0; i < 32; i += 8)
				{
					if (Write_data((short)(1376 + i), (short)(this.sub_adr << 8), true, false, false, 1u) != 0u)
					{
						return true;
					}
					System.Threading.Thread.Sleep(200);
					if (Write_data((short)(1377 + i), 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1378 + i), 20, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1379 + i), 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1380 + i), 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1381 + i), 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1382 + i), 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
				}
			}
			return false;
		}

		private bool w_pid()
		{
			// Ten blocks of eight, from 1024 to 1103. Each block gets 30, 120, 30, 0, 20, 0, 1000,
			// 40.
			for (int i = 0; i < 80; i += 8)
			{
				if (Write_data((short)(1024 + i), 30, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(1025 + i), 120, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(1026 + i), 30, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(1027 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(1028 + i), 20, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(1029 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(1030 + i), 1000, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(1031 + i), 40, true, false, false, 1u) != 0u)
				{
					return true;
				}
				// When bit 0 of op is set, the same values also go to a second set of blocks 96
				// addresses higher, from 1120 to 1199.
				if ((this.op & 1u) != 0u)
				{
					if (Write_data((short)(1120 + i), 30, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1121 + i), 120, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1122 + i), 30, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1123 + i), 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1124 + i), 20, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1125 + i), 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1126 + i), 1000, true, false, false, 1u) != 0u)
					{
						return true;
					}
					if (Write_data((short)(1127 + i), 40, true, false, false, 1u) != 0u)
					{
						return true;
					}
				}
			}
			// Together with the four writes below, this zeros every address from 1216 to 1239.
			for (int i = 0; i < 10; i++)
			{
				if (Write_data((short)(1216 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data((short)(1228 + i), 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
			}
			if (Write_data(1226, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1227, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1238, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1239, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			return false;
		}

		private bool w_ana()
		{
			// Any bit of 0xC000 enables the 1440 group, and any bit of 0x3000 enables the 1444
			// group. Each group gets 0, then sc_l, then sc_h.
			if ((this.op & 49152u) != 0u)
			{
				if (Write_data(1440, 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data(1441, this.sc_l, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data(1442, this.sc_h, true, false, false, 1u) != 0u)
				{
					return true;
				}
			}
			if ((this.op & 12288u) != 0u)
			{
				if (Write_data(1444, 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data(1445, this.sc_l, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data(1446, this.sc_h, true, false, false, 1u) != 0u)
				{
					return true;
				}
			}
			return false;
		}

		private bool w_act()
		{
			if (Write_data(1536, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			// 469762048 is 0x1C000000, covering bits 26..28. A clear field writes 30 to 1537, and
			// 0x0C000000 writes 3. Other values leave 1537 untouched.
			if ((this.op & 469762048u) == 0u)
			{
				if (Write_data(1537, 30, true, false, false, 1u) != 0u)
				{
					return true;
				}
			}
			else if ((this.op & 469762048u) == 201326592u && Write_data(1537, 3, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1544, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			// Bit 0 of op enables this part. The 0xE00000 field then picks 30 for 1540 when it
			// equals 0x200000, or 3 when it equals 0x600000. Any other value leaves 1540
			// unwritten.
			if ((this.op & 1u) != 0u)
			{
				if (Write_data(1543, 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if ((this.op & 14680064u) == 2097152u)
				{
					if (Write_data(1540, 30, true, false, false, 1u) != 0u)
					{
						return true;
					}
				}
				else if ((this.op & 14680064u) == 6291456u && Write_data(1540, 3, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data(1545, 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
			}
			// The top three bits (0xE0000000) must be 0, 0x20000000, 0x80000000 or 0xA0000000.
			// Only then is address 96 read back and its mode recorded in m_op_flg.
			if ((((this.op & 3758096384u) == 0u || (this.op & 3758096384u) == 536870912u || (this.op & 3758096384u) == 2147483648u) || (this.op & 3758096384u) == 2684354560u))
			{
				short num = 0;
				if (Write_data(1556, 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Read_data(96, ref num, 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				// The mask 0x1FFFFFFE clears the top three bits and bit 0. The branches below set
				// those bits again from the mode read at address 96.
				this.w_infomation.m_op_flg &= 536870910u;
				if (num == this.parent_form.IOMD_1IN1OUT)
				{
					this.w_infomation.m_op_flg = this.w_infomation.m_op_flg;
				}
				else if (num == this.parent_form.IOMD_1IN2OUT)
				{
					// The 1IN2OUT mode gives 0x20000001 and the 2IN2OUTS mode gives 0xA0000001.
					// These two cases set bit 0 as well, which is the bit that w_pid and w_act
					// test.
					this.w_infomation.m_op_flg |= 536870913u;
				}
				else if (num == this.parent_form.IOMD_2IN1OUTS)
				{
					this.w_infomation.m_op_flg |= 2147483648u;
				}
				else if (num == this.parent_form.IOMD_2IN2OUTS)
				{
					this.w_infomation.m_op_flg |= 2684354561u;
				}
				else if (num == this.parent_form.IOMD_2IN1OUTD)
				{
					this.w_infomation.m_op_flg |= 1610612736u;
				}
				else if (num == this.parent_form.IOMD_2IN2OUT)
				{
					this.w_infomation.m_op_flg |= 1073741824u;
				}
				else
				{
					// An unmatched mode gives 0xC0000000. This value, like 0x60000000 and
					// 0x40000000, is not one of the four field values checked above, so a later
					// run skips this read-back.
					this.w_infomation.m_op_flg |= 3221225472u;
				}
				// Puts the edited entry back into the parent's list and calls IniTypeWrite. This
				// step still returns false afterwards.
				this.parent_form.m_machine_type[this.parent_form.m_sel_index] = this.w_infomation;
				this.parent_form.IniTypeWrite();
			}
			return false;
		}

		/// <summary>
		/// Does nothing unless a bit of 0x30000 is set in op. When one is, it zeros 1424, 1425,
		/// 1426 and 1431.
		/// </summary>
		private bool w_ct()
		{
			if ((this.op & 196608u) == 0u)
			{
				return false;
			}
			if (Write_data(1424, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1425, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1426, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1431, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Zeros 780..783, then reads address 68. When its low byte is 50, it also zeros 784 and
		/// 1457.
		/// </summary>
		private bool w_rmp()
		{
			if (Write_data(780, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(781, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(782, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(783, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Read_data(68, ref this.version, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if ((this.version & 255) == 50)
			{
				if (Write_data(784, 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data(1457, 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Runs only when both bits of 0x60000000 are set in op. It then sends sc_l and sc_h to 809
		/// and 810 and zeros 812.
		/// </summary>
		private bool w_cas()
		{
			if ((this.op & 1610612736u) != 1610612736u)
			{
				return false;
			}
			if (Write_data(809, this.sc_l, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(810, this.sc_h, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(812, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Does nothing unless a bit of 0x1C0000 is set in op. It then sends sc_l and sc_h, zeros
		/// 790..792, and writes 1 to 793, 1000 to 799 and 0 to 802.
		/// </summary>
		private bool w_rem()
		{
			if ((this.op & 1835008u) == 0u)
			{
				return false;
			}
			if (Write_data(788, this.sc_l, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(789, this.sc_h, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(790, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(791, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(792, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(793, 1, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(799, 1000, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(802, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			return false;
		}

		private bool w_range()
		{
			if (Write_data(1798, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads address 273 first, so that its value can decide whether 1792 and 1812 are written.
		/// </summary>
		private bool w_misc()
		{
			short data = 0;
			if (Read_data(273, ref data, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			// Sends 1000 only when the value read is at least 71. With a smaller value, for
			// example 70, 1792 is left unwritten but 1793 and 1794 are still zeroed.
			if (data >= 71 && Write_data(1792, 1000, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1793, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1794, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			// The extra 1812..1814 group is written only when the top-three-bit field is
			// 0x80000000 or 0xA0000000.
			if (((this.op & 3758096384u) == 2147483648u || (this.op & 3758096384u) == 2684354560u))
			{
				if (data >= 71 && Write_data(1812, 1000, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data(1813, 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
				if (Write_data(1814, 0, true, false, false, 1u) != 0u)
				{
					return true;
				}
			}
			if (Write_data(778, this.sc_l, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(779, this.sc_h, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1456, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1552, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(1553, 0, true, false, false, 1u) != 0u)
			{
				return true;
			}
			if (Write_data(815, 1, true, false, false, 1u) != 0u)
			{
				return true;
			}
			// Zeros 814 unless one of three cases holds. The field may be 0x20000000 or
			// 0xA0000000, or it may be 0x60000000 with sub_adr 1 (an m_sub of 2).
			if ((this.op & 3758096384u) != 536870912u && (this.op & 3758096384u) != 2684354560u)
			{
				if ((this.op & 3758096384u) != 1610612736u || this.sub_adr != 1)
				{
					if (Write_data(814, 0, true, false, false, 1u) != 0u)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
