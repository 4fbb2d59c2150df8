/*
 * Holds the main form's setting-button handlers and combo-box builders for three instrument
 * families, each picked by the option bits in m_machine_type[m_sel_index].m_op_flg. The SR23 and
 * SD24 buttons are created at run time from sr23_btn_info and sd24_btn_info. Their click handlers
 * open one modal dialog each, passing this form. If ShowDialog returns normally, they refresh
 * through Para_Rang_Label(""); an exception from either call is discarded. The combo builders
 * filter anacmd_tbl entries against the same option bits and hand the kept entries to make_cmb.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace priroza
{
    public partial class Priroza : Form
    {
        #region ボタンイベント

        /// <summary>
        /// Returns without a dialog unless option bit 20 or 21 is set. The same bit pair gates the
        /// REM entry in make_fp33svno_cmb. If ShowDialog throws, Para_Rang_Label is skipped and the
        /// exception is dropped.
        /// </summary>
        private void fp33_REM_Click(object sender, EventArgs e)
        {
            if ((m_machine_type[m_sel_index].m_op_flg & (0x01 << 21 | 0x01 << 20)) == 0) { return; }

            using (FP33_REM form = new FP33_REM(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void fp33_ANA_Click(object sender, EventArgs e)
        {
            // Opens the dialog only when option bit 18 or 19 is set.
            if ((m_machine_type[m_sel_index].m_op_flg & (0x01 << 19 | 0x01 << 18)) == 0) { return; }

            using (FP33_AnalogOut form = new FP33_AnalogOut(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void fp33_ACT_Click(object sender, EventArgs e)
        {
            using (FP33_ACT form = new FP33_ACT(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void fp33_CT_Click(object sender, EventArgs e)
        {
            // Opens the SRS10A_CT dialog only when option bit 22 is set.
            if ((m_machine_type[m_sel_index].m_op_flg & (0x01 << 22)) == 0) { return; }

            using (SRS10A_CT form = new SRS10A_CT(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void fp33_RANGE_Click(object sender, EventArgs e)
        {
            uint op_flg = m_machine_type[m_sel_index].m_op_flg;

            // Entry 0 carries the fp33_range_c combo and fp33_tbl_c table; entry 1 carries the
            // fp33_range_f pair. Both dialog types below receive the same array.
            range_set_tbl[] range_set_dat = new range_set_tbl[2];

            range_set_dat[0].cmb = fp33_range_c;

            range_set_dat[0].mnmx = fp33_tbl_c;

            range_set_dat[1].cmb = fp33_range_f;

            range_set_dat[1].mnmx = fp33_tbl_f;

            // Option bit 8 selects the SRP30_Range dialog; without it, the SD16A_Range dialog is
            // shown.
            if ((op_flg & 0x01 << 8) != 0)
            {
                using (SRP30_Range form_srp30 = new SRP30_Range(this, range_set_dat)) { try { form_srp30.ShowDialog(); Para_Rang_Label(""); } catch { } }
            }
            else
            {
                using (SD16A_Range form = new SD16A_Range(this, range_set_dat)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
            }
        }

        private void fp33_EXEC_Click(object sender, EventArgs e)
        {
            using (FP33_Exec form = new FP33_Exec(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void fp33_SQPM_Click(object sender, EventArgs e)
        {
            using (FP33_SqPm form = new FP33_SqPm(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        #endregion

        #region 共通関数

        /// <summary>
        /// Acts only when no list item is selected, that is, when the user typed free text. It
        /// converts the text with vol_change using dp. A result of 0 selects item 0 and returns 0;
        /// any other result is clamped by vol_check to min..max and written back through
        /// text_change. When an item is selected, the method returns 0 without reading it.
        /// </summary>
        public short cmb_Leave(ref ComboBox cmb, short min, short max, short dp = 99)
        {
            int val = 0;

            if (cmb.SelectedIndex == -1)
            {
                val = vol_change(cmb.Text, dp);

                if (val == 0) { cmb.SelectedIndex = 0; return (short)val; }

                vol_check(ref val, min, max);

                cmb.Text = text_change((short)val, dp);
            }

            return (short)val;
        }

        /// <summary>
        /// PV, SV, dEV and OUT1 are always offered. OUT2 needs at least one of option bits 27, 28
        /// or 29. Kept entries are packed to the front of box_dat, which is sized for the whole
        /// table, so any unfilled trailing slot keeps its default value.
        /// </summary>
        public void make_fp33ana_cmb(ref ComboBox cmb)
        {
            anacmd_tbl[] dinf_cmd = new anacmd_tbl[] { new anacmd_tbl(0, 0, "PV"), new anacmd_tbl(1, 0, "SV"), new anacmd_tbl(2, 0, "dEV"), 
                                                       new anacmd_tbl(3, 0, "OUT1"), new anacmd_tbl(4, 0x7u << 27, "OUT2") };

            struct_cmbbox[] box_dat = new struct_cmbbox[dinf_cmd.Length];

            int i; short j;

            for (i = 0, j = 0; i < dinf_cmd.Length; i++)
            {
                // With bit 28 set, (0x7u << 27) & flag is non-zero and all five entries are kept.
                // With none of bits 27 to 29 set, four are kept and slot 4 stays default.
                if ((dinf_cmd[i].op_inf == 0 || (dinf_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0))
                {
                    box_dat[j++] = new struct_cmbbox(dinf_cmd[i].di_md, dinf_cmd[i].md_str);
                }
            }

            make_cmb(ref cmb, box_dat);
        }

        public void make_fp33bar_cmb(ref ComboBox cmb)
        {
            // Only out2 is conditional; it needs option bit 0.
            anacmd_tbl[] dinf_cmd = new anacmd_tbl[] { new anacmd_tbl(0, 0, "out1"), new anacmd_tbl(1, 0x01 << 0, "out2"), new anacmd_tbl(2, 0, "dEV"), 
                                                       new anacmd_tbl(3, 0, "StEP"), new anacmd_tbl(4, 0, "Ptn"), new anacmd_tbl(5, 0, "Ecnt") };

            struct_cmbbox[] box_dat = new struct_cmbbox[dinf_cmd.Length];

            int i; short j;

            for (i = 0, j = 0; i < dinf_cmd.Length; i++)
            {
                if ((dinf_cmd[i].op_inf == 0 || (dinf_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0))
                {
                    box_dat[j++] = new struct_cmbbox(dinf_cmd[i].di_md, dinf_cmd[i].md_str);
                }
            }

            make_cmb(ref cmb, box_dat);
        }

        public void make_fp33svno_cmb(ref ComboBox cmb)
        {
            // Items 1 to 9 are unconditional. REM (id 9) needs option bit 20 or 21, the same test
            // fp33_REM_Click uses.
            anacmd_tbl[] dinf_cmd = new anacmd_tbl[] { new anacmd_tbl(0, 0, "1"), new anacmd_tbl(1, 0, "2"), new anacmd_tbl(2, 0, "3"), 
                                                       new anacmd_tbl(3, 0, "4"), new anacmd_tbl(4, 0, "5"), new anacmd_tbl(5, 0, "6"), new anacmd_tbl(6, 0, "7"), 
                                                       new anacmd_tbl(7, 0, "8"), new anacmd_tbl(8, 0, "9"), new anacmd_tbl(9, 0x01 << 21 | 0x01 << 20, "REM")
                                                     };

            struct_cmbbox[] box_dat = new struct_cmbbox[dinf_cmd.Length];

            int i; short j;

            for (i = 0, j = 0; i < dinf_cmd.Length; i++)
            {
                if ((dinf_cmd[i].op_inf == 0 || (dinf_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0))
                {
                    box_dat[j++] = new struct_cmbbox(dinf_cmd[i].di_md, dinf_cmd[i].md_str);
                }
            }

            make_cmb(ref cmb, box_dat);
        }

        /// <summary>
        /// Takes the first ptncnt + 1 entries with no option filter, so ptncnt must be 0 to 9. For
        /// example, ptncnt 3 gives OFF, 1, 2 and 3. A value above 9 indexes past the table and
        /// raises IndexOutOfRangeException. A negative value adds nothing.
        /// </summary>
        public void make_fp33link_cmb(ref ComboBox cmb, short ptncnt)
        {
            anacmd_tbl[] dinf_cmd = new anacmd_tbl[] { new anacmd_tbl(0, 0, "OFF"), new anacmd_tbl(1, 0, "1"), new anacmd_tbl(2, 0, "2"), 
                                                       new anacmd_tbl(3, 0, "3"), new anacmd_tbl(4, 0, "4"), new anacmd_tbl(5, 0, "5"), new anacmd_tbl(6, 0, "6"), 
                                                       new anacmd_tbl(7, 0, "7"), new anacmd_tbl(8, 0, "8"), new anacmd_tbl(9, 0, "9")  
                                                     };

            struct_cmbbox[] box_dat = new struct_cmbbox[dinf_cmd.Length];

            int i; short j;

            for (i = 0, j = 0; i < ptncnt + 1; i++)
            {
                box_dat[j++] = new struct_cmbbox(dinf_cmd[i].di_md, dinf_cmd[i].md_str);
            }

            make_cmb(ref cmb, box_dat);
        }

        /// <summary>
        /// LINI (index 1) is left out unless lini_flg is true. The remaining ids stay 0, 2 and 3,
        /// so their values do not shift when LINI is hidden.
        /// </summary>
        public void make_fp33pmd_cmb(ref ComboBox cmb, bool lini_flg = false)
        {
            anacmd_tbl[] dinf_cmd = new anacmd_tbl[] { new anacmd_tbl(0, 0, "OFF"), new anacmd_tbl(1, 0, "LINI"), new anacmd_tbl(2, 0, "PV_BP"), 
                                                       new anacmd_tbl(3, 0, "PV_BS") };

            struct_cmbbox[] box_dat = new struct_cmbbox[dinf_cmd.Length];

            int i; short j;

            for (i = 0, j = 0; i < dinf_cmd.Length; i++)
            {
                if (!(i == 1 && !lini_flg))
                {
                    box_dat[j++] = new struct_cmbbox(dinf_cmd[i].di_md, dinf_cmd[i].md_str);
                }
            }

            make_cmb(ref cmb, box_dat);
        }

        #endregion

        #region SR23

        /// <summary>
        /// Makes two passes with the same test. The first counts the matching entries to size
        /// sr23_button; the second creates the buttons. Here i walks the info table and j walks the
        /// button array.
        /// </summary>
        public void SR23_Button(int x, int y)
        {
            int x0 = x; int y0 = y;

            UInt32 op_flg = m_machine_type[m_sel_index].m_op_flg;

            short i; short j = 0;

            for (i = 0; i < sr23_btn_info.Length; i++)
            {
                // Entry 19 is shown only when both bit 30 and bit 31 survive the mask; every other
                // entry needs any overlap at all. For example, a flag with only bit 31 shows
                // nothing for entry 19.
                if (sr23_btn_info[i].op_inf == 0 || ((i == 19 && (sr23_btn_info[i].op_inf & op_flg) == 0x3u << 30) || (i != 19 && (sr23_btn_info[i].op_inf & op_flg) != 0))) { j++; }
            }

            sr23_button = new Button[j];

            // Handlers are picked by the info-table index i, not by j, so this order must match
            // sr23_btn_info entry by entry. Index 19 is the servo handler that matches the special
            // test above.
            msg_func[] botton_msg = new msg_func[] { new msg_func(sr23_SV_Click), new msg_func(sr23_OUT_Click), new msg_func(sr23_AT_Click), new msg_func(sr23_STBY_Click), new msg_func(sr23_PID_Click),
                                                     new msg_func(sr23_ZONE_Click), new msg_func(sr23_EV1_Click), new msg_func(sr23_DO1_Click), new msg_func(sr23_DO2_Click), new msg_func(sr23_MISC_Click),
                                                     new msg_func(sr23_MISC2_Click), new msg_func(sr23_MISC3_Click), new msg_func(sr23_DI_Click), new msg_func(sr23_REM_Click), new msg_func(sr23_ANA_Click),
                                                     new msg_func(sr23_ACT_Click), new msg_func(sr23_CT_Click), new msg_func(sr23_RANGE_Click), new msg_func(sr23_SQPM_Click), new msg_func(sr23_SERVO_Click)  
                                                   };

            for (i = 0, j = 0; i < sr23_btn_info.Count(); i++)
            {
                if (sr23_btn_info[i].op_inf == 0 || ((i == 19 && (sr23_btn_info[i].op_inf & op_flg) == 0x3u << 30) || (i != 19 && (sr23_btn_info[i].op_inf & op_flg) != 0)))
                {
                    sr23_button[j] = new Button();

                    sr23_button[j].Location = new Point(x, y);

                    sr23_button[j].Size = new Size(BUTTON_WIDTH, 23);

                    sr23_button[j].Text = sr23_btn_info[i].md_str;

                    // The size is parsed from the BTN_FONT_SIZE resource string; int.Parse throws
                    // if it is not an integer.
                    sr23_button[j].Font = new Font("MS UI Gothic", int.Parse(Properties.Resources.BTN_FONT_SIZE));

                    sr23_button[j].TextAlign = ContentAlignment.MiddleCenter;

                    splitContainer2.Panel2.Controls.Add(sr23_button[j]);

                    // With access-lock bit 0 set, the buttons are still created and wired but are
                    // disabled.
                    if ((m_acc_lock & 1) == 1) { sr23_button[j].Enabled = false; }

                    sr23_button[j].Click += botton_msg[i].Invoke;

                    x += 101;

                    // With x0 = 10, buttons land at x = 10, 111, and so on up to 919. The tenth
                    // step gives 1020, which exceeds 1010, so x goes back to 10. The new y is y0 +
                    // 28, set rather than added, so every wrap uses that same second row.
                    if (x > 1010) { x = x0; y = y0 + 28; }

                    j++;
                }
            }
        }

        private void sr23_SV_Click(object sender, EventArgs e)
        {
            using (SR23_SV form = new SR23_SV(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_OUT_Click(object sender, EventArgs e)
        {
            using (SR23_OutPut form = new SR23_OutPut(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_AT_Click(object sender, EventArgs e)
        {
            // com_bit is a local struct handed to ComMode, so every field must be assigned before
            // use or the code does not compile. This call and sr23_STBY_Click share com_adr 0x104
            // but differ in write_adr and data_bit.
            com_bit com_dat;

            com_dat.com_adr = 0x104;

            com_dat.write_adr = 0x184;

            com_dat.data_bit = 1;

            com_dat.title_name = Properties.Resources.MSG_AT;

            com_dat.on_str = Properties.Resources.MSG_ON;

            com_dat.off_str = Properties.Resources.MSG_OFF;

            com_dat.com_cntl = true;

            com_dat.r_data = 0;

            using (ComMode form = new ComMode(this, com_dat)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_STBY_Click(object sender, EventArgs e)
        {
            com_bit com_dat;

            com_dat.com_adr = 0x104;

            com_dat.write_adr = 0x186;

            com_dat.data_bit = 4;

            com_dat.title_name = Properties.Resources.MSG_STBY;

            com_dat.on_str = Properties.Resources.MSG_ON;

            com_dat.off_str = Properties.Resources.MSG_OFF;

            com_dat.com_cntl = true;

            com_dat.r_data = 0;

            using (ComMode form = new ComMode(this, com_dat)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_PID_Click(object sender, EventArgs e)
        {
            using (SR23_PID form = new SR23_PID(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_ZONE_Click(object sender, EventArgs e)
        {
            using (SR23_Zone form = new SR23_Zone(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_EV1_Click(object sender, EventArgs e)
        {
            using (SR23_Event form = new SR23_Event(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_DO1_Click(object sender, EventArgs e)
        {
            using (SR23_DO1 form = new SR23_DO1(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_DO2_Click(object sender, EventArgs e)
        {
            using (SR23_DO2 form = new SR23_DO2(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_MISC_Click(object sender, EventArgs e)
        {
            using (SR23_Misc form = new SR23_Misc(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_MISC2_Click(object sender, EventArgs e)
        {
            using (SR23_Misc2 form = new SR23_Misc2(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_MISC3_Click(object sender, EventArgs e)
        {
            using (SR23_Misc3 form = new SR23_Misc3(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_DI_Click(object sender, EventArgs e)
        {
            using (SR23_DI form = new SR23_DI(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_REM_Click(object sender, EventArgs e)
        {
            using (SR23_REM form = new SR23_REM(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_ANA_Click(object sender, EventArgs e)
        {
            // op_ana keeps only option bits 12 to 15, so the ushort cast loses nothing; for
            // example, bit 13 alone gives 0x2000. With none of those bits set, no dialog is shown.
            ushort op_ana = 0;

            if ((m_machine_type[m_sel_index].m_op_flg & (0x01 << 12 | 0x01 << 13 | 0x01 << 14 | 0x01 << 15)) != 0)
            {
                op_ana = (ushort)(m_machine_type[m_sel_index].m_op_flg & (0x01 << 12 | 0x01 << 13 | 0x01 << 14 | 0x01 << 15));
            }
            else { return; }

            using (SR23_AnalogOut form = new SR23_AnalogOut(this, op_ana)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_ACT_Click(object sender, EventArgs e)
        {
            using (SR23_ACT form = new SR23_ACT(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_CT_Click(object sender, EventArgs e)
        {
            // This handler has no option check and opens the SR90_CT dialog.
            using (SR90_CT form = new SR90_CT(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_RANGE_Click(object sender, EventArgs e)
        {
            range_set_tbl[] range_set_dat = new range_set_tbl[2];

            range_set_dat[0].cmb = sr23_range_c;

            range_set_dat[0].mnmx = sr23_tbl_c;

            range_set_dat[1].cmb = sr23_range_f;

            range_set_dat[1].mnmx = sr23_tbl_f;

            using (SR23_Range form = new SR23_Range(this, range_set_dat)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_SQPM_Click(object sender, EventArgs e)
        {
            // The same SD24_SqPm dialog also serves sd24_SQPM_Click.
            using (SD24_SqPm form = new SD24_SqPm(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sr23_SERVO_Click(object sender, EventArgs e)
        {
            using (SR23_Servo form = new SR23_Servo(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        /// <summary>
        /// Binds cmb to a two-column DataTable. The item value (ValueMember) is each entry's winx,
        /// not its position in the list. Entries with a null name are skipped.
        /// </summary>
        public void make_23rang_cmb(ref ComboBox cmb, struct_cmbbox[] cmb_box, bool version)
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("ID", typeof(short));

            dt.Columns.Add("NAME", typeof(string));

            for (int i = 0; i < cmb_box.GetLength(0); i++)
            {
                if (cmb_box[i].name != null)
                {
                    // Indices 47 and 48 are listed only when version is true.
                    if (!((i == 47 || i == 48) && !version))
                    {
                        DataRow rw = dt.NewRow();

                        rw["ID"] = cmb_box[i].winx;

                        rw["NAME"] = cmb_box[i].name;

                        dt.Rows.Add(rw);
                    }
                }
            }

            dt.AcceptChanges();

            cmb.DataSource = dt;

            cmb.DisplayMember = "NAME"; //表示するフィールド名を設定

            cmb.ValueMember = "ID";     //値として使用するフィールド名を設定
        }

        public void make_sr23svno_cmb(ref ComboBox cmb, bool rem_flg = false)
        {
            // Items 1 to 10 are unconditional. REM (id 10) needs any of option bits 18 to 20 and
            // also rem_flg set to true.
            anacmd_tbl[] dinf_cmd = new anacmd_tbl[] { new anacmd_tbl(0, 0, "1"), new anacmd_tbl(1, 0, "2"), new anacmd_tbl(2, 0, "3"), 
                                                       new anacmd_tbl(3, 0, "4"), new anacmd_tbl(4, 0, "5"), new anacmd_tbl(5, 0, "6"), new anacmd_tbl(6, 0, "7"), 
                                                       new anacmd_tbl(7, 0, "8"), new anacmd_tbl(8, 0, "9"), new anacmd_tbl(9, 0, "10"), new anacmd_tbl(10, (0x7 << 18), "REM")
                                                     };

            struct_cmbbox[] box_dat = new struct_cmbbox[dinf_cmd.Length];

            int i; short j;

            for (i = 0, j = 0; i < dinf_cmd.Length; i++)
            {
                if ((dinf_cmd[i].op_inf == 0 || (dinf_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0))
                {
                    if (!(i == 10 && !rem_flg))
                    {
                        box_dat[j++] = new struct_cmbbox(dinf_cmd[i].di_md, dinf_cmd[i].md_str);
                    }
                }
            }

            make_cmb(ref cmb, box_dat);
        }

        /// <summary>
        /// Entries 4 to 8 share the mask of bits 29 to 31. Each is chosen by the exact masked value
        /// m = op_inf &amp; flag, not by simple overlap, as traced in the condition below.
        /// </summary>
        public void make_sr23ana_cmb(ref ComboBox cmb, short sev_fb = 1)
        {
            anacmd_tbl[] dinf_cmd = new anacmd_tbl[] { new anacmd_tbl(0, 0, "PV"), new anacmd_tbl(1, 0, "SV"), new anacmd_tbl(2, 0, "dEV"), 
                                                       new anacmd_tbl(3, 0, "OUT1"), new anacmd_tbl(4, 0x7u << 29, "CH2_PV"), new anacmd_tbl(5, 0x7u << 29, "CH2_SV"), 
                                                       new anacmd_tbl(6, 0x7u << 29, "CH2_dEV"), new anacmd_tbl(7, 0x7u << 29, "OUT2"), new anacmd_tbl(8, 0x7u << 29, "Posi")
                                                     };

            struct_cmbbox[] box_dat = new struct_cmbbox[dinf_cmd.Length];

            int i; short j;

            for (i = 0, j = 0; i < dinf_cmd.Length; i++)
            {
                // CH2 entries need m = bit 30 alone or bits 29 and 30. OUT2 needs m = bit 29, bits
                // 29 and 31, bit 30, or bits 29 and 30. Posi needs bits 30 and 31 with sev_fb
                // non-zero. For example, m = 0xC0000000 keeps only Posi, while all three bits set
                // keeps none of entries 4 to 8.
                if (dinf_cmd[i].op_inf == 0 ||
                     ((dinf_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0
                     && (i <= 3 || (i >= 4 && i <= 6 && ((dinf_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) == (0x1 << 30) || (dinf_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) == (0x3 << 29))) ||
                     (i == 7 && ((dinf_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) == (0x1 << 29) || (dinf_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) == (0x5u << 29) ||
                     (dinf_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) == (0x1 << 30) || (dinf_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) == (0x3 << 29)))) ||
                     (i == 8 && ((dinf_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) == (0x3u << 30) && sev_fb != 0 ) )
                     )
                     )
                {
                    box_dat[j++] = new struct_cmbbox(dinf_cmd[i].di_md, dinf_cmd[i].md_str);
                }
            }

            make_cmb(ref cmb, box_dat);
        }

        /// <summary>
        /// Replaces the range with a range symmetric about zero whose half-width is the full span,
        /// capped at 15000. For example, min -200 and max 1370 give a span of 1570, so the result
        /// is -1570..1570. A span over 15000 gives -15000..15000.
        /// </summary>
        public void sr23_abs(ref int min, ref int max)
        {
            float diff = max - min;

            if (diff > 15000) { diff = 15000; }

            min = (short)(diff * (-1));

            max = (short)(diff);
        }

        #endregion

        #region SD24

        /// <summary>
        /// Works like SR23_Button, but every entry uses the plain overlap test, with no special
        /// index. The handler array again has to follow sd24_btn_info order.
        /// </summary>
        public void sd24_Button(int x, int y)
        {
            int x0 = x; int y0 = y;  

            UInt32 op_flg = m_machine_type[m_sel_index].m_op_flg;

            short i; short j = 0;

            for (i = 0; i < sd24_btn_info.Length; i++)
            {
                if (sd24_btn_info[i].op_inf == 0 || (sd24_btn_info[i].op_inf & op_flg) != 0 ) { j++; }
            }

            sd24_button = new Button[j];

            msg_func[] botton_msg = new msg_func[] { new msg_func(sd24_LCH_Click), new msg_func(sd24_AL1_Click), new msg_func(sd24_AL2_Click),  
                                                     new msg_func(sd24_AL3_Click), new msg_func(sd24_AL4_Click), new msg_func(sd24_DI_Click), 
                                                     new msg_func(sd24_MISC_Click), new msg_func(sd24_RANGE_Click), new msg_func(sd24_SQPM_Click), new msg_func(sd24_PW_Click),
                                                   };

            for (i = 0, j = 0; i < sd24_btn_info.Count(); i++)
            {
                if (sd24_btn_info[i].op_inf == 0 || (sd24_btn_info[i].op_inf & op_flg) != 0)
                {
                    sd24_button[j] = new Button();

                    sd24_button[j].Location = new Point(x, y);

                    sd24_button[j].Size = new Size(BUTTON_WIDTH, 23);

                    sd24_button[j].Text = sd24_btn_info[i].md_str;

                    sd24_button[j].Font = new Font("MS UI Gothic", int.Parse(Properties.Resources.BTN_FONT_SIZE));

                    sd24_button[j].TextAlign = ContentAlignment.MiddleCenter;

                    splitContainer2.Panel2.Controls.Add(sd24_button[j]);

                    if ((m_acc_lock & 1) == 1) { sd24_button[j].Enabled = false; }

                    sd24_button[j].Click += botton_msg[i].Invoke;

                    x += 101;

                    if (x > 1010) { x = x0; y = y0 + 28; }

                    j++;
                }
            }
        }

        private void sd24_LCH_Click(object sender, EventArgs e)
        {
            using (SD24_Latch form = new SD24_Latch(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sd24_AL1_Click(object sender, EventArgs e)
        {
            // The second argument selects which alarm the SD24_AL dialog edits: 0 to 3 for AL1 to
            // AL4.
            using (SD24_AL form = new SD24_AL(this,0)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sd24_AL2_Click(object sender, EventArgs e)
        {
            using (SD24_AL form = new SD24_AL(this,1)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sd24_AL3_Click(object sender, EventArgs e)
        {
            using (SD24_AL form = new SD24_AL(this,2)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sd24_AL4_Click(object sender, EventArgs e)
        {
            using (SD24_AL form = new SD24_AL(this,3)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sd24_DI_Click(object sender, EventArgs e)
        {
            using (SD24_DI form = new SD24_DI(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sd24_MISC_Click(object sender, EventArgs e)
        {
            using (SD24_Misc form = new SD24_Misc(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sd24_RANGE_Click(object sender, EventArgs e)
        {
            range_set_tbl[] range_set_dat = new range_set_tbl[2];

            // Only option bits 30 and 31 decide which pair is used. Neither bit selects the _c and
            // _f pair. Bit 30 alone puts the _v pair in both entries. Bit 31, with or without bit
            // 30, puts the _i pair in both entries.
            UInt32 op_flg = m_machine_type[m_sel_index].m_op_flg & (0x3u << 30);

            if (op_flg == 0)
            {
                range_set_dat[0].cmb = sd24_range_c;

                range_set_dat[0].mnmx = sd24_tbl_c;

                range_set_dat[1].cmb = sd24_range_f;

                range_set_dat[1].mnmx = sd24_tbl_f;
            }
            else if (op_flg == (0x01 << 30))
            {
                range_set_dat[0].cmb = sd24_range_v;

                range_set_dat[0].mnmx = sd24_tbl_v;

                range_set_dat[1].cmb = sd24_range_v;

                range_set_dat[1].mnmx = sd24_tbl_v;
            }
            else
            {
                range_set_dat[0].cmb = sd24_range_i;

                range_set_dat[0].mnmx = sd24_tbl_i;

                range_set_dat[1].cmb = sd24_range_i;

                range_set_dat[1].mnmx = sd24_tbl_i;
            }

            // Every case uses the SD16A_Range dialog, the same one FP33 uses when option bit 8 is
            // clear.
            using (SD16A_Range form = new SD16A_Range(this, range_set_dat)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }
        
        private void sd24_SQPM_Click(object sender, EventArgs e)
        {
            using (SD24_SqPm form = new SD24_SqPm(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        private void sd24_PW_Click(object sender, EventArgs e)
        {
            using (SD24_PW form = new SD24_PW(this)) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }

        #endregion
    }
}
