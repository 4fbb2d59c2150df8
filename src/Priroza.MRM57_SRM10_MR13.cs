/*
 * Holds one form's handlers and builders for three device families, all keyed to the machine
 * selected by m_sel_index and its option word m_op_flg. Each click handler first sets up what its
 * modal dialog needs: a table of range combos, a com_bit bit description, or just an integer. It
 * then shows the dialog and calls Para_Rang_Label once the dialog closes, and any exception is
 * swallowed. The button builders count the info-table entries allowed by the option flags, size
 * the button array from that count, and then create and wire those buttons in a wrapped grid. The
 * combo builders filter fixed tables with the same flags and hand the result to make_cmb.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;

namespace priroza
{
    public partial class Priroza : Form
    {
        #region MRM57

        /// <summary>
        /// Chooses the range combo and table for both entries from one option bit. When
        /// DIM_CEL_CRAS is clear, entry 0 takes the _c pair and entry 1 takes the _f pair. When it
        /// is set, both entries take the _v pair.
        /// </summary>
        private void mrm57_CASCADE_Click(object sender, EventArgs e)
        {
            // range_set_tbl is a struct, so the array elements exist already and their fields can
            // be assigned without new.
            range_set_tbl[] rng = new range_set_tbl[2];
            // Masking with a single flag gives either zero or that bit, so the test below only
            // asks whether the option is present.
            uint dwork = m_machine_type[m_sel_index].m_op_flg &
            (uint)Dim_Md.DIM_CEL_CRAS;
            if (dwork == 0)
            {
                rng[0].cmb = mrm57_range_c;
                rng[0].mnmx = mrm57_tbl_c;
                rng[1].cmb = mrm57_range_f;
                rng[1].mnmx = mrm57_tbl_f;
            }
            else
            {
                rng[0].cmb = mrm57_range_v;
                rng[0].mnmx = mrm57_tbl_v;
                rng[1].cmb = mrm57_range_v;
                rng[1].mnmx = mrm57_tbl_v;
            }
            // The using block disposes the dialog after ShowDialog returns. Para_Rang_Label runs
            // only if ShowDialog did not throw. The empty catch keeps an exception from the dialog
            // or the label refresh from leaving the click handler.
            using (MRM57_Cascade Cas = new MRM57_Cascade(this, rng))
            {
                try
                {
                    Cas.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds four range entries in two pairs, and each pair is decided by its own flag:
        /// DIM_CEL_PV1 sets entries 0–1 and DIM_CEL_PV2 sets entries 2–3. For example, with PV1 set
        /// and PV2 clear, entries 0 and 1 both get the _v pair, entry 2 gets _c and entry 3 gets
        /// _f.
        /// </summary>
        private void mrm57_SWOVER_Click(object sender, EventArgs e)
        {
            range_set_tbl[] rng = new range_set_tbl[4];
            uint dwork = m_machine_type[m_sel_index].m_op_flg &
            (uint)Dim_Md.DIM_CEL_PV1;
            if (dwork == 0)
            {
                rng[0].cmb = mrm57_range_c;
                rng[0].mnmx = mrm57_tbl_c;
                rng[1].cmb = mrm57_range_f;
                rng[1].mnmx = mrm57_tbl_f;
            }
            else
            {
                rng[0].cmb = mrm57_range_v;
                rng[0].mnmx = mrm57_tbl_v;
                rng[1].cmb = mrm57_range_v;
                rng[1].mnmx = mrm57_tbl_v;
            }
            // dwork is reused for the second flag, so the first result is no longer needed from
            // here on.
            dwork = m_machine_type[m_sel_index].m_op_flg &
                (uint)Dim_Md.DIM_CEL_PV2;
            if (dwork == 0)
            {
                rng[2].cmb = mrm57_range_c;
                rng[2].mnmx = mrm57_tbl_c;
                rng[3].cmb = mrm57_range_f;
                rng[3].mnmx = mrm57_tbl_f;
            }
            else
            {
                rng[2].cmb = mrm57_range_v;
                rng[2].mnmx = mrm57_tbl_v;
                rng[3].cmb = mrm57_range_v;
                rng[3].mnmx = mrm57_tbl_v;
            }
            using (MRM57_SwOver So = new MRM57_SwOver(this, rng))
            {
                try
                {
                    So.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Filters a fixed 19-entry list with codes 0–18 before building the combo. Entry 9 is
        /// dropped when DIM_JJ_VJ or DIM_VV is set. Entries 11–18 are dropped when DIM_PRO_1_4 is
        /// clear, or when all four DIM_PRO_nP bits are set together. Kept entries keep their own
        /// codes, so the combo codes can have gaps. For example, with DIM_JJ_VJ set and DIM_PRO_1_4
        /// clear, the result is codes 0–8 and 10, ten entries in all.
        /// </summary>
        public void make_MRM57ev_cmb(ref ComboBox cmb, int ed_flg = 0)
        {
            // Only di_md and md_str of each entry are read below, so the middle constructor
            // argument has no effect on this combo.
            dimd_tbl[] evcmb_tbl =
            {
                new dimd_tbl (0, 0, "NON"), new dimd_tbl (1, 0, "Hd"),
                new dimd_tbl (2, 0, "Ld"), new dimd_tbl (3, 0, "od"),
                new dimd_tbl (4, 0, "id"), new dimd_tbl (5, 0, "HA"),
                new dimd_tbl (6, 0, "LA"), new dimd_tbl (7, 0, "So"),
                new dimd_tbl (8, 0, "RUN"), new dimd_tbl (9, 0, "ROT1"),
                new dimd_tbl (10, 0, "COM"), new dimd_tbl (11, 0, "STEPS"),
                new dimd_tbl (12, 0, "PTNS"), new dimd_tbl (13, 0, "ENDS"),
                new dimd_tbl (14, 0, "Hold"), new dimd_tbl (15, 0, "PROG"),
                new dimd_tbl (16, 0, "U_SL"), new dimd_tbl (17, 0, "D_SL"),
                new dimd_tbl (18, 0, "GUA")
            };
            // work is sized for the case where every entry is kept. cmb_cnt is the next free slot,
            // so kept entries are packed at the front in table order.
            struct_cmbbox[] work = new struct_cmbbox[evcmb_tbl.Length];
            short cmb_cnt = 0;
            for (int c_l = 0; c_l < evcmb_tbl.Length; c_l++)
            {
                // Both tests match on the entry's position in evcmb_tbl, not on its code or text,
                // so inserting or reordering table entries changes which items they drop.
                if (c_l == 9 && (m_machine_type[m_sel_index].m_op_flg &
                    (uint)(Dim_Md.DIM_JJ_VJ | Dim_Md.DIM_VV)) != 0)
                {
                    /* no */
                }
                else if (c_l >= 11 && 
                c_l <= 18 &&((m_machine_type[m_sel_index].m_op_flg & 
                (uint)Dim_Md.DIM_PRO_1_4) == 0 ||
                (m_machine_type[m_sel_index].m_op_flg &
                (uint)(Dim_Md.DIM_PRO_1P|Dim_Md.DIM_PRO_2P|Dim_Md.DIM_PRO_3P|Dim_Md.DIM_PRO_4P)) ==
                (uint)(Dim_Md.DIM_PRO_1P | Dim_Md.DIM_PRO_2P | Dim_Md.DIM_PRO_3P | Dim_Md.DIM_PRO_4P)))
                {
                    /* no */
                }

                else
                {
                    work[cmb_cnt] = new struct_cmbbox (
                        evcmb_tbl[c_l].di_md, evcmb_tbl[c_l].md_str);
                    cmb_cnt++;
                }
            }
            // The filtered array goes to make_cmb, the same helper every combo builder in this
            // file ends with.
            make_cmb(ref cmb, work);
        }



        #endregion

        #region SRM10



        /// <summary>
        /// Makes two passes over srm10_btn_info with the same visibility test. An entry is shown
        /// when its op_inf is 0, or when op_inf shares at least one bit with the machine's option
        /// word. The first pass only counts, to size srm10_button. The second pass creates the
        /// buttons. The two tests must stay identical, or num will run past the array or leave
        /// empty slots.
        /// </summary>
        public void SRM10_Button(int x, int y)
        {
            int btn_x = x;
            int btn_y = y;
            // The option word is read once, so both passes test against the same value.
            uint md_type = m_machine_type[m_sel_index].m_op_flg;
            short num = 0;
            for (int d_c = 0; d_c < srm10_btn_info.Length; d_c++)
            {
                if (srm10_btn_info[d_c].op_inf == 0 || ((srm10_btn_info[d_c].op_inf &
                    md_type) != 0))
                {
                    num++;
                }
            }
            srm10_button = new Button[num];
            // Handlers are picked by position in srm10_btn_info, not by button number. This array
            // must therefore have one delegate per table entry, in the same order, including
            // entries that end up hidden.
            msg_func[] ev_func =
            {
                new msg_func (srm10_SV_Click),
                new msg_func (srm10_OUT_Click),
                new msg_func (srm10_AT_Click),
                new msg_func (srm10_STBY_Click),
                new msg_func (srm10_PID_Click),
                new msg_func (srm10_SVN_Click),
                new msg_func (srm10_EV_Click),
                new msg_func (srm10_DO_Click),
                new msg_func (srm10_MISC_Click),
                new msg_func (srm10_MISC2_Click),
                new msg_func (srm10_MISC3_Click),
                new msg_func (srm10_DI_Click),
                new msg_func (srm10_EXTSV_Click),
                new msg_func (srm10_REM_Click),
                new msg_func (srm10_REMSV_Click),
                new msg_func (srm10_ANA_Click),
                new msg_func (srm10_ACT_Click),
                new msg_func (srm10_LCH_Click),
                new msg_func (srm10_RAMP_Click),
                new msg_func (srm10_RANGE_Click)
            };
            // num is reset and now counts created buttons, which is the next free index in
            // srm10_button.
            num = 0; 
            // Count() is the LINQ extension on the array and gives the same value as the Length
            // used in the counting pass.
            for (int b_c = 0; b_c < srm10_btn_info.Count(); b_c++)
            {
                if (srm10_btn_info[b_c].op_inf == 0 || ((srm10_btn_info[b_c].op_inf &
                    md_type) != 0))
                {
                    srm10_button[num] = new System.Windows.Forms.Button();
                    srm10_button[num].Location = new Point(btn_x, btn_y);
                    srm10_button[num].Size = new Size(BUTTON_WIDTH, 23);
                    srm10_button[num].Text = srm10_btn_info[b_c].md_str;
                    // The font size comes from a resource string through int.Parse, so a
                    // non-numeric resource value throws FormatException here.
                    srm10_button[num].Font = new System.Drawing.Font(
                        "MS UI Gothic", int.Parse(
                        priroza.Properties.Resources.BTN_FONT_SIZE));
                    srm10_button[num].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // Buttons are added straight to splitContainer2.Panel2, at the positions
                    // worked out by the wrap logic.
                    splitContainer2.Panel2.Controls.Add(srm10_button[num]);
                    // When bit 0 of m_acc_lock is set, the button is created disabled but still
                    // gets its Click handler, so clearing the lock only needs Enabled to be set
                    // back.
                    if ((m_acc_lock & 1) == 1)
                    {
                        srm10_button[num].Enabled = false;
                    }
                    // ev_func is indexed with b_c, the table index, and not with num, so a hidden
                    // entry does not shift the handlers of the buttons after it.
                    srm10_button[num].Click += new System.EventHandler(ev_func[b_c]);
                    btn_x += (BUTTON_WIDTH + 1);
                    // Wrap rule: each button moves right by BUTTON_WIDTH + 1. Once btn_x passes
                    // BUTTON_WIDTH*10 + 10, the next button starts back at x, 28 pixels lower. For
                    // example, with BUTTON_WIDTH 80 and x 0, the limit is 810 and buttons step by
                    // 81, so the 11th button moves to the second row.
                    if (btn_x > (BUTTON_WIDTH * 10) + 10)
                    {
                        btn_x = x;
                        btn_y = y + 28;
                    }
                    num++;
                }
            }
        }

        /// <summary>
        /// This and the handlers like it pass only the form to their dialog, which reads whatever
        /// it needs through that reference.
        /// </summary>
        private void srm10_SV_Click(object sender, EventArgs e)
        {
            using (SRM10_SV Sv = new SRM10_SV(this))
            {
                try
                {
                    Sv.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        private void srm10_OUT_Click(object sender, EventArgs e)
        {
            using (SRM10_OutPut Out = new SRM10_OutPut(this))
            {
                try
                {
                    Out.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Describes one bit for ComMode: the value is read from SRM10_SET2 and written to K_AT,
        /// with mask 0x01 and ON/OFF labels. com_bit is a local struct declared without new, so
        /// every field must be assigned before it is passed. A field added to com_bit must also be
        /// set here and in the other handlers that fill one.
        /// </summary>
        private void srm10_AT_Click(object sender, EventArgs e)
        {
            com_bit srmcbit;
            srmcbit.com_adr = device_adr.SRM10_SET2;
            srmcbit.write_adr = device_adr.K_AT;
            srmcbit.data_bit = 0x01;
            srmcbit.title_name = priroza.Properties.Resources.MSG_AT;
            srmcbit.on_str = priroza.Properties.Resources.MSG_ON;
            srmcbit.off_str = priroza.Properties.Resources.MSG_OFF;
            srmcbit.com_cntl = true;
            // r_data starts at 0 and is passed in with the rest of the description.
            srmcbit.r_data = 0;

            using (ComMode cmode = new ComMode(this, srmcbit))
            {
                try
                {
                    cmode.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Same pattern as the AT handler, on the same com_adr, but with mask 0x04 and the write
        /// going to SRM10_SBY.
        /// </summary>
        private void srm10_STBY_Click(object sender, EventArgs e)
        {
            com_bit srmcbit;
            srmcbit.com_adr = device_adr.SRM10_SET2;
            srmcbit.write_adr = device_adr.SRM10_SBY;
            srmcbit.data_bit = 0x04;
            srmcbit.title_name = priroza.Properties.Resources.MSG_STBY;
            srmcbit.on_str = priroza.Properties.Resources.MSG_ON;
            srmcbit.off_str = priroza.Properties.Resources.MSG_OFF;
            srmcbit.com_cntl = true;
            srmcbit.r_data = 0;

            using (ComMode cmode = new ComMode(this, srmcbit))
            {
                try
                {
                    cmode.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        private void srm10_PID_Click(object sender, EventArgs e)
        {
            using (SRM10_PID Pid = new SRM10_PID(this))
            {
                try
                {
                    Pid.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the SR80_SVNO dialog class and passes only the form, like the other
        /// single-argument handlers.
        /// </summary>
        private void srm10_SVN_Click(object sender, EventArgs e)
        {
            using (SR80_SVNO Svn = new SR80_SVNO(this))
            {
                try
                {
                    Svn.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        private void srm10_EV_Click(object sender, EventArgs e)
        {
            using (SRM10_Event EveO = new SRM10_Event(this))
            {
                try
                {
                    EveO.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        private void srm10_DO_Click(object sender, EventArgs e)
        {
            using (SRM10_DO Ddo = new SRM10_DO(this))
            {
                try
                {
                    Ddo.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        private void srm10_MISC_Click(object sender, EventArgs e)
        {
            using (SRM10_Misc Misc = new SRM10_Misc(this))
            {
                try
                {
                    Misc.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        private void srm10_MISC2_Click(object sender, EventArgs e)
        {
            using (SRM10_Misc2 Misc2 = new SRM10_Misc2(this))
            {
                try
                {
                    Misc2.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        private void srm10_MISC3_Click(object sender, EventArgs e)
        {
            using (SRM10_Misc3 Misc3 = new SRM10_Misc3(this))
            {
                try
                {
                    Misc3.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        private void srm10_DI_Click(object sender, EventArgs e)
        {
            using (SRM10_DI Ddi = new SRM10_DI(this))
            {
                try
                {
                    Ddi.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        private void srm10_EXTSV_Click(object sender, EventArgs e)
        {
            using (SRM10_ExSV ExS = new SRM10_ExSV(this))
            {
                try
                {
                    ExS.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }
        /// <summary>
        /// Uses mask 0x08 on SRM10_SET2 and writes to K_SVMD. Its on and off labels are the REM and
        /// SV strings, not ON/OFF. Among the three com_bit handlers in this region, the masks 0x01,
        /// 0x04 and 0x08 select different bits.
        /// </summary>
        private void srm10_REMSV_Click(object sender, EventArgs e)
        {
            com_bit srmcbit;
            srmcbit.com_adr = device_adr.SRM10_SET2;
            srmcbit.write_adr = device_adr.K_SVMD;
            srmcbit.data_bit = 0x08;
            srmcbit.title_name = priroza.Properties.Resources.MSG_REM_SET;
            srmcbit.on_str = priroza.Properties.Resources.MSG_REM;
            srmcbit.off_str = priroza.Properties.Resources.MSG_SV;
            srmcbit.com_cntl = true;
            srmcbit.r_data = 0;

            using (ComMode cmode = new ComMode(this, srmcbit))
            {
                try
                {
                    cmode.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the FP33_AnalogOut dialog class for this button.
        /// </summary>
        private void srm10_ANA_Click(object sender, EventArgs e)
        {
            using (FP33_AnalogOut Analg = new FP33_AnalogOut(this))
            {
                try
                {
                    Analg.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        private void srm10_REM_Click(object sender, EventArgs e)
        {
            using (SRM10_REM RemSv = new SRM10_REM(this))
            {
                try
                {
                    RemSv.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        private void srm10_ACT_Click(object sender, EventArgs e)
        {
            using (SRM10_ACT Act = new SRM10_ACT(this))
            {
                try
                {
                    Act.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        private void srm10_LCH_Click(object sender, EventArgs e)
        {
            using (SRM10_Latch Lch = new SRM10_Latch(this))
            {
                try
                {
                    Lch.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        private void srm10_RAMP_Click(object sender, EventArgs e)
        {
            using (SRM10_Ramp Ramp = new SRM10_Ramp(this))
            {
                try
                {
                    Ramp.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Always uses the _c and _f pair; unlike the MRM57 handlers, no option flag chooses the
        /// tables here.
        /// </summary>
        private void srm10_RANGE_Click(object sender, EventArgs e)
        {
            range_set_tbl[] rng = new range_set_tbl[2];
            rng[0].cmb = srm10_range_c;
            rng[0].mnmx = srm10_tbl_c;
            rng[1].cmb = srm10_range_f;
            rng[1].mnmx = srm10_tbl_f;
            using (SRM10_Range Rang = new SRM10_Range(this, rng))
            {
                try
                {
                    Rang.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }


        /// <summary>
        /// Keeps an entry when its op_inf is 0, or when op_inf shares a bit with m_op_flg. Entries
        /// 9 and 10 need bit 0, and entries 12–14 need DAT_EKNLR_2. For example, with bit 0 clear
        /// and DAT_EKNLR_2 clear, the entries kept are codes 0–8, 11, 15 and 16, twelve in all.
        /// </summary>
        public void make_SRM10ev_cmb(ref ComboBox cmb)
        {
            anacmd_tbl[] evcmb_tbl =
            {
                new anacmd_tbl(0, 0, "Non"),
                new anacmd_tbl(1, 0, "Hd"),
                new anacmd_tbl(2, 0, "Ld"),
                new anacmd_tbl(3, 0, "od"),
                new anacmd_tbl(4, 0, "id"),
                new anacmd_tbl(5, 0, "HA"),
                new anacmd_tbl(6, 0, "LA"),
                new anacmd_tbl(7, 0, "1H"),
                new anacmd_tbl(8, 0, "1L"),
                new anacmd_tbl(9, 1, "2H"),
                new anacmd_tbl(10,1, "2L"),
                new anacmd_tbl(11, 0, "So"),
                new anacmd_tbl(12, (uint)Md.DAT_EKNLR_2,"PVSo"),
                new anacmd_tbl(13, (uint)Md.DAT_EKNLR_2,"RMSo"),
                new anacmd_tbl(14, (uint)Md.DAT_EKNLR_2,"REM"),
                new anacmd_tbl(15, 0,"At"),
                new anacmd_tbl(16, 0,"ExEc")
            };
            struct_cmbbox[] work = new struct_cmbbox[evcmb_tbl.Length];
            short cmb_cnt = 0;
            for (int c_l = 0; c_l < evcmb_tbl.Length; c_l++)
            {
                if (evcmb_tbl[c_l].op_inf == 0 || ((evcmb_tbl[c_l].op_inf &
                    m_machine_type[m_sel_index].m_op_flg) != 0))
                {
                    work[cmb_cnt] = new struct_cmbbox
                        (evcmb_tbl[c_l].di_md,evcmb_tbl[c_l].md_str);
                    cmb_cnt++;
                }
            }
            make_cmb(ref cmb, work);
        }

        /// <summary>
        /// A fixed list with no flag filtering: codes 0–3, where 0 is shown as "OFF".
        /// </summary>
        public void make_SRM10evwait_cmb(ref ComboBox cmb)
        {
            struct_cmbbox[] work =
            {
                new struct_cmbbox(0, "OFF"),
                new struct_cmbbox(1, "1"),
                new struct_cmbbox(2, "2"),
                new struct_cmbbox(3, "3"),
            };
            make_cmb(ref cmb, work);
        }

        /// <summary>
        /// Uses the same op_inf filter as the event combo. Only the last entry depends on a flag
        /// (bit 0), so with that bit clear the combo has four entries, codes 0–3.
        /// </summary>
        public void make_srm10ana_cmb(ref ComboBox cmb)
        {
            anacmd_tbl[] anacmb_tbl =
            {
                new anacmd_tbl(0, 0, "PV"),
                new anacmd_tbl(1, 0, "SV"),
                new anacmd_tbl(2, 0, "dEV"),
                new anacmd_tbl(3, 0, "OUT1"),
                new anacmd_tbl(4, 1, "OUT2")
            };
            struct_cmbbox[] work = new struct_cmbbox[anacmb_tbl.Length];
            short cmb_cnt = 0;
            for (int c_l = 0; c_l < anacmb_tbl.Length; c_l++)
            {
                if (anacmb_tbl[c_l].op_inf == 0 || ((anacmb_tbl[c_l].op_inf &
                    m_machine_type[m_sel_index].m_op_flg) != 0))
                {
                    work[cmb_cnt] = new struct_cmbbox
                        (anacmb_tbl[c_l].di_md,anacmb_tbl[c_l].md_str);
                    cmb_cnt++;
                }
            }
            make_cmb(ref cmb, work);
        }


        #endregion

        #region MR13


        /// <summary>
        /// Uses the same two-pass build as SRM10_Button, with an extra rule. Because &amp;&amp;
        /// binds tighter than ||, an entry with a nonzero op_inf also needs one of two things: its
        /// table index is neither 0 nor 13, or m_sub is 1. An entry with op_inf 0 is shown whatever
        /// its index. For example, entry 13 with a matching op_inf is hidden when m_sub is 0 and
        /// shown when m_sub is 1.
        /// </summary>
        public void MR13_Button(int x, int y)
        {
            int btn_x = x;
            int btn_y = y;
            // The option word is read once, so both passes test against the same value.
            uint md_type = m_machine_type[m_sel_index].m_op_flg;
            short num = 0;
            for (int d_c = 0; d_c < mr13_btn_info.Length; d_c++)
            {
                if (mr13_btn_info[d_c].op_inf == 0 || ((mr13_btn_info[d_c].op_inf &
                    md_type) != 0 &&( d_c != 0 && d_c != 13 || m_machine_type[m_sel_index].m_sub == 1)))
                {
                    num++;
                }
            }
            mr13_button = new Button[num];
            // Seventeen handlers, one per mr13_btn_info position. Index 0 opens the controller
            // dialog and index 13 the program dialog, which are the two positions that the m_sub
            // check covers.
            msg_func[] ev_func =
            {
                new msg_func (mr13_Contriller_Click),
                new msg_func (mr13_SV_Click),
                new msg_func (mr13_AT_Click),
                new msg_func (mr13_PID_Click),
                new msg_func (mr13_EV1_Click),
                new msg_func (mr13_EV2_Click),
                new msg_func (mr13_EV3_Click),
                new msg_func (mr13_MISC_Click),
                new msg_func (mr13_MISC2_Click),
                new msg_func (mr13_DI_Click),
                new msg_func (mr13_REM_Click),
                new msg_func (mr13_ACT_Click),
                new msg_func (mr13_RANGE_Click),
                new msg_func (mr13_PROG_Click),
                new msg_func (mr13_PRG_PID1_Click),
                new msg_func (mr13_PRG_PID2_Click),
                new msg_func (mr13_PRG_PID3_Click),
            };
            num = 0;
            for (int b_c = 0; b_c < mr13_btn_info.Count(); b_c++)
            {
                // This test must match the counting pass above exactly, including the m_sub
                // clause, or num will fall out of step with the array size.
                if (mr13_btn_info[b_c].op_inf == 0 || ((mr13_btn_info[b_c].op_inf &
                    md_type) != 0 && (b_c != 0 && b_c != 13 || m_machine_type[m_sel_index].m_sub == 1)))
                {
                    mr13_button[num] = new System.Windows.Forms.Button();
                    mr13_button[num].Location = new Point(btn_x, btn_y);
                    mr13_button[num].Size = new Size(BUTTON_WIDTH, 23);
                    mr13_button[num].Text = mr13_btn_info[b_c].md_str;
                    mr13_button[num].Font = new System.Drawing.Font("MS UI Gothic",
                        int.Parse(
                        priroza.Properties.Resources.BTN_FONT_SIZE));
                    mr13_button[num].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    splitContainer2.Panel2.Controls.Add(mr13_button[num]);
                    if ((m_acc_lock & 1) == 1)
                    {
                        mr13_button[num].Enabled = false;
                    }
                    // As in SRM10_Button, ev_func is indexed with the table position b_c, not with
                    // num.
                    mr13_button[num].Click += new System.EventHandler(ev_func[b_c]);
                    btn_x += (BUTTON_WIDTH + 1);
                    // Same two-row wrap as SRM10_Button: step BUTTON_WIDTH + 1, limit
                    // BUTTON_WIDTH*10 + 10, second row at y + 28.
                    if (btn_x > (BUTTON_WIDTH * 10) + 10)
                    {
                        btn_x = x;
                        btn_y = y + 28;
                    }
                    num++;
                }
            }
        }


        /// <summary>
        /// Opens the MR13_Controller dialog and passes only the form.
        /// </summary>
        private void mr13_Contriller_Click(object sender, EventArgs e)
        {
            using (MR13_Controller Controller = new MR13_Controller(this))
            {
                try
                {
                    Controller.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }



        /// <summary>
        /// Opens the SR90_SV dialog class for this button.
        /// </summary>
        private void mr13_SV_Click(object sender, EventArgs e)
        {
            using (SR90_SV Sv = new SR90_SV(this))
            {
                try
                {
                    Sv.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Reads from SR90_STAT1, not SRM10_SET2, while writing to the same K_AT address with mask
        /// 0x01 as the SRM10 AT handler.
        /// </summary>
        private void mr13_AT_Click(object sender, EventArgs e)
        {
            com_bit sr90_bit;
            sr90_bit.com_adr = device_adr.SR90_STAT1;
            sr90_bit.write_adr = device_adr.K_AT;
            sr90_bit.data_bit = 0x01;
            sr90_bit.title_name = priroza.Properties.Resources.MSG_AT;
            sr90_bit.on_str = priroza.Properties.Resources.MSG_ON;
            sr90_bit.off_str = priroza.Properties.Resources.MSG_OFF;
            sr90_bit.com_cntl = true;
            sr90_bit.r_data = 0;

            using (ComMode cmode = new ComMode(this, sr90_bit))
            {
                try
                {
                    cmode.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// MR13_PID receives 0 here, and the three PRG_PID handlers pass 1, 2 and 3 to the same
        /// dialog class.
        /// </summary>
        private void mr13_PID_Click(object sender, EventArgs e)
        {
            using (MR13_PID Pid = new MR13_PID(this,0))
            {
                try
                {
                    Pid.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns without opening anything when DAT_EV is clear. This check runs on the click and
        /// does not depend on the button filter in MR13_Button.
        /// </summary>
        private void mr13_EV1_Click(object sender, EventArgs e)
        {
            if ((m_machine_type[m_sel_index].m_op_flg & (uint)Md.DAT_EV) == 0)
                return;
            using (MR13_Event Ev = new MR13_Event(this, 0))
            {
                try
                {
                    Ev.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Same DAT_EV guard as EV1; passes 1 to MR13_Event.
        /// </summary>
        private void mr13_EV2_Click(object sender, EventArgs e)
        {
            if ((m_machine_type[m_sel_index].m_op_flg & (uint)Md.DAT_EV) == 0)
                return;
            using (MR13_Event Ev = new MR13_Event(this, 1))
            {
                try
                {
                    Ev.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Same DAT_EV guard; passes 2, the last of the three event indices.
        /// </summary>
        private void mr13_EV3_Click(object sender, EventArgs e)
        {
            if ((m_machine_type[m_sel_index].m_op_flg & (uint)Md.DAT_EV) == 0)
                return;
            using (MR13_Event Ev = new MR13_Event(this, 2))
            {
                try
                {
                    Ev.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens MR13_Misc with only the form reference.
        /// </summary>
        private void mr13_MISC_Click(object sender, EventArgs e)
        {
            using (MR13_Misc Misc = new MR13_Misc(this))
            {
                try
                {
                    Misc.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens MR13_Misc2 with only the form reference.
        /// </summary>
        private void mr13_MISC2_Click(object sender, EventArgs e)
        {
            using (MR13_Misc2 Misc2 = new MR13_Misc2(this))
            {
                try
                {
                    Misc2.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns silently when the DAT_DI option bit is clear, so the button does nothing on such
        /// a machine.
        /// </summary>
        private void mr13_DI_Click(object sender, EventArgs e)
        {
            if ((m_machine_type[m_sel_index].m_op_flg & (uint)Md.DAT_DI) == 0)
                return;
            using (MR13_DI Di = new MR13_DI(this))
            {
                try
                {
                    Di.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Needs DAT_RMELASV before it opens the SR80_REM dialog class.
        /// </summary>
        private void mr13_REM_Click(object sender, EventArgs e)
        {
            if ((m_machine_type[m_sel_index].m_op_flg & (uint)Md.DAT_RMELASV) == 0)
                return;
            using (SR80_REM REv = new SR80_REM(this))
            {
                try
                {
                    REv.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens MR13_ACT with only the form reference.
        /// </summary>
        private void mr13_ACT_Click(object sender, EventArgs e)
        {
            using (MR13_ACT Act = new MR13_ACT(this))
            {
                try
                {
                    Act.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }


        /// <summary>
        /// Passes one range_set_tbl struct, not an array, because SR80_Range takes a single entry.
        /// The local struct is usable once both fields are assigned.
        /// </summary>
        private void mr13_RANGE_Click(object sender, EventArgs e)
        {
            range_set_tbl rng;
            rng.cmb = mr13_range;
            rng.mnmx = mr13_tbl;
            using (SR80_Range Rang = new SR80_Range(this, rng))
            {
                try
                {
                    Rang.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens MR13_PROG, the handler behind table index 13, whose button also depends on m_sub
        /// in MR13_Button.
        /// </summary>
        private void mr13_PROG_Click(object sender, EventArgs e)
        {
            using (MR13_PROG Prog = new MR13_PROG(this))
            {
                try
                {
                    Prog.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Program PID set 1; the integer selects which set the shared MR13_PID dialog works on.
        /// </summary>
        private void mr13_PRG_PID1_Click(object sender, EventArgs e)
        {
            using (MR13_PID Pid = new MR13_PID(this,1))
            {
                try
                {
                    Pid.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }
        /// <summary>
        /// Program PID set 2, same dialog class.
        /// </summary>
        private void mr13_PRG_PID2_Click(object sender, EventArgs e)
        {
            using (MR13_PID Pid = new MR13_PID(this, 2))
            {
                try
                {
                    Pid.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }
        /// <summary>
        /// Program PID set 3, the highest index passed to MR13_PID in this file.
        /// </summary>
        private void mr13_PRG_PID3_Click(object sender, EventArgs e)
        {
            using (MR13_PID Pid = new MR13_PID(this, 3))
            {
                try
                {
                    Pid.ShowDialog();
                    Para_Rang_Label();
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds a fixed combo with codes 0–10, where 0 is shown as "OFF". The labels for 1–9 have
        /// a leading space so they are two characters wide, like "10".
        /// </summary>
        public void make_mr13ev_cmb(ref ComboBox cmb, int di_inx = 0)
        {
            struct_cmbbox[] work =
            {
                new struct_cmbbox(0, "OFF"),
                new struct_cmbbox(1, " 1"),
                new struct_cmbbox(2, " 2"),
                new struct_cmbbox(3, " 3"),
                new struct_cmbbox(4, " 4"),
                new struct_cmbbox(5, " 5"),
                new struct_cmbbox(6, " 6"),
                new struct_cmbbox(7, " 7"),
                new struct_cmbbox(8, " 8"),
                new struct_cmbbox(9, " 9"),
                new struct_cmbbox(10, "10"),
            };
            make_cmb(ref cmb, work);
        }

        #endregion

        /// <summary>
        /// Only sets timer_Graph.Enabled to true; whatever the timer drives starts from its next
        /// tick.
        /// </summary>
        public void start_graph_write()
        {
            timer_Graph.Enabled = true;
        }

    }



}
