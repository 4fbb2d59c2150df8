/*
 * Opens the settings dialogs for SR80, MDM57 and FP23 instruments, fills option-filtered combo
 * boxes, builds button rows, and loads and saves communication and access settings in an INI file.
 * Most choices test bits of m_machine_type[m_sel_index].m_op_flg, so the model selected at
 * m_sel_index decides which table rows and buttons appear. Combo builders copy the matching rows
 * into a struct_cmbbox array and hand it to make_cmb. Dialog handlers show a modal dialog, dispose
 * it through using, and then call Para_Rang_Label(""). IniFileRead sets m_acc_lock, which the
 * button builders test, so it must run first for the lock to apply.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using priroza.Properties;
using System.Linq;

namespace priroza {
	public partial class Priroza : Form {
		/// <summary>
		/// Picks the range combo and min/max tables from the top three bits of m_op_flg and from
		/// whether the type name ends in "A". If no branch matches, the sr80_range_th/sr80_tbl_th
		/// defaults stay. For example, a non-A model with m_op_flg 0x40000012 gives md 0x40000000
		/// and uses the mv tables. On an A model, 0x20000000 and 0x60000000 keep the defaults.
		/// </summary>
		private void sr80_RANGE_Click(object sender, EventArgs e) {
			range_set_tbl rm = new range_set_tbl();

			rm.cmb = sr80_range_th;
			rm.mnmx=sr80_tbl_th;
			// The mask keeps bits 31 to 29, so 0x60001000 becomes 0x60000000 and the low option
			// bits do not affect the choice.
			uint md = m_machine_type[m_sel_index].m_op_flg & 0xe0000000;
			if( m_machine_type[m_sel_index].m_type_name.EndsWith("A") == true ) {
				if (  md == 0x00000000 ) {
					rm.cmb = sr80a_range_multi;
					rm.mnmx = sr80a_tbl_multi;
				} else if (  md == 0x40000000 ) {
					rm.cmb = sr80a_range_v;
					rm.mnmx = sr80a_tbl_v;
				} else if (  md == 0x80000000 ) {
					rm.cmb = sr80a_range_ma;
					rm.mnmx = sr80a_tbl_ma;
				}
			} else {
				if (  md == 0x20000000 ) {
					rm.cmb = sr80_range_pt;
					rm.mnmx = sr80_tbl_pt;
				} else if (  md == 0x40000000 ) {
					rm.cmb = sr80_range_mv;
					rm.mnmx = sr80_tbl_mv;
				} else if (  md == 0x60000000 ) {
					rm.cmb = sr80_range_ma;
					rm.mnmx = sr80_tbl_ma;
				} else if (  md == 0x80000000 ) {
					rm.cmb = sr80_range_v;
					rm.mnmx = sr80_tbl_v;
				}
			}

			// rm is handed to the dialog as chosen above. If ShowDialog throws, the label refresh
			// is skipped.
			using ( SR80_Range cmd = new SR80_Range(this, rm) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		}

		private void sr80_SQPM_Click(object sender, EventArgs e) {
			using ( SR80A_SqPm cmd = new SR80A_SqPm(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		}

		/// <summary>
		/// Rows with op_inf 0 are always listed. Any other row is listed only if its op_inf shares
		/// at least one bit with m_op_flg, so "Hb" needs a bit in 0x00180000.
		/// </summary>
		public void make_SR80ev_cmb( ref ComboBox cmb ) {
			// イベント動作
			anacmd_tbl[] ev_md_arrey = {
				new anacmd_tbl(0x00, 0x00000000, "A_Hi"),
				new anacmd_tbl(0x01, 0x00000000, "A_Lo"),
				new anacmd_tbl(0x02, 0x00000000, "D_Hi"),
				new anacmd_tbl(0x03, 0x00000000, "D_Lo"),
				new anacmd_tbl(0x04, 0x00000000, "D_o"),
				new anacmd_tbl(0x05, 0x00000000, "D_i"),
				new anacmd_tbl(0x06, 0x00000000, "Sco"),
				new anacmd_tbl(0x07, 0x00180000, "Hb"),
			};

			// The array is sized for the full table. sp counts the slots actually filled, in table
			// order.
			struct_cmbbox[] ev_cmd_mode = new struct_cmbbox[ev_md_arrey.Length];

			short sp = 0;
			for ( int i = 0; i < ev_md_arrey.Length; i++ ) {
				if ( ev_md_arrey[i].op_inf == 0 || (ev_md_arrey[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0 ) { 
					ev_cmd_mode[sp] = new struct_cmbbox(ev_md_arrey[i].di_md,  ev_md_arrey[i].md_str);
					sp++;
				}
			}

			make_cmb(ref cmb,ev_cmd_mode);
		}

		/// <summary>
		/// Applies the same option filter as make_SR80ev_cmb, plus two per-row rules keyed on the
		/// loop index. These rules work only while each row's position equals its di_md, so
		/// reordering the table would attach them to the wrong entries.
		/// </summary>
		public void make_SR80Aev_cmb( ref ComboBox cmb ) {
			// イベント動作
			anacmd_tbl[] ev_md_arrey = {
				new anacmd_tbl(0x00, 0x00000000, "non"),
				new anacmd_tbl(0x01, 0x00000000, "A_Hi"),
				new anacmd_tbl(0x02, 0x00000000, "A_Lo"),
				new anacmd_tbl(0x03, 0x00000000, "d_Hi"),
				new anacmd_tbl(0x04, 0x00000000, "d_Lo"),
				new anacmd_tbl(0x05, 0x00000000, "d_o"),
				new anacmd_tbl(0x06, 0x00000000, "d_i"),
				new anacmd_tbl(0x07, 0x00000000, "rot1"),
				new anacmd_tbl(0x08, 0x00000000, "rot2"),
				new anacmd_tbl(0x09, 0x00000000, "Sco"),
				new anacmd_tbl(0x0a, 0x00180000, "Hb"),
			};
		
			struct_cmbbox[] ev_cmd_mode = new struct_cmbbox[ev_md_arrey.Length];
			
				short sp = 0;
			for ( int i = 0; i < ev_md_arrey.Length; i++ ) {
					if( ev_md_arrey[i].op_inf != 0 && ((ev_md_arrey[i].op_inf & m_machine_type[m_sel_index].m_op_flg) == 0) ) { 
					continue;
				}
				// "rot1" is dropped when either bit of 0x18000000 is set in m_op_flg.
				if( i == 0x07 && (m_machine_type[m_sel_index].m_op_flg & 0x18000000) != 0 ) { 
					continue;
				}
				// "rot2" is kept only when the masked bits equal exactly 0x01000001. For example,
				// 0x01000001 keeps it, but 0x03000001 masks to 0x03000001 and drops it.
				if( i == 0x08 && (m_machine_type[m_sel_index].m_op_flg & 0x07000001) != 0x01000001 ) { 
					continue;
				}
				ev_cmd_mode[sp] = new struct_cmbbox(ev_md_arrey[i].di_md,  ev_md_arrey[i].md_str);
				sp++;
			}

			make_cmb(ref cmb,ev_cmd_mode);

		}
		
		/// <summary>
		/// A fixed list of OFF and 1 to 4 with values 0 to 4. No option filter applies.
		/// </summary>
		public void make_SR80evwait_cmb( ref ComboBox cmb ) {
			// イベント動動作時間
			struct_cmbbox[] ev_wait_mode = {
				new struct_cmbbox(0x00, "OFF"), 
				new struct_cmbbox(0x01, "1"),
				new struct_cmbbox(0x02, "2"),
				new struct_cmbbox(0x03, "3"),
				new struct_cmbbox(0x04, "4"),
			};

			make_cmb(ref cmb,ev_wait_mode);
		}

		/// <summary>
		/// Filters the same way as the event combo. Only "REM" depends on options: it needs a bit
		/// of 0x00060000.
		/// </summary>
		public void make_SR80di_cmb( ref ComboBox cmb ) {
			// SRの外部スイッチ
			anacmd_tbl[] sw_md_arrey = {
				new anacmd_tbl(0x00, 0x00000000, "noP"),
				new anacmd_tbl(0x01, 0x00000000, "Stb"),
				new anacmd_tbl(0x02, 0x00000000, "SV/SB"),
				new anacmd_tbl(0x03, 0x00000000, "At"),
				new anacmd_tbl(0x04, 0x00000000, "MAN"),
				new anacmd_tbl(0x05, 0x00000000, "DA"),
				new anacmd_tbl(0x06, 0x00000000, "STP"),
				new anacmd_tbl(0x07, 0x00060000, "REM"),
			};

			struct_cmbbox[] sw_cmd_mode = new struct_cmbbox[sw_md_arrey.Length];
			
			short sp = 0;
			for ( int i = 0; i < sw_md_arrey.Length; i++ ) {
				if ( sw_md_arrey[i].op_inf == 0 || (sw_md_arrey[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0 ) { 
					sw_cmd_mode[sp] = new struct_cmbbox(sw_md_arrey[i].di_md,  sw_md_arrey[i].md_str);
					sp++;
				}
			}

			make_cmb(ref cmb,sw_cmd_mode);


		}

		/// <summary>
		/// di_m and di_or are bit masks indexed by row position. sv_m renames row 3. "Act2" needs
		/// bit 0 of m_op_flg and "REM" needs a bit of 0x00060000.
		/// </summary>
		public void make_SR80Adi_cmb( ref ComboBox cmb, short di_inx, short di_m, short di_or, short sv_m ) {
			// SRの外部スイッチ
			anacmd_tbl[] sw_md_arrey = {
				new anacmd_tbl(0x00, 0x00000000, "noP"),
				new anacmd_tbl(0x01, 0x00000000, "Stb1"),
				new anacmd_tbl(0x02, 0x00000000, "Stb2"),
				new anacmd_tbl(0x03, 0x00000000, "--"),
				new anacmd_tbl(0x04, 0x00000000, "At"),
				new anacmd_tbl(0x05, 0x00000000, "MAN"),
				new anacmd_tbl(0x06, 0x00000000, "Act1"),
				new anacmd_tbl(0x07, 0x00000001, "Act2"),
				new anacmd_tbl(0x08, 0x00000000, "STP"),
				new anacmd_tbl(0x09, 0x00060000, "REM"),
			};

			struct_cmbbox[] sw_cmd_mode = new struct_cmbbox[sw_md_arrey.Length];
			
			short sp = 0;
			for ( int i = 0; i < sw_md_arrey.Length; i++ ) {
				if ( sw_md_arrey[i].op_inf == 0 || (sw_md_arrey[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0 ) {
					if ( i != 0x00 ) {
						// A non-zero row i is dropped when bit i is clear in di_m but set in
						// di_or. For example, with i=4, di_m 0x0000 and di_or 0x0010, "At" is
						// dropped. Setting 0x0010 in di_m would keep it.
						if ( ((di_m & (0x01 << i)) == 0) && ((di_or & (0x01 << i)) != 0x00) ) {
							continue;
						}
						// sv_m 1 relabels row 3 as "SV2", any other non-zero value gives "Sb", and
						// 0 leaves "--". The table is rebuilt on each call, so a rename does not
						// carry over to the next call.
						if ( (i == 0x03) && (sv_m != 0x00) ) {
							if ( sv_m == 0x01 ) {
								sw_md_arrey[i].md_str="SV2";
							} else {
								sw_md_arrey[i].md_str="Sb";
							}
						}
					}
					sw_cmd_mode[sp] = new struct_cmbbox(sw_md_arrey[i].di_md,  sw_md_arrey[i].md_str);
					sp++;
				}
			}

			make_cmb(ref cmb,sw_cmd_mode);
		}

		/// <summary>
		/// "OUT2" appears only when m_op_flg has any bit of 0x07000000. The other four outputs are
		/// always listed.
		/// </summary>
		public void make_sr80ana_cmb( ref ComboBox cmb ) {
			// SRのアナログ出力切換
			anacmd_tbl[] ana_md_arrey = {
				new anacmd_tbl(0x00, 0x00000000, "PV"),
				new anacmd_tbl(0x01, 0x00000000, "SV"),
				new anacmd_tbl(0x02, 0x00000000, "dEV"),
				new anacmd_tbl(0x03, 0x00000000, "OUT1"),
				new anacmd_tbl(0x04, 0x07000000, "OUT2"),
			};

			struct_cmbbox[] ana_cmd_mode = new struct_cmbbox[ana_md_arrey.Length];
			
			short sp = 0;
			for ( int i = 0; i < ana_md_arrey.Length; i++ ) {
				if ( ana_md_arrey[i].op_inf == 0 || (ana_md_arrey[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0 ) { 
					ana_cmd_mode[sp] = new struct_cmbbox(ana_md_arrey[i].di_md,  ana_md_arrey[i].md_str);
					sp++;
				}
			}

			make_cmb(ref cmb,ana_cmd_mode);

		}

		/// <summary>
		/// Creates one button per mdm57_btn_info entry into an array of ten. mesfunc[i] is wired to
		/// entry i, so the table must have at most ten entries in the same order as mesfunc.
		/// </summary>
		public void MDM57_Button(int x, int y) {
			int bt_x = x;
			int bt_y = y;

			uint op_flg = m_machine_type[m_sel_index].m_op_flg;

			short k = 0x0a;

			mdm57_button = new Button [k];
			
			// delegate型の配列を用意
			msg_func[] mesfunc = {
				mdm57_EV1_Click ,
				mdm57_EV2_Click ,
				mdm57_EV3_Click ,
				mdm57_EV4_Click ,
				mdm57_EV5_Click ,
				mdm57_EV6_Click ,
				mdm57_EV7_Click ,
				mdm57_EV8_Click ,
				mdm57_EVDirect_Click ,
				mdm57_MISC_Click
			};

			k=0;
			for ( int i = 0; i < mdm57_btn_info.Count(); i++) {
				mdm57_button[k] = new System.Windows.Forms.Button();
				mdm57_button[k].Location = new Point(bt_x, bt_y);
				mdm57_button[k].Size = new System.Drawing.Size(BUTTON_WIDTH, 23);
				mdm57_button[k].Text = mdm57_btn_info[i].md_str;
				// The font size is parsed from a resource string for each button. A non-numeric
				// value throws FormatException.
				mdm57_button[k].Font=new System.Drawing.Font("MS UI Gothic", int.Parse(priroza.Properties.Resources.BTN_FONT_SIZE));
				mdm57_button[k].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				this.splitContainer2.Panel2.Controls.Add(mdm57_button[k]);
	
				// When bit 0 of m_acc_lock is set, buttons are still created and wired but are
				// disabled.
				if ( ( m_acc_lock & 0x0001)==1 ) {
					mdm57_button[k].Enabled=false;
				}

				mdm57_button[k].Click += new EventHandler( mesfunc[i] );

				// Buttons step 101 px to the right. When bt_x passes 1010, x returns to the start
				// and y moves to 28 px below the starting y.
				bt_x += 101;
				if ( bt_x > 1010 ) {
					 bt_x = x;
					 bt_y = y + 28;
				}
				k++;
			}
		}

		 /// <summary>
		 /// EV1 to EV8 differ only in the zero-based event number passed to MDM57_Event: EV1 passes
		 /// 0 and EV8 passes 7.
		 /// </summary>
		 private void mdm57_EV1_Click(object sender, EventArgs e)
		 {
			using ( MDM57_Event cmd = new MDM57_Event(this, 0) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void mdm57_EV2_Click(object sender, EventArgs e)
		 {
			using ( MDM57_Event cmd = new MDM57_Event(this, 1) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void mdm57_EV3_Click(object sender, EventArgs e)
		 {
			using ( MDM57_Event cmd = new MDM57_Event(this, 2) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void mdm57_EV4_Click(object sender, EventArgs e)
		 {
			using ( MDM57_Event cmd = new MDM57_Event(this, 3) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void mdm57_EV5_Click(object sender, EventArgs e)
		 {
			using ( MDM57_Event cmd = new MDM57_Event(this, 4) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void mdm57_EV6_Click(object sender, EventArgs e)
		 {
			using ( MDM57_Event cmd = new MDM57_Event(this, 5) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void mdm57_EV7_Click(object sender, EventArgs e)
		 {
			using ( MDM57_Event cmd = new MDM57_Event(this, 6) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void mdm57_EV8_Click(object sender, EventArgs e)
		 {
			using ( MDM57_Event cmd = new MDM57_Event(this, 7) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 /// <summary>
		 /// The tenth mesfunc entry, so it serves the tenth mdm57_btn_info entry.
		 /// </summary>
		 private void mdm57_MISC_Click(object sender, EventArgs e)
		 {
			using ( MDM57_Misc cmd = new MDM57_Misc(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 /// <summary>
		 /// The ninth mesfunc entry, placed between EV8 and MISC.
		 /// </summary>
		 private void mdm57_EVDirect_Click(object sender, EventArgs e)
		 {
			using ( MDM57_EVDirect cmd = new MDM57_EVDirect(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		/// <summary>
		/// Works in two passes. The first counts visible entries to size fp23_button, and the
		/// second creates them. Both passes must apply the same visibility rules, or k would
		/// disagree with the array length.
		/// </summary>
		public void FP23_Button(int x, int y) {
			int bt_x = x;
			int bt_y = y;

			uint op_flg = m_machine_type[m_sel_index].m_op_flg;

			short k = 0;
			for ( int i = 0; i < fp23_btn_info.Length;i++ ) {
				if(fp23_btn_info[i].op_inf != 0 ) {

					// Entry 18 needs both bits of 0xc0000000 in the masked value, not just one.
					// For example, op_inf 0xc0000000 with op_flg 0x80000000 masks to 0x80000000
					// and hides the entry.
					if ( i == 18 ) {
						if((fp23_btn_info[i].op_inf & op_flg) == 0xc0000000) { 
							k++;
						}
					}  else {
						if((fp23_btn_info[i].op_inf & op_flg) != 0) { 
							k++;
						}
					}
				} else {
					k++;
				}
			}
			fp23_button = new Button [k];
			
			// delegate型の配列を用意
			msg_func[] mesfunc = {
				fp23_Contriller_Click ,
				fp23_OUT_Click ,
				fp23_AT_Click ,
				fp23_PID_Click ,
				fp23_ZONE_Click ,
				fp23_EV1_Click ,
				fp23_DO1_Click ,
				fp23_DO2_Click ,
				fp23_MISC_Click ,
				fp23_MISC2_Click ,
				fp23_PROG_Click ,
				fp23_DI_Click ,
				fp23_ANA_Click ,
				fp23_ACT_Click ,
				fp23_CT_Click ,
				fp23_RANGE_Click ,
				fp23_EXEC_Click ,
				fp23_SQPM_Click ,
				fp23_SERVO_Click 
			};

			k=0;
			// mesfunc is indexed by i, the table position, while the button slot is k. A skipped
			// row therefore does not shift later buttons onto the wrong handler.
			for ( int i = 0; i < fp23_btn_info.Count(); i++) {
				if(fp23_btn_info[i].op_inf != 0 ) {

					if ( i == 18 ) {
						if((fp23_btn_info[i].op_inf & op_flg) != 0xc0000000) { 
							continue;
						}
					}  else {
						if((fp23_btn_info[i].op_inf & op_flg) == 0) { 
							continue;
						}
					}

				}
			
				fp23_button[k] = new System.Windows.Forms.Button();
				fp23_button[k].Location = new Point(bt_x, bt_y);
				fp23_button[k].Size = new System.Drawing.Size(BUTTON_WIDTH, 23);
				fp23_button[k].Text = fp23_btn_info[i].md_str;
				fp23_button[k].Font=new System.Drawing.Font("MS UI Gothic", int.Parse(priroza.Properties.Resources.BTN_FONT_SIZE));
				fp23_button[k].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				this.splitContainer2.Panel2.Controls.Add(fp23_button[k]);

				if ( ( m_acc_lock & 0x0001)==1 ) {
					fp23_button[k].Enabled=false;
				}

				// Requires fp23_btn_info to have no more entries than mesfunc, in the same order.
				fp23_button[k].Click += new EventHandler( mesfunc[i] );
	
				bt_x += 101;
				if ( bt_x > 1010 ) {
					 bt_x = x;
					 bt_y = y + 28;
				}
				k++;
			}
		}
		 private void fp23_Contriller_Click(object sender, EventArgs e)
		 {
			using ( FP23_Controller cmd = new FP23_Controller(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}

		 }

		 private void fp23_OUT_Click(object sender, EventArgs e)
		 {
			using ( SR23_OutPut cmd = new SR23_OutPut(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		}

		 /// <summary>
		 /// Fills a com_bit with read address 0x0104, write address 0x0184 and bit mask 0x0001. The
		 /// title and ON/OFF strings come from resources, and ComMode shows the result.
		 /// </summary>
		 private void fp23_AT_Click(object sender, EventArgs e)
		 {
			com_bit bit_name;

			bit_name.com_adr = 0x0104;
			bit_name.write_adr =0x0184;
			bit_name.data_bit = 0x0001;
			bit_name.title_name = Resources.MSG_AT;
			bit_name.on_str = Resources.MSG_ON;
			bit_name.off_str = Resources.MSG_OFF;
			bit_name.com_cntl = true;
			bit_name.r_data = 0;

			using ( ComMode cmd = new ComMode(this, bit_name) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }		
		
		 private void fp23_PID_Click(object sender, EventArgs e)
		 {
			using ( SR23_PID cmd = new SR23_PID(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }
		 private void fp23_ZONE_Click(object sender, EventArgs e)
		 {
			using ( SR23_Zone cmd = new SR23_Zone(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }		


		private void fp23_EV1_Click(object sender, EventArgs e)
		 {
			using ( FP23_Event cmd = new FP23_Event(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }		
		 
		private void fp23_DO1_Click(object sender, EventArgs e)
		 {
			using ( FP23_DO1 cmd = new FP23_DO1(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		private void fp23_DO2_Click(object sender, EventArgs e)
		 {
			using ( FP23_DO2 cmd = new FP23_DO2(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void fp23_MISC_Click(object sender, EventArgs e)
		 {
			using ( SR23_Misc cmd = new SR23_Misc(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void fp23_MISC2_Click(object sender, EventArgs e)
		 {
			using ( SR23_Misc2 cmd = new SR23_Misc2(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void fp23_PROG_Click(object sender, EventArgs e)
		 {
			using ( FP23_PROG cmd = new FP23_PROG(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void fp23_DI_Click(object sender, EventArgs e)
		 {
			using ( FP23_DI cmd = new FP23_DI(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void fp23_ANA_Click(object sender, EventArgs e)
		 {
			ushort op;
		
			// op is bits 12 to 15 of m_op_flg, which always fits in a ushort. For example,
			// 0x00003010 gives 0x3000. If none of these bits are set, no dialog opens.
			if ( (m_machine_type[m_sel_index].m_op_flg & 0xf000) != 0 ) {
				op = (ushort)(m_machine_type[m_sel_index].m_op_flg &0xf000);
			} else {
				return;
			}

			using ( SR23_AnalogOut cmd = new SR23_AnalogOut(this, op) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void fp23_ACT_Click(object sender, EventArgs e)
		 {
			using ( SR23_ACT cmd = new SR23_ACT(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }

		 private void fp23_CT_Click(object sender, EventArgs e)
		 {
			// Returns without opening a dialog unless m_op_flg has a bit of 0x00030000.
			if ( (m_machine_type[m_sel_index].m_op_flg & 0x00030000 ) == 0 ) {
				return;
			}
			
			using ( SR90_CT cmd = new SR90_CT(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		 }


		 private void fp23_RANGE_Click(object sender, EventArgs e)
		 {
			// Index 0 carries the _c tables and index 1 the _f tables. The elements are assigned
			// in place without new, which works only because range_set_tbl is a value type; a
			// class would leave them null.
			range_set_tbl[] rm = new range_set_tbl[2];
			rm[0].cmb = sr23_range_c;
			rm[0].mnmx = sr23_tbl_c;
			rm[1].cmb = sr23_range_f;
			rm[1].mnmx = sr23_tbl_f;

			using ( SR23_Range cmd = new SR23_Range(this, rm) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		}

		 private void fp23_EXEC_Click(object sender, EventArgs e)
		 {
			using ( FP23_Exec cmd = new FP23_Exec(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		}

		 private void fp23_SQPM_Click(object sender, EventArgs e)
		 {
			using ( SD24_SqPm cmd = new SD24_SqPm(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		}

		 private void fp23_SERVO_Click(object sender, EventArgs e)
		 {
			using ( SR23_Servo cmd = new SR23_Servo(this) ) {
				try {
					cmd.ShowDialog();
					Para_Rang_Label("");
				} catch {
				}
			}
		}

		/// <summary>
		/// Builds ptn_max+1 entries, 0 through ptn_max inclusive, with matching values. For
		/// example, ptn_max 3 gives "0" to "3". A ptn_max of -1 gives an empty list, and below -1
		/// the array allocation throws.
		/// </summary>
		public void make_FP23ch1_ptn_cmb( ref ComboBox cmb, short ptn_max ) {
			// FP23ptnコンボボックスの作成
			struct_cmbbox[] fp23_pt_mode = new struct_cmbbox[ptn_max+1];

			for ( int i = 0; i <= ptn_max; i++ ) {
				fp23_pt_mode[i] = new struct_cmbbox((short)i, i.ToString());
			}
			make_cmb(ref cmb,fp23_pt_mode);
		}

		/// <summary>
		/// Uses a fixed 20 slots and fills the first ptnc with values and labels 1 to ptnc. For
		/// example, ptnc 5 gives "1" to "5". A ptnc above 20 throws IndexOutOfRangeException.
		/// </summary>
		public void make_FP23strptn_cmb( ref ComboBox cmb, int ptnc ) {
			// FP23ptnコンボボックスの作成
			struct_cmbbox[] fp23_pt_mode = new struct_cmbbox[20];

			for ( int i = 0; i < ptnc; i++ ) {
				fp23_pt_mode[i] = new struct_cmbbox((short)(i+1), (i+1).ToString());
			}
			make_cmb(ref cmb,fp23_pt_mode);
		}

		
		public void make_fp23link_cmb( ref ComboBox cmb, short ptncnt ) {
			// SRのリンク指定
			anacmd_tbl[] link_md_arrey = {
				new anacmd_tbl(0x00, 0x00000000, "OFF"),
				new anacmd_tbl(0x01, 0x00000000, "1"),
				new anacmd_tbl(0x02, 0x00000000, "2"),
				new anacmd_tbl(0x03, 0x00000000, "3"),
				new anacmd_tbl(0x04, 0x00000000, "4"),
				new anacmd_tbl(0x05, 0x00000000, "5"),
				new anacmd_tbl(0x06, 0x00000000, "6"),
				new anacmd_tbl(0x07, 0x00000000, "7"),
				new anacmd_tbl(0x08, 0x00000000, "8"),
				new anacmd_tbl(0x09, 0x00000000, "9"),
				new anacmd_tbl(0x0a, 0x00000000, "10"),
				new anacmd_tbl(0x0b, 0x00000000, "11"),
				new anacmd_tbl(0x0c, 0x00000000, "12"),
				new anacmd_tbl(0x0d, 0x00000000, "13"),
				new anacmd_tbl(0x0e, 0x00000000, "14"),
				new anacmd_tbl(0x0f, 0x00000000, "15"),
				new anacmd_tbl(0x10, 0x00000000, "16"),
				new anacmd_tbl(0x11, 0x00000000, "17"),
				new anacmd_tbl(0x12, 0x00000000, "18"),
				new anacmd_tbl(0x13, 0x00000000, "19"),
				new anacmd_tbl(0x14, 0x00000000, "20"),
			};

			struct_cmbbox[] link_cmd_mode = new struct_cmbbox[link_md_arrey.Length];

			short sp = 0;
			// Takes OFF plus rows 1 to ptncnt. For example, ptncnt 3 gives OFF, 1, 2 and 3. A
			// ptncnt above 20 runs past the table and throws.
			for ( int i = 0; i < ptncnt + 1; i++ ) {
				link_cmd_mode[sp] = new struct_cmbbox(link_md_arrey[i].di_md,  link_md_arrey[i].md_str);
				sp++;
			}

			make_cmb(ref cmb,link_cmd_mode);


		}

		/// <summary>
		/// Always lists OFF and ON with values 0 and 1.
		/// </summary>
		public void make_fp23pmd_cmb( ref ComboBox cmb, bool lini_flg=false) {
			// SRのモード
			anacmd_tbl[] pmode_md_arrey = {
				new anacmd_tbl(0x00, 0x00000000, "OFF"),
				new anacmd_tbl(0x01, 0x00000000, "ON"),
			};

			struct_cmbbox[] pmode_cmd_mode = new struct_cmbbox[pmode_md_arrey.Length];
			
			short sp = 0;
			for ( int i = 0; i < pmode_md_arrey.Length; i++ ) {
				pmode_cmd_mode[sp] = new struct_cmbbox(pmode_md_arrey[i].di_md,  pmode_md_arrey[i].md_str);
				sp++;
			}

			make_cmb(ref cmb,pmode_cmd_mode);
		}

		public void IniFileRead() {
			// The file name is set before any value is read. Every key is read from the "Priroza"
			// section with the default shown.
			clsIni.SetFileName("");

			// int.Parse and byte.Parse throw FormatException on non-numeric text. The byte fields
			// also throw OverflowException outside 0 to 255.
			m_com_delay = int.Parse(clsIni.GetIniString("Priroza", "delay", "20"));
			m_com_bps = int.Parse(clsIni.GetIniString("Priroza", "bps", "2"));
			m_com_port = int.Parse(clsIni.GetIniString("Priroza", "port", "0"));
			// The key is spelled "party" here and in IniFileWrite, and the two must match.
			m_com_parity = int.Parse(clsIni.GetIniString("Priroza", "party", "0"));
			m_com_stop = int.Parse(clsIni.GetIniString("Priroza", "stop", "0"));
			m_com_byte = int.Parse(clsIni.GetIniString("Priroza", "byte", "0"));
			m_com_bcc = byte.Parse(clsIni.GetIniString("Priroza", "bcc", "0"));
			m_com_str = byte.Parse(clsIni.GetIniString("Priroza", "str", "0"));

			// Both the filename and the path default to a Priroza folder under the common
			// application data folder.
			filename = clsIni.GetIniString("Priroza", "filename", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Priroza");
			m_com_interval = int.Parse(clsIni.GetIniString("Priroza", "interval", "0"));

			m_csv_on = int.Parse(clsIni.GetIniString("Priroza", "save", "0"));
			m_csv_rate = int.Parse(clsIni.GetIniString("Priroza", "rate", "0"));
			m_csv_fsize = int.Parse(clsIni.GetIniString("Priroza", "fsize", "0"));
			m_path = clsIni.GetIniString("Priroza", "path", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Priroza");

			m_com_pro = byte.Parse(clsIni.GetIniString("Priroza", "protocol", "0"));

			// The lock value read here is the m_acc_lock that the button builders test at bit 0.
			m_acc_lock = int.Parse(clsIni.GetIniString("Priroza", "lock", "0"));
			// The three password strings are read as text with built-in defaults, and no parsing
			// is applied.
			m_pass_cntrl = clsIni.GetIniString("Priroza", "pass_cntrl", "sr25");
			m_pass_prgset = clsIni.GetIniString("Priroza", "pass_prgset", "setup");
			m_pass_prgcls = clsIni.GetIniString("Priroza", "pass_prgcls", "systemclose");
		}

		/// <summary>
		/// password selects which group is saved. 0 writes communication, CSV and path settings. 1
		/// writes only the lock value. Any other value writes only the three password strings.
		/// </summary>
		public void IniFileWrite(short password=0) {
			if ( password == 0 ) {
				clsIni.SetIniString("Priroza", "delay", m_com_delay.ToString());
				clsIni.SetIniString("Priroza", "bps", m_com_bps.ToString());
				clsIni.SetIniString("Priroza", "port", m_com_port.ToString());
				clsIni.SetIniString("Priroza", "party", m_com_parity.ToString());
				clsIni.SetIniString("Priroza", "stop", m_com_stop.ToString());
				clsIni.SetIniString("Priroza", "byte", m_com_byte.ToString());
				clsIni.SetIniString("Priroza", "bcc", m_com_bcc.ToString());
				clsIni.SetIniString("Priroza", "str", m_com_str.ToString());

				// The keys match those read in IniFileRead, so a saved value is picked up on the
				// next read.
				clsIni.SetIniString("Priroza", "filename", filename);
				clsIni.SetIniString("Priroza", "interval", m_com_interval.ToString());

				clsIni.SetIniString("Priroza", "save", m_csv_on.ToString());
				clsIni.SetIniString("Priroza", "rate", m_csv_rate.ToString());
				clsIni.SetIniString("Priroza", "fsize", m_csv_fsize.ToString());
				clsIni.SetIniString("Priroza", "path", m_path);

				clsIni.SetIniString("Priroza", "protocol", m_com_pro.ToString());
			} else {
				if ( password == 1 ) {
					clsIni.SetIniString("Priroza", "lock", m_acc_lock.ToString());
				} else {
					clsIni.SetIniString("Priroza", "pass_cntrl", m_pass_cntrl);
					clsIni.SetIniString("Priroza", "pass_prgset", m_pass_prgset);
					clsIni.SetIniString("Priroza", "pass_prgcls", m_pass_prgcls);
				}
			}
		}
	}
}
