/*
 * Builds the SRS10A settings toolbar and the machine/group navigation panels of the main form, and
 * supplies the number, time and text conversion helpers that the settings dialogs share.
 * SRS10A_Button filters a button table by the selected machine's option flags (m_op_flg) and
 * connects each visible button to a handler. Each handler opens one modal dialog and then calls
 * Para_Rang_Label(""). The conversion helpers work on the machine at m_sel_index: str_err_chk
 * validates typed numbers, dpdel and vol_change turn decimal text into scaled integers, and
 * text_change and vol_dp_change turn them back. find_machine, FindMachineDisp and the *_Root_Disp
 * methods rebuild the machine tree and the left-panel buttons.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Security.AccessControl;
using Microsoft.Win32;


namespace priroza
{
    public partial class Priroza : Form
    {
        /// <summary>
        /// Creates one button for each srs10a_btn_info entry that the selected machine supports and
        /// places them in rows starting at (x, y). It makes two passes over the table: the first
        /// counts the entries that qualify so the array can be sized exactly, and the second
        /// creates the buttons. Both passes must apply the same filter, or the second pass would
        /// write past the end of srs10a_button.
        /// </summary>
        public void SRS10A_Button(int x,int y)
        {
            int x_s = x;
            int y_s = y;
            // Option flags of the machine at m_sel_index. A table entry is shown when its op_inf
            // is 0 (always shown) or when op_inf shares at least one bit with these flags.
            uint op_flg = this.m_machine_type[this.m_sel_index].m_op_flg;
            short num = 0;

            for (int i = 0; i < this.srs10a_btn_info.Length; i++)
            {
                if (srs10a_btn_info[i].op_inf == 0 || ((srs10a_btn_info[i].op_inf & op_flg) != 0))
                {
                    num += 1;
                }
            }
           
            // The array is replaced on every call, so it holds only the buttons from the latest
            // build.
            srs10a_button = new Button[num];

            
            // Handlers are matched to table entries by position: funcs[i] belongs to
            // srs10a_btn_info[i]. The table must therefore list its entries in this same order and
            // have no more than these 20 entries.
            msg_func[] funcs = new msg_func[] {
                new msg_func(srs10a_Contriller_Click),
                new msg_func(srs10a_LCH_Click),
                new msg_func(srs10a_FIX_Click),
                new msg_func(srs10a_OUT_Click),
                new msg_func(srs10a_AT_Click),
                new msg_func(srs10a_PID1_Click),
                new msg_func(srs10a_PID2_Click),
                new msg_func(srs10a_PID3_Click),
                new msg_func(srs10a_EV1_Click),
                new msg_func(srs10a_EV2_Click),
                new msg_func(srs10a_EV3_Click),
                new msg_func(srs10a_MISC_Click),
                new msg_func(srs10a_MISC2_Click),
                new msg_func(srs10a_PROG_Click),
                new msg_func(srs10a_DI_Click),
                new msg_func(srs10a_ANA_Click),
                new msg_func(srs10a_ACT_Click),
                new msg_func(srs10a_CT_Click),
                new msg_func(srs10a_RANGE_Click),
                new msg_func(srs10a_STBY_Click),
            };
        
            // num is reused as the write index into srs10a_button, while i keeps walking the whole
            // table, so entries that are skipped leave no gaps in the array.
            num = 0;
            for (int i = 0; i < this.srs10a_btn_info.Count(); i++)
            {
                if (srs10a_btn_info[i].op_inf == 0 || ((srs10a_btn_info[i].op_inf & op_flg) != 0))
                {
                    this.srs10a_button[num] = new Button();
                    this.srs10a_button[num].Location = new Point(x_s, y_s);
                    this.srs10a_button[num].Size = new Size(BUTTON_WIDTH, 23);
                    this.srs10a_button[num].Text = this.srs10a_btn_info[i].md_str;
                    this.srs10a_button[num].Font = new Font("MS UI Gothic", int.Parse(Properties.Resources.BTN_FONT_SIZE));

                    this.srs10a_button[num].TextAlign = ContentAlignment.MiddleCenter;

                    splitContainer2.Panel2.Controls.Add(this.srs10a_button[num]);

                    // When bit value 1 of m_acc_lock is set, every button is disabled, but its
                    // Click handler is still attached below.
                    if ((m_acc_lock & 1) == 1)
                    {
                        this.srs10a_button[num].Enabled = false;
                    }

                    // The handler is chosen with i (the table position), not num, so it stays
                    // correct even when earlier entries were filtered out.
                    this.srs10a_button[num].Click += new EventHandler(funcs[i]);

                    // Buttons are spaced 101 pixels apart. With x = 10, the k-th button leaves x_s
                    // at 10 + 101k. This first exceeds 1010 at k = 10 (1020), so ten buttons fit
                    // on a row before wrapping back to x, 28 pixels below y.
                    x_s += 101;
                    if (x_s > 1010)
                    {
                        x_s = x;
                        y_s = y + 28;
                    }

                    num += 1;
                }
            }
         }

        /// <summary>
        /// Every handler below follows the same pattern. It creates a dialog that receives this
        /// form, shows it modally, and refreshes the parameter range label with an empty string.
        /// The using block disposes the dialog afterward. If ShowDialog throws, the empty catch
        /// discards the exception and the label refresh is skipped.
        /// </summary>
        private void srs10a_Contriller_Click(object sender, EventArgs e)
        {
            using (SRS10A_Controller SCL = new SRS10A_Controller(this))
            {
                try
                {
                    SCL.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }

        private void srs10a_LCH_Click(object sender, EventArgs e)
        {
            using (SRS10A_Latch LCH = new SRS10A_Latch(this))
            {
                try
                {
                    LCH.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }

        private void srs10a_FIX_Click(object sender, EventArgs e)
        {
            using (SRS10A_SV FS = new SRS10A_SV(this))
            {
                try
                {
                    FS.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        private void srs10a_OUT_Click(object sender, EventArgs e)
        {
            using (SRS10A_OutPut OUT = new SRS10A_OutPut(this))
            {
                try
                {
                    OUT.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        private void srs10a_AT_Click(object sender, EventArgs e)
        {
            // Sets up the shared ComMode on/off dialog for a single bit. Here the read address
            // (com_adr) and the write address (write_adr) differ, whereas the standby handler uses
            // one address for both. r_data starts at 0.
            com_bit data;
            data.com_adr = 0x0104;
            data.write_adr = 0x0184;
            data.data_bit = 0x0001;
            data.title_name = Properties.Resources.MSG_AT;
            data.on_str = Properties.Resources.MSG_ON;
            data.off_str = Properties.Resources.MSG_OFF;
            data.com_cntl = true;
            data.r_data = 0;
            using (ComMode COM = new ComMode(this, data))
            {
                try
                {
                    COM.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }

        }
        private void srs10a_EV1_Click(object sender, EventArgs e)
        {
            // The three event handlers share the SRS10A_Event dialog and differ only in the index
            // they pass (0, 1 or 2).
            using (SRS10A_Event EV = new SRS10A_Event(this, 0))
            {
                try
                {
                    EV.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        private void srs10a_EV2_Click(object sender, EventArgs e)
        {
            using (SRS10A_Event EV = new SRS10A_Event(this, 1))
            {
                try
                {
                    EV.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        private void srs10a_EV3_Click(object sender, EventArgs e)
        {
            using (SRS10A_Event EV = new SRS10A_Event(this, 2))
            {
                try
                {
                    EV.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        private void srs10a_MISC_Click(object sender, EventArgs e)
        {
            using (SRS10A_Misc MISC = new SRS10A_Misc(this))
            {
                try
                {
                    MISC.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        private void srs10a_MISC2_Click(object sender, EventArgs e)
        {
            // This SRS10A handler opens the MR13_Misc2 dialog class.
            using (MR13_Misc2 MISC = new MR13_Misc2(this))
            {
                try
                {
                    MISC.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        private void srs10a_PROG_Click(object sender, EventArgs e)
        {
            using (SRS10A_PROG prog = new SRS10A_PROG(this))
            {
                try
                {
                    prog.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// All three PID handlers open the same SR90_PID dialog and pass indexes 0 to 2.
        /// </summary>
        private void srs10a_PID1_Click(object sender, EventArgs e)
        {
            using (SR90_PID pid = new SR90_PID(this, 0))//0=1 1=2 2=3
            {
                try
                {
                    pid.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        private void srs10a_PID2_Click(object sender, EventArgs e)
        {
            using (SR90_PID pid = new SR90_PID(this, 1))//0=1 1=2 2=3
            {
                try
                {
                    pid.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        private void srs10a_PID3_Click(object sender, EventArgs e)
        {
            using (SR90_PID pid = new SR90_PID(this, 2))//0=1 1=2 2=3
            {
                try
                {
                    pid.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }

        private void srs10a_DI_Click(object sender, EventArgs e)
        {
            // Describes four digital-input rows for the SRS10A_DI dialog, of kind 0, titled with
            // MSG_DI_SET.
            dido_info info;
            info.dido_kind = 0;
            info.titile_name = Properties.Resources.MSG_DI_SET;
            // Labels are named MSG_DI followed by 1 to 4. Index 0 gets suffix "1", because the
            // loop appends i + 1.
            info.lbl = new lbl_info[4];
            for (int i = 0; i < info.lbl.Length; i++)
            {
                info.lbl[i].lbl_name = Properties.Resources.MSG_DI + (i+1).ToString();
            }
            // Each row gets its own communication address, and the four addresses run in sequence
            // from 0x0580 to 0x0583.
            info.lbl[0].com_top_adr = 0x0580;
            info.lbl[1].com_top_adr = 0x0581;
            info.lbl[2].com_top_adr = 0x0582;
            info.lbl[3].com_top_adr = 0x0583;
            using (SRS10A_DI di = new SRS10A_DI(this, info))
            {
                try
                {
                    di.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        private void srs10a_ANA_Click(object sender, EventArgs e)
        {
            using (SRS10A_AnalogOut ana = new SRS10A_AnalogOut(this))
            {
                try
                {
                    ana.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        private void srs10a_ACT_Click(object sender, EventArgs e)
        {
            using (SRS10A_ACT act = new SRS10A_ACT(this))
            {
                try
                {
                    act.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        private void srs10a_CT_Click(object sender, EventArgs e)
        {
            using (SRS10A_CT ct = new SRS10A_CT(this))
            {
                try
                {
                    ct.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }
        
        private void srs10a_RANGE_Click(object sender, EventArgs e)
        {
            range_set_tbl[] data;
            data = new range_set_tbl[2];
            // Chooses the range tables by bit 0x80000000 of m_op_flg. When the bit is clear, entry
            // 0 uses the _c combo and min/max tables and entry 1 uses the _f tables. When the bit
            // is set, both entries use the same _v tables.
            uint ktype = this.m_machine_type[m_sel_index].m_op_flg & 0x80000000;
            if (ktype == 0)
            {
                data[0].cmb = srs10a_range_c;
                data[0].mnmx = srs10a_tbl_c;
                data[1].cmb = srs10a_range_f;
                data[1].mnmx = srs10a_tbl_f;
            }
            else
            {
                data[0].cmb = srs10a_range_v;
                data[0].mnmx = srs10a_tbl_v;
                data[1].cmb = srs10a_range_v;
                data[1].mnmx = srs10a_tbl_v;
            }
            using (SRS10A_Range ct = new SRS10A_Range(this,data))
            {
                try
                {
                    ct.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }
        }

        private void srs10a_STBY_Click(object sender, EventArgs e)
        {
            com_bit data;
            data.com_adr = 0x04fe;
            data.write_adr = 0x04fe;
            data.data_bit = 0x0001;
            data.title_name = Properties.Resources.MSG_RESET_EV;
            data.on_str = Properties.Resources.MSG_ON;
            data.off_str = Properties.Resources.MSG_OFF;
            data.com_cntl = true;
            data.r_data = 0;
            using (ComMode COM = new ComMode(this, data))
            {
                try
                {
                    COM.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {

                }
            }

        }

        public void make_SRS10Aevdo_cmb(ref ComboBox cmb,int ed_flg = 0)
        {
            // Master list of 20 event output choices: each pairs a code (0 to 19) with its display
            // text. Some codes are removed below, depending on the machine's option bits.
            dimd_tbl[] evdo_tbl = new dimd_tbl[]
            {
                new dimd_tbl( 0,0,"NON"  ),
                new dimd_tbl( 1,0,"Hd"   ),         
                new dimd_tbl( 2,0,"Ld"   ),         
                new dimd_tbl( 3,0,"od"   ),         
                new dimd_tbl( 4,0,"id"   ),         
                new dimd_tbl( 5,0,"HA"   ),         
                new dimd_tbl( 6,0,"LA"   ),         
                new dimd_tbl( 7,0,"So"   ),         
                new dimd_tbl( 8,0,"EXE/RUN"),       
                new dimd_tbl( 9,0,"ROT1" ),         
                new dimd_tbl(10,0,"HC1"  ),         
                new dimd_tbl(11,0,"HC2"  ),         
                new dimd_tbl(12,0,"STEPS"),         
                new dimd_tbl(13,0,"PTNS" ),         
                new dimd_tbl(14,0,"ENDS" ),         
                new dimd_tbl(15,0,"Hold" ),         
                new dimd_tbl(16,0,"PROG" ),         
                new dimd_tbl(17,0,"U_SL" ),         
                new dimd_tbl(18,0,"D_SL" ),         
                new dimd_tbl(19,0,"GUA"),
            };

            // The array is sized for all 20 entries, but only the first inx slots are filled. The
            // trailing slots keep default struct_cmbbox values and are passed to make_cmb with the
            // rest.
            struct_cmbbox[] data = new struct_cmbbox[evdo_tbl.Length];

            short inx = 0;
            for (int i = 0; i < evdo_tbl.Length; i++)
            {
                // Code 9 (ROT1) is left out when either bit of 0x60000000 is set in the option
                // flags.
                if (i == 9 && (m_machine_type[m_sel_index].m_op_flg & 0x60000000) != 0)
                {
                    continue;
                }

                // Codes 10 and 11 are kept only when bit 0x00040000 is set.
                if ((i == 10 || i == 11) && ((m_machine_type[m_sel_index].m_op_flg & 0x00040000) == 0))
                {
                    continue;
                }

                // Codes 12 to 19 are kept only when bit 0x00400000 is set. For a machine with none
                // of the three bits, this leaves codes 0 to 9.
                if ((i >= 12 && i <= 19) && ((m_machine_type[m_sel_index].m_op_flg & 0x00400000) == 0))
                {
                    continue;
                }
                data[inx] = new struct_cmbbox(evdo_tbl[i].di_md, evdo_tbl[i].md_str);
                inx++;
            }

            make_cmb(ref cmb, data);
        }

        public void make_srs10aana_cmb(ref ComboBox cmb)
        {

            // Analog output source choices. The second value is an option mask, where 0 means
            // always offered; OUT2 needs one of the bits in 0x1C000000.
            anacmd_tbl[] anacmd_info = new anacmd_tbl[]
            {            
                new anacmd_tbl(0,0,"PV"),
                new anacmd_tbl(1,0,"SV"),
                new anacmd_tbl(2,0,"OUT1"),
                new anacmd_tbl(3,0x1C000000 ,"OUT2"),
            };

            struct_cmbbox[] data = new struct_cmbbox[anacmd_info.Length];

            short inx = 0;
            for (int i = 0; i < anacmd_info.Length; i++)
            {
                // Uses the same rule as the button table: keep an entry if its mask is 0 or if it
                // shares a bit with m_op_flg.
                if (anacmd_info[i].op_inf != 0 && ((anacmd_info[i].op_inf & m_machine_type[m_sel_index].m_op_flg) == 0))
                {
                    continue;
                }
                data[inx] = new struct_cmbbox(anacmd_info[i].di_md, anacmd_info[i].md_str);
                inx++;
            }
            make_cmb(ref cmb, data);


        }

        /// <summary>
        /// Returns true when str is NOT an acceptable number, so a false result means valid. It
        /// accepts only digits, at most one '.', and a '-' only as the first character. dp limits
        /// how many characters may follow the '.'; the default 99 effectively removes that limit.
        /// </summary>
        public bool str_err_chk(string str, short dp = 99)
        {
            int minus_ch = 0;
            int pass_ch = 0;
            int pass_cnt = 0;
            short d_ten;

            d_ten = dp;
            
            // The empty string and a lone "-" are both reported as errors before the loop.
            if(str == "")
            {
                return true;
            }
            if (str.Length == 1)
            {
                if (str == "-")
                {
                    return true;
                }
            }

            for (int i = 0; i < str.Length; i++)
            {
                // pass_cnt is incremented at the start of each character after the first '.', so
                // it ends as the count of characters after the point. For "1.25" the result is 2,
                // which fails for dp = 1 and passes for dp = 2.
                if (pass_ch > 0)
                {
                    pass_cnt++;
                }
                
                if (str[i] < '0' || str[i] > '9')
                {
                    if (str[i] == '.')
                    {
                        pass_ch++;
                    }
                    else if(str[i] == '-')
                    {
                        // minus_ch records where a '-' appears. A '-' at index 0 leaves it at 0
                        // and passes; one anywhere else makes the check on the next lines report
                        // an error.
                        minus_ch = i;
                    }
                    else
                    { 
                        return true;
                    }
                }
                
                // A decimal point is rejected outright when dp is 0.
                if((d_ten == 0) && (pass_ch != 0) )
                {
                    return true;
                }
                if(pass_ch > 1)
                {
                    return true;
                }
                if (minus_ch != 0)
                {
                    return true;
                }
            }
            if (pass_cnt > d_ten)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clamps vol into [min, max] in place and shows MSG_PARA_ERR when it had to change the
        /// value. The max check runs first, so with min &gt; max the value always ends as min.
        /// </summary>
        public void vol_check(ref int vol, int min,int max)
        {
            bool f = false;
            if (vol > max)
            {
                vol = max;
                f = true;
            }
            if (vol < min)
            {
                vol = min;
                f = true;
            }

            if (f == true)
            {
                MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same clamp and message as vol_check, but it returns true when the value was out of range
        /// and has been corrected.
        /// </summary>
        public bool vol_chk(ref int vol, int min, int max)
        {
            bool f = false;
            if (vol > max)
            {
                vol = max;
                f = true;
            }
            if (vol < min)
            {
                vol = min;
                f = true;
            }

            if (f == true)
            {
                MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return f;
        }

        /// <summary>
        /// Scales a display value to an integer with dp implied decimal places. It multiplies by 10
        /// to the power dp and truncates toward zero, so 25.75 with dp 2 gives 2575, and -1.5 with
        /// dp 0 gives -1.
        /// </summary>
        public int dsp_dp_change(float vol, short dp)
        {
            short ten;
            float v_tmp = 1,str_v;

            ten = dp;
            if(ten == 0)
            {
                return (int)vol;
            }

            for (int i = 0; i < ten; i++ ){
                v_tmp *= 10;
            }
            str_v = vol * v_tmp;

            return (int)str_v;
        }

        /// <summary>
        /// Converts "M:SS", "MM:SS" or "MMM:SS" text to a short. With flg 0 the result is a count
        /// of seconds. With flg 1 each digit is packed into one 4-bit field of the form 0xMMSS.
        /// "OFF" gives -1, and any other trimmed length gives 0.
        /// </summary>
        public short vol_time_change(string time, int flg = 1)
        {
            short tim = 0;
            
            // "OFF" is compared before Trim, so only the exact string "OFF" maps to -1.
            if(time == "OFF")
            {
                return (-1);
            }
            string sTim = time.Trim();
            // Four characters, with the colon at index 1. For "5:30", flg 0 gives 5*60 + 3*10 + 0
            // = 330 seconds, and flg 1 gives 0x0530.
            if (sTim.Length == 4)
            {
                if (flg == 0)
                {
                    tim = (short)((sTim[0] - '0') * 60); //分
                    tim += (short)((sTim[2] - '0') * 10); //10秒
                    tim += (short)(sTim[3] - '0'); //1秒
                }
                else
                {
                    tim = (short)(((sTim[0] - '0') << 8) & 0x0f00);    //分
                    tim += (short)(((sTim[2] - '0') << 4) & 0x00f0);   //10秒

                    tim += (short)((sTim[3] - '0') & 0x000f);          //1秒
                }
            }
            else if (sTim.Length == 5)
            {
                // Five characters, with the colon at index 2. For "12:34", flg 0 gives 600 + 120 +
                // 30 + 4 = 754, and flg 1 gives 0x1234.
                if (flg == 0)
                {
                    tim = (short)((sTim[0] - '0') * 600);    //10分
                    tim += (short)((sTim[1] - '0') * 60); //分
                    tim += (short)((sTim[3] - '0') * 10); //10秒
                    tim += (short)(sTim[4] - '0'); //1秒
                }
                else
                {
                    tim = (short)(((sTim[0] - '0') << 12) & 0xf000);    //10分
                    tim += (short)(((sTim[1] - '0') << 8) & 0x0f00);    //分
                    tim += (short)(((sTim[3] - '0') << 4) & 0x00f0);    //10秒
                    tim += (short)((sTim[4] - '0') & 0x000f);          //1秒
                }
            }
            else if (sTim.Length == 6)
            {
                // Six characters, with the colon at index 3. With flg 0, "100:00" gives 6000
                // seconds.
                if (flg == 0)
                {
                    tim = (short)((sTim[0] - '0') * 6000);   //100分
                    tim += (short)((sTim[1] - '0') * 600); //10分
                    tim += (short)((sTim[2] - '0') * 60); //分
                    tim += (short)((sTim[4] - '0') * 10); //10秒
                    tim += (short)(sTim[5] - '0'); //1秒
                }
                else
                {
                     //時の部分は、00固定とする
                    if(sTim[0] != '0')
                    {
                        // The packed form holds only two minute digits. Any hundreds digit other
                        // than '0' therefore caps the value at 99:59, which packs to 0x9959;
                        // otherwise the leading '0' is dropped.
                        sTim = "099:59";
                    }
                    
                    tim = (short)(((sTim[1] - '0') << 12) & 0xf000);   //10分
                    tim += (short)(((sTim[2] - '0') << 8) & 0x0f00); //分
                    tim += (short)(((sTim[4] - '0') << 4) & 0x00f0); //10秒
                    tim += (short)((sTim[5] - '0') & 0x000f); //1秒
                }
            }
            return (tim);
        }

        /// <summary>
        /// Reverses vol_time_change. flg 0 reads time as seconds and flg 1 reads it as four 4-bit
        /// digits. keta 1 forces a three-digit minute field. When time is -1, off_flg decides
        /// between "OFF" and a zero time.
        /// </summary>
        public string time_change(short time, short flg = 1, short keta = 0,short off_flg = 0)
        {
            char[] tim;
            int inx = 0;

            if(time == (-1))
            {
                if (off_flg == 0)
                {
                    if(keta == 0)
                    {
                        return "00:00";
                    }
                    else
                    {
                        return "000:00";
                    }
                }
                else
                {
                    return "OFF";
                }
            }

            // A sixth character is needed either when keta requests it or when seconds of 6000 or
            // more (100 minutes or more) need three minute digits.
            if (keta == 1 || (flg == 0 && time >= 6000))
            {
                tim = new char[] { '0', '0', '0', '0', '0', '0' };
            }
            else
            {
                tim = new char[] { '0', '0', '0', '0', '0' };
            }

            if (flg == 0)
            {
                if (time < 6000)
                {
                    if (keta == 1)
                    {
                        tim[inx++] = '0';
                    }

                    // For 754 seconds this produces "12:34", or "012:34" when keta is 1 and the
                    // leading '0' was written first.
                    tim[inx++] = (char)((time / 60 / 10) + '0'); 
                    tim[inx++] = (char)((time / 60 % 10) + '0');
                    tim[inx++] = ':';
                    tim[inx++] = (char)((time % 60 / 10) + '0');
                    tim[inx++] = (char)((time % 60 % 10) + '0');
                }
                else
                {
                    // For 6000 seconds: 6000/60 = 100 minutes, giving "100:00".
                    tim[0] = (char)((time / 60 / 100) + '0'); 
                    tim[1] = (char)((time / 60 % 100 / 10) + '0');
                    tim[2] = (char)((time / 60 % 100 % 10) + '0');
                    tim[3] = ':';
                    tim[4] = (char)((time % 60 / 10) + '0');
                    tim[5] = (char)((time % 60 % 10) + '0');

                }
            }
            else
            {
                if (keta == 1)
                {
                    tim[inx++] = '0'; 
                }
                // Each 4-bit field becomes one character: 0x1234 gives "12:34". No range check is
                // made, so a field above 9 turns into a non-digit character.
                tim[inx++] = (char)(((time >> 12) & 0x000f) + '0');
                tim[inx++] = (char)(((time >> 8) & 0x000f) + '0');
                tim[inx++] = ':';
                tim[inx++] = (char)(((time >> 4) & 0x000f) + '0');
                tim[inx++] = (char)((time & 0x000f) + '0');
            }
            return new string(tim);
        }

        /// <summary>
        /// Formats a raw integer as decimal text. With dp 99 it uses the selected machine's
        /// m_disp_dp for both scaling and format (for example, 253 with m_disp_dp 1 gives "25.3").
        /// Otherwise it uses the given dp with a format of "F" plus dp.
        /// </summary>
        public string text_change(short vol,short dp =99)
        {
            string str;

            if(dp == 99)
            {
                float v = vol_dp_change(this.m_sel_index,vol);

                str = v.ToString(this.sp_form_make(this.m_sel_index));
            }
            else
            {
                str = vol_dp_change(this.m_sel_index,vol,dp).ToString("F" + dp);
            }
        
            return (str);
        }
        /// <summary>
        /// The same as text_change, but for int values, so raw values outside the short range can
        /// be formatted.
        /// </summary>
        public string text_32bit_change(int vol, short dp = 99)
        {
            string str;

            if (dp == 99)
            {
                float v = vol_dp_32bit_change(this.m_sel_index, vol);

                str = v.ToString(this.sp_form_make(this.m_sel_index));
            }
            else
            {
                str = vol_dp_32bit_change(this.m_sel_index, vol, dp).ToString("F" + dp);
            }

            return str;
        }

        /// <summary>
        /// Divides vol by 10 to the power of the decimal places; dp 99 means the m_disp_dp of
        /// machine inx. For example, -125 with 2 places gives -1.25. The float result is only as
        /// precise as float allows.
        /// </summary>
        public float vol_dp_change(int inx, short vol, short dp = 99)
        {
            short ten;
            float v_tmp = 1;

            ten = dp;
            if (ten == 99)
            {
                ten = m_machine_type[inx].m_disp_dp;
            }
            if (ten == 0)
            {
                return (vol);
            }

            for (int i = 0; i < ten; i++)
            {
                v_tmp *= 10;
            }

            return (vol / v_tmp);
        }
        /// <summary>
        /// The int version of vol_dp_change, with identical scaling rules.
        /// </summary>
        public float vol_dp_32bit_change(int inx, int vol, short dp = 99)
        {
            short ten;
            float v_tmp = 1;

            ten = dp;
            if (ten == 99)
            {
                ten = m_machine_type[inx].m_disp_dp;
            }
            if (ten == 0)
            {
                return (vol);
            }

            for (int i = 0; i < ten; i++)
            {
                v_tmp *= 10;
            }

            return (vol / v_tmp);
        }

        /// <summary>
        /// Parses user text into a scaled integer using dpdel and the selected machine. Any
        /// failure, including the "err" marker returned by dpdel, results in 0.
        /// </summary>
        public int vol_change(string str, short dp = 99)
        {
            int vol = 0;
            // With dp 0 the fraction is cut off here, first. Otherwise str_err_chk inside dpdel
            // would reject the '.', because it does not allow a point when dp is 0.
            if (dp == 0)
            {
                int chg_inx = str.IndexOf(".");
                if (chg_inx >= 0)
                {
                    str = str.Remove(chg_inx);
                }
            }
            try
            {
                vol = int.Parse(this.dpdel(this.m_sel_index, str, dp));
            }
            catch
            {
                vol = 0;
            }

            return (vol);
        }

        /// <summary>
        /// Removes the decimal point and pads or cuts the fraction to exactly val digits, where val
        /// is dp or, for 99, the machine's m_disp_dp. Returns "err" when str_err_chk fails. For
        /// example, "12.5" with val 2 gives "1250", and "3" with val 1 gives "30".
        /// </summary>
        public string dpdel(int inx, string str, short dp = 99)
        {
            string str_tmp = "";
            short val;
            int pass_flg = 0;
            short pass_cnt = 0;

            // str_err_chk receives dp, not val. With dp 99, extra fraction digits pass the check
            // and are cut off by the loop below instead.
            if(str_err_chk(str,dp))
            {
                return "err";
            }

            val = dp;

            if (val == 99)
            {
                val = m_machine_type[inx].m_disp_dp;
            }

            // pass_flg records how far the '.' is from the end: 1 when it is the last character, 2
            // when one digit follows, up to 4 for three digits, and 5 for four or more.
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '.'){
                    if( i == str.Length - 1)
                    {
                        pass_flg = 1;
                    }
                    else if (i == str.Length - 2)
                    {
                        pass_flg = 2;
                    }
                    else if (i == str.Length - 3)
                    {
                        pass_flg = 3;
                    }
                    else if (i == str.Length - 4)
                    {
                        pass_flg = 4;
                    }
                    else
                    {
                        pass_flg = 5;
                    }
                }
                else{
                    if(pass_flg != 0)
                    {
                        // Fraction digits beyond val are dropped. For "1.234" with val 2, the
                        // result is "123" and pass_flg is 4.
                        if(pass_cnt == val)
                        {
                            break;
                        }
                        pass_cnt++;
                    }
                    str_tmp += str[i];
                }
            }

            // Pads zeros so that the fraction reaches val digits. This covers up to 4 places; for
            // val 4, "7." (pass_flg 1) becomes "70000".
            if ((pass_flg == 0) || (pass_flg == 1))
            {
                if(val == 4)
                {
                    str_tmp += "0000";
                }
                else if (val == 3)
                {
                    str_tmp += "000";
                }
                else if (val == 2)
                {
                    str_tmp += "00";
                }
                else if (val == 1)
                {
                    str_tmp += "0";
                }
            }
            else if (pass_flg == 2)
            {
                if (val == 4)
                {
                    str_tmp += "000";
                }
                else if (val == 3)
                {
                    str_tmp += "00";
                }
                else if (val == 2)
                {
                    str_tmp += "0";
                }
            }
            else if (pass_flg == 3)
            {
                if (val == 4)
                {
                    str_tmp += "00";
                }
                else if (val == 3)
                {
                    str_tmp += "0";
                }
            }
            else if ((pass_flg == 4) && (val == 4))
            {
                str_tmp += "0";
            }
            
            return (str_tmp);
        }

        /// <summary>
        /// Builds a numeric format string "F" followed by the digit for the machine's m_disp_dp;
        /// for example, 2 gives "F2".
        /// </summary>
        public string sp_form_make(int inx)
        {
            string str_tmp = "F";

            str_tmp += (char)(((ushort)m_machine_type[inx].m_disp_dp) + '0');
 
            return (str_tmp);
        }

        /// <summary>
        /// Raises data to the power cnt by repeated multiplication: jijo(10, 3) gives 1000, and a
        /// cnt of 0 or less gives 1.
        /// </summary>
        public long jijo(long data,int cnt)
        {
            int i;
            long data_tmp;

            data_tmp = data;
            
            
            if (cnt <= 0)
            {
                return (1L);
            }

            for(i=0;i < cnt -1; i++){

                data_tmp *= data;
            }

            return (data_tmp);
        }

        /// <summary>
        /// Returns true when str cannot be accepted. This happens on a format error, on a float
        /// parse failure, or when the value scaled by dsp_dp_change falls outside [min, max]. For
        /// example, "12.5" with dp 1 is compared as 125.
        /// </summary>
        public bool input_vol_check(string str, int min, int max,short dp)
        {
            if (!str_err_chk(str, dp))
            {
                int vol;

                float f_vol;
                if (!float.TryParse(str, out f_vol))
                {
                    return true;
                }
                vol = dsp_dp_change(f_vol, dp);
                
                if ((vol < min) ||(vol > max))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs the Find dialog with communication stopped. After OK with at least one machine, it
        /// resets the selection to the first machine, rebuilds the tree, and calls IniTypeWrite and
        /// IniGroupWrite. It then clears m_machine_type and refills it through IniTypeRead.
        /// </summary>
        private void find_machine()
        {
            stop_communication(true);

            using (Find find = new Find(this))
            {
                if (find.ShowDialog() == DialogResult.OK)
                {
                    // When no machine is found, it restarts communication and returns early,
                    // skipping the GC.Collect and csv_file_open calls below.
                    if (m_machine_type.Count == 0)
                    {
                        stop_communication(false);
                        return;
                    }

                    m_sel_index = 0;
                    FindMachineDisp();
                    IniTypeWrite();
                    IniGroupWrite();

                    // The list is emptied before IniTypeRead refills it; without this step the
                    // entries read back would sit next to the old ones.
                    m_machine_type.Clear();
                    IniTypeRead();
                }
            }
            GC.Collect();
            csv_file_open(1);

            stop_communication(false);
        }

        /// <summary>
        /// Adds the Find, Alerts, Add and Remove buttons and the access Code/Cancel buttons to the
        /// left panel. Bit value 2 of m_acc_lock disables Find, Add and Remove. m_alt_opn disables
        /// Find, Alerts, Add and Remove.
        /// </summary>
        public void Machine_Root_Disp()
        {
            find_btn = new Button();
            find_btn.Location = new System.Drawing.Point(10, 60 + 20);
            find_btn.Size = new System.Drawing.Size(75, 23);
            find_btn.Text = "Find";
            if ((m_acc_lock & 2) == 2)
            {
                find_btn.Enabled = false;
            }
            if (m_alt_opn)
            {
                find_btn.Enabled = false;
            }

            this.splitContainer2.Panel1.Controls.Add(this.find_btn);
            this.find_btn.Click += new System.EventHandler(this.find_StripButton_Click);

            //ファイルアクセス結果ボタン
            alert_btn = new Button();
            alert_btn.Location = new System.Drawing.Point(90, 60 + 20);
            alert_btn.Size = new System.Drawing.Size(75, 23);
            alert_btn.Text = "Alerts";
            if (m_alt_opn)
            {
                alert_btn.Enabled = false;
            }
            this.splitContainer2.Panel1.Controls.Add(this.alert_btn);
            this.alert_btn.Click += new System.EventHandler(this.alert_StripButton_Click);

            add_btn = new Button();
            add_btn.Location = new System.Drawing.Point(10, 60 + 55);
            add_btn.Size = new System.Drawing.Size(75, 23);
            add_btn.Text = "Add";
            if ((m_acc_lock & 2) == 2)
            {
                add_btn.Enabled = false;
            }
            // ファイルアクセス記録表示画面が起動している場合は使用不可とする
            if (m_alt_opn)
            {
                add_btn.Enabled = false;
            }
            this.splitContainer2.Panel1.Controls.Add(this.add_btn);
            this.add_btn.Click += new System.EventHandler(this.add_StripButton_Click);


            remove_btn = new Button();
            remove_btn.Location = new System.Drawing.Point(90, 60 + 55);
            remove_btn.Size = new System.Drawing.Size(75, 23);
            remove_btn.Text = "Remove";
            if ((m_acc_lock & 2) == 2)
            {
                remove_btn.Enabled = false;
            }
            // ファイルアクセス記録表示画面が起動している場合は使用不可とする
            if (m_alt_opn)
            {
                remove_btn.Enabled = false;
            }
            this.splitContainer2.Panel1.Controls.Add(this.remove_btn);
            this.remove_btn.Click += new System.EventHandler(this.remove_StripButton_Click);


            // The group boxes are added after their buttons. WinForms puts later-added controls
            // lower in the z-order, so the boxes are drawn behind the buttons that lie inside
            // their bounds.
            cmd_grp = new GroupBox();
            cmd_grp.Location = new System.Drawing.Point(5, 60);
            cmd_grp.Size = new System.Drawing.Size(165, 95);
            cmd_grp.Text = "Command";
            this.splitContainer2.Panel1.Controls.Add(this.cmd_grp);

            acc_cde_btn = new Button();
            acc_cde_btn.Location = new System.Drawing.Point(10, 60 + 125);
            acc_cde_btn.Size = new System.Drawing.Size(75, 23);
            acc_cde_btn.Text = "Code";
            this.splitContainer2.Panel1.Controls.Add(this.acc_cde_btn);
            this.acc_cde_btn.Click += new System.EventHandler(this.acc_cde_StripButton_Click);


            acc_csl_btn = new Button();
            acc_csl_btn.Location = new System.Drawing.Point(90, 60 + 125);
            acc_csl_btn.Size = new System.Drawing.Size(75, 23);
            acc_csl_btn.Text = "Cancel";
            // The first call only sets m_start and calls acc_csl_set when bit value 4 is set, and
            // never disables Cancel. On later calls, Cancel is disabled when bit values 1 and 2
            // are both set.
            if (m_start == false)
            {
                m_start = true;
                if ((m_acc_lock & 4) == 4)
                {
                    this.acc_csl_set();
                }
            }
            else if ((m_acc_lock & 3) == 3)
            {
                acc_csl_btn.Enabled = false;
            }
            this.splitContainer2.Panel1.Controls.Add(this.acc_csl_btn);
            this.acc_csl_btn.Click += new System.EventHandler(this.acc_csl_StripButton_Click);

            acc_grp = new GroupBox();
            acc_grp.Location = new System.Drawing.Point(5, 60 + 105);
            acc_grp.Size = new System.Drawing.Size(165, 60);
            acc_grp.Text = "Access";
            this.splitContainer2.Panel1.Controls.Add(this.acc_grp);

        }

        /// <summary>
        /// Adds the Group button. Bit value 2 of m_acc_lock disables it, as it does for Find, Add
        /// and Remove.
        /// </summary>
        public void Group_Root_Disp()
        {
            group_btn = new Button();
            group_btn.Location = new System.Drawing.Point(10, 60);
            group_btn.Size = new System.Drawing.Size(75, 23);
            group_btn.Text = "Group";
            this.splitContainer2.Panel1.Controls.Add(this.group_btn);
            if ((m_acc_lock & 2) == 2)
            {
                group_btn.Enabled = false;
            }

            this.group_btn.Click += new System.EventHandler(this.Group_btn_Click);
        }

        /// <summary>
        /// Rebuilds the tree from scratch. It has a root node whose children are the machine
        /// display names, followed by a groups node whose children are the group titles.
        /// </summary>
        private void FindMachineDisp()
        {
            int i;
            string name_tmp;

            //初期化
            this.treeMachineView.Nodes.Clear();
            this.treeMachineView.Font = new System.Drawing.Font("MS UI Gothic", 10f , FontStyle.Regular);

            TreeNode fnode = this.treeMachineView.Nodes.Add(Properties.Resources.NODE_DRATELIO);

            // The machine loop stops at M_INFO_SIZE or at the first entry whose m_type_name is
            // null, so entries after a null one are not listed.
            for (i = 0; (i < M_INFO_SIZE && (m_machine_type[i].m_type_name != null)); i++)
            {
                name_tmp = m_machine_type[i].m_disp_name;

                // Image indexes 1 and 2 (normal and selected) are used for machine nodes, and 3
                // and 4 for group nodes; all come from imageList1, which is assigned below.
                fnode.Nodes.Add("", name_tmp, 1, 2);
            }
            
            TreeNode fnode2 = this.treeMachineView.Nodes.Add("", Properties.Resources.NODE_GROUPS, 3, 4);
            for (i = 0; i < m_gourp_brivaria.Count; i++)
            {
                name_tmp = m_gourp_brivaria[i].m_title_name;
                fnode2.Nodes.Add("", name_tmp, 3, 4);

            }
            this.treeMachineView.ImageList = this.imageList1;
            this.treeMachineView.ExpandAll();
        }

        /// <summary>
        /// Adds a bold 3D-bordered label docked to the top of the left panel. UseMnemonic is false,
        /// so an '&amp;' in txt is shown as written instead of marking an access key.
        /// </summary>
        public void Header_Disp(string txt)
        {
            this.header_text = new Label();
            this.header_text.Location = new System.Drawing.Point(0, 0);
            this.header_text.Size = new System.Drawing.Size(50, 50);
            this.header_text.Font = new Font("MS UI Gothic", 20f, FontStyle.Bold);
            this.header_text.Dock = DockStyle.Top;
            this.header_text.BorderStyle = BorderStyle.Fixed3D;
            this.header_text.UseMnemonic = false;

            this.splitContainer2.Panel1.Controls.Add(this.header_text);
            this.header_text.Text = txt;
        }
        /// <summary>
        /// Shows machine inx in the right panel. m_sel_index is updated before the build calls, and
        /// helpers in this class such as text_change, vol_change and SRS10A_Button read that index.
        /// </summary>
        public void Machine_Disp(int inx)
        {
           
            
            //初期位置
            int x_point = 10;
            int y_point = 55;

            //選択位置を更新
            m_sel_index = inx;

            Machine_Base(x_point, y_point, 0);
            Machine_infomation(inx, 0);
            // Uses the index of the tree's selected node, so a node must be selected before this
            // call.
            this.footer_Disp(this.treeMachineView.SelectedNode.Index);

            //Graph表示
            if (m_machine_type[m_sel_index].m_type_name != "MDM57")
            {
                // No graph is drawn for the machine type named "MDM57".
                Graph_Disp(x_point, y_point, inx);
            }

            return;
        }
    }
}
