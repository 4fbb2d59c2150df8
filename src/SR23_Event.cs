/*
 * Reading collects device words into fields and the inherited ev_* arrays. The Load handler lays
 * out one column per block from them, and md_change resets a column when the user picks a new
 * mode. btn_ok_Click copies every column back into ev_* before ComExec(1, true). sc_l/sc_h,
 * io_mode and m_op_flg are inherited, and the mask and range helpers use them.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using priroza.Properties;

namespace priroza
{
    /// <summary>
    /// Event settings EV1..EV3: blocks of eight words from 1280 (SR23_Default.w_ev), in the layout
    /// SR23_DO2 reads and writes for DO6..13 from 1344: +0 mode word (CH in the high byte,
    /// mode in the low byte), +1 level, +2 differential, +3 wait, +4 delay, +5 output action,
    /// +6 standby. Reading and writing go as in SR23_DO2 (PV scale and PV mode, the unsigned ranges
    /// 59/60, no writes while 260 bit 0 is on, only the mode word for another CH), with SR23_Form's
    /// lists, ranges and masks. SR23_DO1 is the same for DO1..DO5 from 1304.
    /// </summary>
    public class SR23_Event : SR23_Form
    {
        private short top;              // first block
        private string[] names;         // one caption per block
        private bool do_flg;            // DO list (passed to make_SR23evdo_cmb as SR23_DO2 does)
        private bool exe_flg;           // running (260 bit 0): nothing is written
        private bool ev_exe;            // the level cannot be changed (SR23_DO2: 260 bit 2 off)
        /// <summary>
        /// range holds the word at 273; pv_m is the PV mode and is left unchanged when it is not
        /// read; sfb is the word at 1617, read only with option bit 0x4000.
        /// </summary>
        private short range, pv_m, sfb;
        private ComboBox[] c_ch, c_md, c_wt, c_dl, c_act, c_sby;
        private TextBox[] t_lvl, t_df;
        private GroupBox[] grp;

        public SR23_Event(Priroza fm)
            : this(fm, 1280, false, Resources.MSG_EV_SET, Resources.MSG_EV1, Resources.MSG_EV2, Resources.MSG_EV3)
        {
        }

        /// <summary>
        /// The number of captions in nm sets the number of blocks.
        /// </summary>
        protected SR23_Event(Priroza fm, short top_adr, bool do_list, string title, params string[] nm)
            : base(fm)
        {
            top = top_adr;
            do_flg = do_list;
            names = nm;
            Text = title;
            Load += SR23_Event_Load;
        }

        public override void Reading()
        {
            short[] wk = new short[10];
            m_infomation mi = parent_form.m_machine_type[parent_form.m_sel_index];
            // Top three option bits; only 0x80000000 and 0xA0000000 read a PV mode.
            uint op_type = mi.m_op_flg & 0xE0000000u;
            bool uns;

            if (Read_data(95, ref wk[0], 0, true) != 0) return;
            // Kept as the option word; its bit 0x4000 later decides whether 1617 is read.
            m_op_flg = (ushort)wk[0];
            if (Read_data(96, ref io_mode, 0, true) != 0) return;
            if (Read_data(273, ref range, 0, true) != 0) return;
            // PV mode: on SR23 with 260 bit 2, 2457 is set to 1 around the read of 1806
            if (op_type == 0x80000000u || op_type == 0xA0000000u)
            {
                if (mi.m_type_name == "SR23")
                {
                    if (Read_data(260, ref wk[0], 0, true) != 0) return;
                    // With bit 2 off the level is locked and no PV mode is read; with it on, 2457
                    // is set, 1806 is read and 2457 is cleared, and any failure ends Reading.
                    if ((wk[0] & 4) == 0) ev_exe = true;
                    else if (Write_data(2457, 1, true) != 0 || Read_data(1806, ref pv_m, 0, false) != 0 || Write_data(2457, 0, true) != 0) return;
                }
                else if (Read_data(270, ref pv_m, 0, false) != 0) return;
            }
            // PV scale (1800 when 276 cannot be read)
            if (Read_data(276, ref wk[0], 1, false) != 0 && Read_data(1800, ref wk[0], 1, true) != 0) return;
            sc_l = wk[0];
            sc_h = wk[1];
            // For ranges 59 and 60 outside PV mode 3 the scale is taken as unsigned 16-bit: a word
            // read as -1 becomes 65535.
            uns = (range == 59 || range == 60) && pv_m != 3;
            if (uns)
            {
                sc_l &= 0xffff;
                sc_h &= 0xffff;
            }
            // PV mode 3 replaces the scale: ±25000 for ranges 59/60, otherwise sr23_abs adjusts
            // it.
            if (pv_m == 3)
            {
                if (range == 59 || range == 60) { sc_l = -25000; sc_h = 25000; }
                else parent_form.sr23_abs(ref sc_l, ref sc_h);
            }
            for (int i = 0; i < names.Length; i++)
            {
                // Block i takes seven words from top + 8i; e.g. with top 1304, block 2 reads
                // 1320..1326.
                if (Read_data((short)(top + 8 * i), ref wk[0], 6, true) != 0) return;
                // A mode word 0x0105 gives CH index 1 and mode 5.
                ev_ch[i] = (short)(wk[0] >> 8);
                ev_md[i] = (short)(wk[0] & 0xff);
                // Levels of modes 5..8 follow the unsigned scale, so their word is read as
                // 0..65535.
                ev_lvl[i] = (uns && ev_md[i] >= 5 && ev_md[i] <= 8) ? wk[1] & 0xffff : wk[1];
                ev_df[i] = wk[2];
                ev_wt[i] = wk[3];
                ev_dely[i] = wk[4];
                ev_act[i] = wk[5];
                ev_stby[i] = wk[6];
            }
            // servo feedback
            if ((m_op_flg & 0x4000) != 0 && Read_data(1617, ref sfb, 0, true) != 0) return;
            if (Read_data(260, ref wk[0], 0, true) != 0) return;
            // Bit 0 of 260 marks running; Load then disables every column and Writing returns at
            // once.
            exe_flg = (wk[0] & 1) != 0;
        }

        public override void Writing()
        {
            if (exe_flg) return;
            for (int i = 0; i < names.Length; i++)
            {
                short adr = (short)(top + 8 * i);

                // The mode word is sent for every block, with CH in the high byte.
                if (Write_data(adr, (short)((ev_ch[i] << 8) | ev_md[i]), true) != 0) return;
                // E.g. with m_sub 1, blocks at CH index 0 write all their words, and blocks at CH
                // index 1 stop after the mode word.
                if (ev_ch[i] + 1 != parent_form.m_machine_type[parent_form.m_sel_index].m_sub) continue;
                // A 100 ms pause separates the mode word from the words that follow.
                Thread.Sleep(100);
                // The level is skipped when ev_exe is set, which keeps the device value.
                if (!ev_exe && Write_data((short)(adr + 1), (short)ev_lvl[i], true) != 0) return;
                // A differential of zero or less is not written.
                if (ev_df[i] > 0 && Write_data((short)(adr + 2), ev_df[i], true) != 0) return;
                if (Write_data((short)(adr + 3), ev_wt[i], true) != 0) return;
                if (Write_data((short)(adr + 4), ev_dely[i], true) != 0) return;
                if (Write_data((short)(adr + 5), ev_act[i], true) != 0) return;
                if (Write_data((short)(adr + 6), ev_stby[i], true) != 0) return;
            }
        }

        private void SR23_Event_Load(object sender, EventArgs e)
        {
            int n = names.Length;
            string[] rows = { "MODE", Resources.MSG_LEVEL, "DIFF", "WAIT", "DELAY", "ACT", "STBY" };

            // Runs first: the controls below take their values from the fields and arrays that
            // Reading fills.
            ComExec(0, true);
            c_ch = new ComboBox[n]; c_md = new ComboBox[n]; c_wt = new ComboBox[n]; c_dl = new ComboBox[n];
            c_act = new ComboBox[n]; c_sby = new ComboBox[n]; t_lvl = new TextBox[n]; t_df = new TextBox[n]; grp = new GroupBox[n];
            put(this, new Label() { Text = "CH", AutoSize = true }, 12, 16);
            for (int r = 0; r < rows.Length; r++) put(this, new Label() { Text = rows[r], AutoSize = true }, 12, 60 + r * 28);
            for (int i = 0; i < n; i++)
            {
                // k is a per-column copy for the handlers below, since i is one variable shared by
                // the whole loop; x steps 110 px per block, e.g. block 2 sits at 310.
                int k = i, x = 90 + i * 110;
                short dp = 99;

                c_ch[i] = put(this, new ComboBox(), x, 12, "CH1", "CH2");
                // The CH selector is shown only when the io mode is IOMD_2IN1OUTD or higher.
                c_ch[i].Visible = io_mode >= parent_form.IOMD_2IN1OUTD;
                grp[i] = put(this, new GroupBox() { Text = names[i], Height = 224 }, x - 4, 38);
                grp[i].Width = 108;
                c_md[i] = put(grp[i], new ComboBox() { Name = "cmb_domd" + i, DropDownStyle = ComboBoxStyle.DropDownList }, 4, 18);
                t_lvl[i] = put(grp[i], new TextBox(), 4, 46);
                t_df[i] = put(grp[i], new TextBox(), 4, 74);
                c_wt[i] = put(grp[i], new ComboBox(), 4, 102, "0", "1", "2", "3");
                c_dl[i] = put(grp[i], new ComboBox(), 4, 130);
                c_dl[i].Items.Add("OFF");
                c_act[i] = put(grp[i], new ComboBox() { Name = "cmb_act" + i }, 4, 158, "Direct", "Reverse");
                c_sby[i] = put(grp[i], new ComboBox(), 4, 186, "OFF", "ON");
                // The mode list is filled before it is selected by value below.
                make_SR23evdo_cmb(ref c_md[i], do_flg, sfb);

                c_ch[i].SelectedIndex = ev_ch[i];
                c_md[i].SelectedValue = ev_md[i];
                // Only dp is wanted here: the level's decimal point depends on the mode.
                lvl_data_get(ev_md[i], ref dp);
                t_lvl[i].Text = parent_form.text_32bit_change(ev_lvl[i], dp);
                t_df[i].Text = parent_form.text_change(ev_df[i], 99);
                c_wt[i].SelectedIndex = ev_wt[i];
                // Zero selects OFF; any other delay is shown as text.
                if (ev_dely[i] == 0) c_dl[i].SelectedIndex = 0;
                else c_dl[i].Text = parent_form.text_change(ev_dely[i], 0);
                c_act[i].SelectedIndex = ev_act[i];
                c_sby[i].SelectedIndex = ev_stby[i];

                c_ch[i].SelectedIndexChanged += delegate { ev_ch[k] = (short)c_ch[k].SelectedIndex; event_mask(k, grp[k]); };
                // SelectionChangeCommitted fires only on a user choice, so setting SelectedValue
                // above does not reset the level and differential.
                c_md[i].SelectionChangeCommitted += delegate { md_change(k); };
                ev_boxes(i, names[i], c_md[i], t_lvl[i], t_df[i], c_dl[i]);
                event_mask(i, grp[i]);
                // as in SR23_DO2, these come after the mask
                if (ev_exe) c_md[i].Enabled = t_lvl[i].Enabled = false;
                // While running, the CH selector and the whole group are disabled; Writing skips
                // all writes too.
                if (exe_flg) c_ch[i].Enabled = grp[i].Enabled = false;
            }
            add_ok_cancel(btn_ok_Click);
            ((Button)AcceptButton).Top = ((Button)CancelButton).Top = 274;
            // Width grows 110 px per block with a 296 minimum: three EV blocks give 430, five DO
            // blocks give 650.
            ClientSize = new Size(Math.Max(296, 100 + n * 110), 308);
        }

        // A new mode gets the level's default and the differential 20 (1 for modes 20/21), as SR23_DO2.
        private void md_change(int k)
        {
            short dp = 99;

            ev_md[k] = (short)c_md[k].SelectedValue;
            // lvl_data_get both returns the default level and sets dp for the new mode.
            t_lvl[k].Text = parent_form.text_32bit_change(lvl_data_get(ev_md[k], ref dp), dp);
            t_df[k].Text = (ev_md[k] == 20 || ev_md[k] == 21) ? parent_form.text_change(1, 0) : parent_form.text_change(20, 99);
            event_mask(k, grp[k]);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < names.Length; i++)
            {
                short dp = 99;

                // Every column is read back, including disabled ones; Writing then decides what
                // goes out.
                ev_md[i] = (short)c_md[i].SelectedValue;
                lvl_data_get(ev_md[i], ref dp);
                ev_lvl[i] = parent_form.vol_change(t_lvl[i].Text, dp);
                ev_df[i] = (short)parent_form.vol_change(t_df[i].Text, 99);
                ev_wt[i] = (short)c_wt[i].SelectedIndex;
                // The delay comes from the editable box through cmb_Leave with the bounds 0 and
                // 9999.
                ev_dely[i] = cmb_Leave(ref c_dl[i], 0, 9999, 0);
                ev_act[i] = (short)c_act[i].SelectedIndex;
                ev_stby[i] = (short)c_sby[i].SelectedIndex;
            }
            ComExec(1, true);
        }
    }
}
