/*
 * Edits eight digital-output event settings (channel, mode, level, a second value, wait, delay and
 * action) and moves them between the controls and the RAM addresses held in the fields, using the
 * shared ev_* arrays as the go-between. Reading fetches the option flags, I/O mode, scaling, SV
 * and, for each enabled event, a packed channel/mode word plus its settings; Writing sends them
 * back. Load fills the combo lists, copies the arrays into the controls, then enables or disables
 * groups by option bits, mode and two run-state flags. OK copies the controls back into the arrays
 * before calling ComExec(1, true). Events 0 to 3 (controls numbered 6 to 9) depend on the OP_DIO
 * bits; events 4 to 7 (controls 10 to 13) depend on OP_DO.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP23_DO2 : SR23_Form
    {
        #region メンバ変数

        /// <summary>
        /// Public index that Reading and Writing both use as their loop counter. After a full loop
        /// it holds DO_COUNT (8), which is past the end of every per-event array.
        /// </summary>
        public Int16 ev_inx;     // ＥＶＮＴ番号

        // RAMアドレス
        private Int16[] mod_adr = new Int16[] { 1344, 1352, 1360, 1368, 1376, 1384, 1392, 1400 };
        /// <summary>
        /// Each entry is read on its own after the block read at the matching mod_adr entry, and
        /// its value replaces the level taken from that block. The entries are consecutive, one per
        /// event, in the same order as ev_*.
        /// </summary>
        private Int16[] lvl_adr = new Int16[] { 2104, 2105, 2106, 2107, 2108, 2109, 2110, 2111 };
        /// <summary>
        /// Each entry here and in sty_adr, del_adr and act_adr is the matching mod_adr entry plus
        /// 2, 3, 4 and 5. Writing sends each setting to its own address, so all five arrays must
        /// keep the same event order and length.
        /// </summary>
        private Int16[] def_adr = new Int16[] { 1346, 1354, 1362, 1370, 1378, 1386, 1394, 1402 };
        private Int16[] sty_adr = new Int16[] { 1347, 1355, 1363, 1371, 1379, 1387, 1395, 1403 };
        private Int16[] del_adr = new Int16[] { 1348, 1356, 1364, 1372, 1380, 1388, 1396, 1404 };
        private Int16[] act_adr = new Int16[] { 1349, 1357, 1365, 1373, 1381, 1389, 1397, 1405 };

        // Ｄ／Ｏ数
        private readonly Int16 DO_COUNT = 8;

        /// <summary>
        /// Reading sets this when bit 0 of the word at 260 is 1. While it is true, Writing sends
        /// nothing and Load disables every channel combo and event group. Nothing in this class
        /// clears it.
        /// </summary>
        private bool exe_flg;       // オートチューニングフラグ
        /// <summary>
        /// Reading sets this only on the FP23 path, when bit 0 of the word at 288 is 1. It makes
        /// Writing skip the level write and makes Load disable the mode combos and level boxes.
        /// </summary>
        private bool ev_exe;

        /// <summary>
        /// Load copies this from the selected machine entry. Reading compares it with "FP23" to
        /// choose how pv_m is read.
        /// </summary>
        private String type;        // 型名称
        /// <summary>
        /// Holds the top three bits of the selected machine's option flags (mask 0xe0000000) and is
        /// set in Load. Reading loads pv_m only when this equals 0x80000000 or 0xA0000000.
        /// </summary>
        private UInt32 op_type;     // オプションタイプ

        /// <summary>
        /// Stays 0 unless Reading loads it. A value of 3 makes Reading pass sc_l and sc_h through
        /// parent_form.sr23_abs.
        /// </summary>
        private Int16 pv_m;         // PV（mode）

        /// <summary>
        /// Read only when bit 0x4000 of m_op_flg is set, so otherwise it stays 0. Load passes
        /// whatever it holds at that point to make_FP23evdo_cmb for all eight mode combos.
        /// </summary>
        private Int16 sfb;          // 偏差バイアス

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Builds the controls without giving the base a Priroza. Load and the handlers below call
        /// parent_form throughout.
        /// </summary>
        public FP23_DO2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the owning Priroza form to the SR23_Form base, then builds the controls.
        /// </summary>
        public FP23_DO2(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        #endregion

        #region オーバーライド メソッド

        /// <summary>
        /// ReadingをBaseの継承し、オーバーライドした
        /// </summary>
        public override void Reading()
        {
            // Scratch buffer. The largest read uses indices 0 to 6 of its 10 slots. Every
            // Read_data and Write_data call below is checked, and any nonzero result ends Reading
            // at once. Fields not yet reached keep their previous values.
            Int16[] wk = new Int16[10];

            // オプションフラグ取得
            if (Read_data(95, ref wk[0], 0, true, false, false, 1) != 0) { return; }
            // The flags are kept unsigned so the bit tests here, in Writing and in Load see all 16
            // bits. For example, a raw Int16 of -16384 (0xC000) becomes 49152, which has bit
            // 0x4000 set.
            m_op_flg = (UInt16)wk[0];

            // 入出力モード取得
            if (Read_data(96, ref io_mode, 0, true, false, false, 1) != 0) { return; }

            // スケーリング情報読込み
            if (Read_data(276, ref wk[0], 1, false, false, false, 1) != 0)
            {
                // If the read at 276 fails, the same two words are read from 1800, and Reading
                // stops only if that also fails. wk[0] and wk[1] then become the low and high
                // scale.
                if (Read_data(1800, ref wk[0], 1, true, false, false, 1) != 0) { return; }
            }
            sc_l = wk[0];
            sc_h = wk[1];

            // PV（mode）読込み
            if (op_type == 0x80000000 || op_type == 0xA0000000)
            {
                // Reached only when op_type is one of the two accepted masks. FP23 reads a flag
                // word first; other types read pv_m directly from 270.
                if (type == "FP23")
                {
                    if (Read_data(288, ref wk[0], 0, true, false, false, 1) != 0) { return; }
                    // If bit 0 is clear, the code writes 1 to 2457, reads pv_m from 1806, then
                    // writes 0 back. The 0 is written only after a successful read, because a
                    // failed read returns first. If the bit is set, pv_m is not read and ev_exe is
                    // raised instead.
                    if ((wk[0] & 1) == 0)
                    {
                        if (Write_data(2457, 1, true, false, false, 1) != 0) { return; }
                        if (Read_data(1806, ref pv_m, 0, false, false, false, 1) != 0) { return; }
                        if (Write_data(2457, 0, true, false, false, 1) != 0) { return; }
                    }
                    else { ev_exe = true; }
                }
                else
                {
                    if (Read_data(270, ref pv_m, 0, false, false, false, 1) != 0) { return; }
                }
            }
            // Runs whenever pv_m is 3. Because pv_m is a field, this includes a value left over
            // from an earlier Reading when the branch above was skipped.
            if (pv_m == 3) { parent_form.sr23_abs(ref sc_l, ref sc_h); }

            // SV値読込み
            if (Read_data(778, ref wk[0], 1, true, false, false, 1) != 0) { return; }
            // sv_l and sv_h come from one read at 778 into wk[0] and wk[1].
            sv_l = wk[0];
            sv_h = wk[1];

            // Ｄ／Ｏイベント読込み
            for (ev_inx = 0; ev_inx < DO_COUNT; ev_inx++)
            {
                // Events 0 to 3 need every OP_DIO bit and events 4 to 7 need every OP_DO bit. A
                // skipped event keeps the ev_* values it already had. Writing uses the same
                // filter, so it only sends events that were read.
                if (ev_inx < 4 && (m_op_flg & (OP_DIO)) != (OP_DIO)) { continue; }
                if (ev_inx >= 4 && (m_op_flg & (OP_DO)) != (OP_DO)) { continue; }

                // One block read starts at the event's mod_adr. The high byte of the first word is
                // the channel and the low byte is the mode, so 0x0105 (261) gives channel 1, mode
                // 5. The next words fill level, second value, wait, delay, action and ev_stby in
                // that order.
                if (Read_data(mod_adr[ev_inx], ref wk[0], 6, true, false, false, 1) != 0) { return; }
                ev_ch[ev_inx] = (Int16)(wk[0] >> 8);
                ev_md[ev_inx] = (Int16)(wk[0] & 0xff);
                ev_lvl[ev_inx] = wk[1];
                ev_df[ev_inx] = wk[2];
                ev_wt[ev_inx] = wk[3];
                ev_dely[ev_inx] = wk[4];
                ev_act[ev_inx] = wk[5];
                ev_stby[ev_inx] = wk[6];

                // The level from its own lvl_adr address overwrites the wk[1] value just stored
                // from the block.
                if (Read_data(lvl_adr[ev_inx], ref wk[0], 0, true, false, false, 1) != 0) { return; }
                ev_lvl[ev_inx] = wk[0];
            }

            // 偏差バイアス取得
            if ((m_op_flg & 0x4000) != 0)
            {
                // Read only when option bit 0x4000 is set.
                if (Read_data(1617, ref sfb, 0, true, false, false, 1) != 0) { return; }
            }

            // オートチューニング状態読込み
            if (Read_data(260, ref wk[0], 0, true, false, false, 1) != 0) { return; }
            // This only ever sets the flag. A clear bit leaves an earlier true value in place.
            if ((wk[0] & 1) != 0) { exe_flg = true; }
        }

        /// <summary>
        /// WritingをBaseの継承し、オーバーライドした
        /// </summary>
        public override void Writing()
        {
            // Sends the ev_* arrays back for the same events Reading loaded. While exe_flg is set
            // nothing is written. Any nonzero Write_data result stops Writing, so later events and
            // later settings of the current event are not sent.
            Int16 wk = 0;

            // オートチューニング中は書込みは不要
            if (!exe_flg)
            {
                for (ev_inx = 0; ev_inx < DO_COUNT; ev_inx++)
                {
                    if (ev_inx < 4 && (m_op_flg & (OP_DIO)) != (OP_DIO)) { continue; }
                    if (ev_inx >= 4 && (m_op_flg & (OP_DO)) != (OP_DO)) { continue; }

                    // Packs the channel into the high byte and the mode into the low byte, the
                    // reverse of Reading: channel 1 and mode 5 give (1 << 8) | 5 = 261. The mode
                    // must fit in 8 bits to keep the channel byte intact, because ev_md is not
                    // masked.
                    wk = (Int16)((ev_ch[ev_inx] << 8) | ev_md[ev_inx]);
                    if (Write_data(mod_adr[ev_inx], wk, true, false, false, 1) != 0) { return; }

                    // The remaining settings are written only for events whose channel plus 1
                    // equals the selected machine's m_sub. For example, with m_sub 2 only events
                    // on channel 1 get them; the others receive just the channel/mode word.
                    if (ev_ch[ev_inx] + 1 == parent_form.m_machine_type[parent_form.m_sel_index].m_sub)
                    {
                        // Blocks the calling thread for 100 ms, once per matching event, between
                        // the mode word and the detail writes.
                        Thread.Sleep(100);
                        if (!ev_exe)
                        {
                            // The level is skipped while ev_exe is set. This matches Load, which
                            // disables the level boxes in that state.
                            if (Write_data(lvl_adr[ev_inx], (Int16)ev_lvl[ev_inx], true, false, false, 1) != 0) { return; }
                        }
                        // The second value is sent only when it is positive; 0 or a negative value
                        // leaves the stored value untouched.
                        if (ev_df[ev_inx] > 0)
                        {
                            if (Write_data(def_adr[ev_inx], ev_df[ev_inx], true, false, false, 1) != 0) { return; }
                        }
                        // Wait, delay and action are always written for a matching event, in that
                        // order.
                        if (Write_data(sty_adr[ev_inx], ev_wt[ev_inx], true, false, false, 1) != 0) { return; }
                        if (Write_data(del_adr[ev_inx], ev_dely[ev_inx], true, false, false, 1) != 0) { return; }
                        if (Write_data(act_adr[ev_inx], ev_act[ev_inx], true, false, false, 1) != 0) { return; }
                    }
                }
            }
        }

        #endregion

        #region イベント処理

        // ロード時
        private void FP23_DO2_Load(object sender, EventArgs e)
        {
            // type and op_type are set before ComExec(0, true). Reading branches on both, so it
            // sees these values only if it runs after these lines.
            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
            op_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xe0000000;

            // Runs before any control is filled. The combos below show whatever ev_*, io_mode,
            // m_op_flg, sfb, exe_flg and ev_exe hold when it returns.
            ComExec(0, true);

            // モードコンボボックスの生成
            make_FP23evdo_cmb(ref cmb_domd6, true, sfb);
            make_FP23evdo_cmb(ref cmb_domd7, true, sfb);
            make_FP23evdo_cmb(ref cmb_domd8, true, sfb);
            make_FP23evdo_cmb(ref cmb_domd9, true, sfb);
            make_FP23evdo_cmb(ref cmb_domd10, true, sfb);
            make_FP23evdo_cmb(ref cmb_domd11, true, sfb);
            make_FP23evdo_cmb(ref cmb_domd12, true, sfb);
            make_FP23evdo_cmb(ref cmb_domd13, true, sfb);

            // 待ち時間のコンボボックスの生成
            for (int i = 0; i < 4; i++)
            {
                // The wait items are "0" to "3", so a wait value equals its SelectedIndex. An
                // ev_wt outside 0 to 3 makes the SelectedIndex assignment further down throw
                // ArgumentOutOfRangeException.
                cmb_wait6.Items.Add(i.ToString());
                cmb_wait7.Items.Add(i.ToString());
                cmb_wait8.Items.Add(i.ToString());
                cmb_wait9.Items.Add(i.ToString());
                cmb_wait10.Items.Add(i.ToString());
                cmb_wait11.Items.Add(i.ToString());
                cmb_wait12.Items.Add(i.ToString());
                cmb_wait13.Items.Add(i.ToString());
            }

            // CHコンボボックスの初期化
            cmb_ch6.SelectedIndex = ev_ch[0];
            // Each channel combo has two items from resources, so ev_ch must be 0 or 1 here. These
            // assignments also raise SelectedIndexChanged, whose handlers write ev_ch back and run
            // event_fp_mask before any mode is selected.
            cmb_ch7.SelectedIndex = ev_ch[1];
            cmb_ch8.SelectedIndex = ev_ch[2];
            cmb_ch9.SelectedIndex = ev_ch[3];
            cmb_ch10.SelectedIndex = ev_ch[4];
            cmb_ch11.SelectedIndex = ev_ch[5];
            cmb_ch12.SelectedIndex = ev_ch[6];
            cmb_ch13.SelectedIndex = ev_ch[7];

            // 入出力モード確認
            if (io_mode < parent_form.IOMD_2IN1OUTD)
            {
                // Below IOMD_2IN1OUTD the channel combos and labels are hidden. Their values in
                // ev_ch are still packed and sent by Writing.
                cmb_ch6.Hide();
                cmb_ch7.Hide();
                cmb_ch8.Hide();
                cmb_ch9.Hide();
                cmb_ch10.Hide();
                cmb_ch11.Hide();
                cmb_ch12.Hide();
                cmb_ch13.Hide();

                lbl_ch6.Hide();
                lbl_ch7.Hide();
                lbl_ch8.Hide();
                lbl_ch9.Hide();
                lbl_ch10.Hide();
                lbl_ch11.Hide();
                lbl_ch12.Hide();
                lbl_ch13.Hide();
            }

            // モードコンボボックスの初期化
            cmb_domd6.SelectedValue = ev_md[0];
            // SelectedValue picks the entry whose value equals the stored mode. This does not
            // raise SelectionChangeCommitted, which is why the change methods are called
            // explicitly further down.
            cmb_domd7.SelectedValue = ev_md[1];
            cmb_domd8.SelectedValue = ev_md[2];
            cmb_domd9.SelectedValue = ev_md[3];
            cmb_domd10.SelectedValue = ev_md[4];
            cmb_domd11.SelectedValue = ev_md[5];
            cmb_domd12.SelectedValue = ev_md[6];
            cmb_domd13.SelectedValue = ev_md[7];

            // 値表示部の初期化
            Int16 dp = 99;
            // dp is reset to 99 before each lvl_fp_data_get because it is passed by ref and may be
            // changed. The resulting dp is the decimal setting used to format that event's level,
            // and btn_ok_Click parses it back the same way.
            lvl_fp_data_get(ev_md[0], ref dp);
            txt_dolvl6.Text = parent_form.text_32bit_change(ev_lvl[0], dp);
            dp = 99;
            lvl_fp_data_get(ev_md[1], ref dp);
            txt_dolvl7.Text = parent_form.text_32bit_change(ev_lvl[1], dp);
            dp = 99;
            lvl_fp_data_get(ev_md[2], ref dp);
            txt_dolvl8.Text = parent_form.text_32bit_change(ev_lvl[2], dp);
            dp = 99;
            lvl_fp_data_get(ev_md[3], ref dp);
            txt_dolvl9.Text = parent_form.text_32bit_change(ev_lvl[3], dp);
            dp = 99;
            lvl_fp_data_get(ev_md[4], ref dp);
            txt_dolvl10.Text = parent_form.text_32bit_change(ev_lvl[4], dp);
            dp = 99;
            lvl_fp_data_get(ev_md[5], ref dp);
            txt_dolvl11.Text = parent_form.text_32bit_change(ev_lvl[5], dp);
            dp = 99;
            lvl_fp_data_get(ev_md[6], ref dp);
            txt_dolvl12.Text = parent_form.text_32bit_change(ev_lvl[6], dp);
            dp = 99;
            lvl_fp_data_get(ev_md[7], ref dp);
            txt_dolvl13.Text = parent_form.text_32bit_change(ev_lvl[7], dp);

            // Second values are formatted with the fixed setting 99, independent of mode.
            // btn_ok_Click and the Leave handlers parse them with the same 99.
            txt_dodf6.Text = parent_form.text_change(ev_df[0], 99);
            txt_dodf7.Text = parent_form.text_change(ev_df[1], 99);
            txt_dodf8.Text = parent_form.text_change(ev_df[2], 99);
            txt_dodf9.Text = parent_form.text_change(ev_df[3], 99);
            txt_dodf10.Text = parent_form.text_change(ev_df[4], 99);
            txt_dodf11.Text = parent_form.text_change(ev_df[5], 99);
            txt_dodf12.Text = parent_form.text_change(ev_df[6], 99);
            txt_dodf13.Text = parent_form.text_change(ev_df[7], 99);

            // A delay of 0 selects the combo's single resource item. Any other delay is shown as
            // text formatted with setting 0, so the combo's editable text carries the number.
            if (ev_dely[0] == 0) { cmb_delay6.SelectedIndex = ev_dely[0]; }
            else
            {
                cmb_delay6.Text = parent_form.text_change(ev_dely[0], 0);
            }
            if (ev_dely[1] == 0) { cmb_delay7.SelectedIndex = ev_dely[1]; }
            else
            {
                cmb_delay7.Text = parent_form.text_change(ev_dely[1], 0);
            }
            if (ev_dely[2] == 0) { cmb_delay8.SelectedIndex = ev_dely[2]; }
            else
            {
                cmb_delay8.Text = parent_form.text_change(ev_dely[2], 0);
            }
            if (ev_dely[3] == 0) { cmb_delay9.SelectedIndex = ev_dely[3]; }
            else
            {
                cmb_delay9.Text = parent_form.text_change(ev_dely[3], 0);
            }
            if (ev_dely[4] == 0) { cmb_delay10.SelectedIndex = ev_dely[4]; }
            else
            {
                cmb_delay10.Text = parent_form.text_change(ev_dely[4], 0);
            }
            if (ev_dely[5] == 0) { cmb_delay11.SelectedIndex = ev_dely[5]; }
            else
            {
                cmb_delay11.Text = parent_form.text_change(ev_dely[5], 0);
            }
            if (ev_dely[6] == 0) { cmb_delay12.SelectedIndex = ev_dely[6]; }
            else
            {
                cmb_delay12.Text = parent_form.text_change(ev_dely[6], 0);
            }
            if (ev_dely[7] == 0) { cmb_delay13.SelectedIndex = ev_dely[7]; }
            else
            {
                cmb_delay13.Text = parent_form.text_change(ev_dely[7], 0);
            }

            // Wait and action are shown by list position, so stored values must lie within each
            // combo's item count.
            cmb_wait6.SelectedIndex = ev_wt[0];
            cmb_wait7.SelectedIndex = ev_wt[1];
            cmb_wait8.SelectedIndex = ev_wt[2];
            cmb_wait9.SelectedIndex = ev_wt[3];
            cmb_wait10.SelectedIndex = ev_wt[4];
            cmb_wait11.SelectedIndex = ev_wt[5];
            cmb_wait12.SelectedIndex = ev_wt[6];
            cmb_wait13.SelectedIndex = ev_wt[7];

            // Action combos hold two resource items, so ev_act must be 0 or 1.
            cmb_act6.SelectedIndex = ev_act[0];
            cmb_act7.SelectedIndex = ev_act[1];
            cmb_act8.SelectedIndex = ev_act[2];
            cmb_act9.SelectedIndex = ev_act[3];
            cmb_act10.SelectedIndex = ev_act[4];
            cmb_act11.SelectedIndex = ev_act[5];
            cmb_act12.SelectedIndex = ev_act[6];
            cmb_act13.SelectedIndex = ev_act[7];

            // Without every OP_DIO bit, the first four groups and their channel combos and labels
            // are disabled, and their change methods are not run. Otherwise
            // cmb_domd6_change(false) through cmb_domd9_change(false) set the enables from the
            // current mode without overwriting the loaded level and second value.
            if ((m_op_flg & OP_DIO) != OP_DIO)
            {
                lbl_ch6.Enabled = lbl_ch7.Enabled = lbl_ch8.Enabled = lbl_ch9.Enabled = false;
                cmb_ch6.Enabled = cmb_ch7.Enabled = cmb_ch8.Enabled = cmb_ch9.Enabled = false;
                grp_do6.Enabled = grp_do7.Enabled = grp_do8.Enabled = grp_do9.Enabled = false;
            }
            else
            {
                cmb_domd6_change(false);
                cmb_domd7_change(false);
                cmb_domd8_change(false);
                cmb_domd9_change(false);
            }

            // Same rule for events 4 to 7, based on OP_DO.
            if ((m_op_flg & OP_DO) != OP_DO)
            {
                lbl_ch10.Enabled = lbl_ch11.Enabled = lbl_ch12.Enabled = lbl_ch13.Enabled = false;
                cmb_ch10.Enabled = cmb_ch11.Enabled = cmb_ch12.Enabled = cmb_ch13.Enabled = false;
                grp_do10.Enabled = grp_do11.Enabled = grp_do12.Enabled = grp_do13.Enabled = false;
            }
            else
            {
                cmb_domd10_change(false);
                cmb_domd11_change(false);
                cmb_domd12_change(false);
                cmb_domd13_change(false);
            }

            // While ev_exe is set, no event's mode or level can be edited, even where the mode
            // would enable the level. Writing likewise skips the level in this state.
            if (ev_exe)
            {
                cmb_domd6.Enabled = false;
                cmb_domd7.Enabled = false;
                cmb_domd8.Enabled = false;
                cmb_domd9.Enabled = false;

                cmb_domd10.Enabled = false;
                cmb_domd11.Enabled = false;
                cmb_domd12.Enabled = false;
                cmb_domd13.Enabled = false;
                txt_dolvl6.Enabled = false;
                txt_dolvl7.Enabled = false;
                txt_dolvl8.Enabled = false;
                txt_dolvl9.Enabled = false;

                txt_dolvl10.Enabled = false;
                txt_dolvl11.Enabled = false;
                txt_dolvl12.Enabled = false;
                txt_dolvl13.Enabled = false;
            }
            // This block comes last, so it overrides every enable set above. Nothing on the dialog
            // stays editable except OK and Cancel, and Writing sends nothing while exe_flg is set.
            if (exe_flg)
            {
                cmb_ch6.Enabled = false;
                cmb_ch7.Enabled = false;
                cmb_ch8.Enabled = false;
                cmb_ch9.Enabled = false;
                cmb_ch10.Enabled = false;
                cmb_ch11.Enabled = false;
                cmb_ch12.Enabled = false;
                cmb_ch13.Enabled = false;

                grp_do6.Enabled = false;
                grp_do7.Enabled = false;
                grp_do8.Enabled = false;
                grp_do9.Enabled = false;
                grp_do10.Enabled = false;
                grp_do11.Enabled = false;
                grp_do12.Enabled = false;
                grp_do13.Enabled = false;
            }
        }

        // ＯＫボタンクリック時
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // モード取得
            ev_md[0] = (Int16)cmb_domd6.SelectedValue;
            // Copies every control into the ev_* arrays for all eight events, including disabled
            // ones, then calls ComExec(1, true); Writing does the filtering by option bits. The
            // (Int16) casts unbox SelectedValue, so each mode combo needs a selected entry holding
            // a boxed Int16, or the cast throws. btn_ok's DialogResult is OK, so the dialog closes
            // after this handler.
            ev_md[1] = (Int16)cmb_domd7.SelectedValue;
            ev_md[2] = (Int16)cmb_domd8.SelectedValue;
            ev_md[3] = (Int16)cmb_domd9.SelectedValue;
            ev_md[4] = (Int16)cmb_domd10.SelectedValue;
            ev_md[5] = (Int16)cmb_domd11.SelectedValue;
            ev_md[6] = (Int16)cmb_domd12.SelectedValue;
            ev_md[7] = (Int16)cmb_domd13.SelectedValue;

            // 値取得
            Int16 dp = 99;
            lvl_fp_data_get(ev_md[0], ref dp);
            // vol_change yields an Int32, and the (Int16) cast keeps only its low 16 bits; for
            // example, 70000 becomes 4464. The decimal setting comes from the mode just read from
            // the combo.
            ev_lvl[0] = (Int16)parent_form.vol_change(txt_dolvl6.Text, dp);
            dp = 99;
            lvl_fp_data_get(ev_md[1], ref dp);
            ev_lvl[1] = (Int16)parent_form.vol_change(txt_dolvl7.Text, dp);
            dp = 99;
            lvl_fp_data_get(ev_md[2], ref dp);
            ev_lvl[2] = (Int16)parent_form.vol_change(txt_dolvl8.Text, dp);
            dp = 99;
            lvl_fp_data_get(ev_md[3], ref dp);
            ev_lvl[3] = (Int16)parent_form.vol_change(txt_dolvl9.Text, dp);
            dp = 99;
            lvl_fp_data_get(ev_md[4], ref dp);
            ev_lvl[4] = (Int16)parent_form.vol_change(txt_dolvl10.Text, dp);
            dp = 99;
            lvl_fp_data_get(ev_md[5], ref dp);
            ev_lvl[5] = (Int16)parent_form.vol_change(txt_dolvl11.Text, dp);
            dp = 99;
            lvl_fp_data_get(ev_md[6], ref dp);
            ev_lvl[6] = (Int16)parent_form.vol_change(txt_dolvl12.Text, dp);
            dp = 99;
            lvl_fp_data_get(ev_md[7], ref dp);
            ev_lvl[7] = (Int16)parent_form.vol_change(txt_dolvl13.Text, dp);

            // Second values are parsed with the same fixed setting 99 that Load used to display
            // them.
            ev_df[0] = (Int16)parent_form.vol_change(txt_dodf6.Text, 99);
            ev_df[1] = (Int16)parent_form.vol_change(txt_dodf7.Text, 99);
            ev_df[2] = (Int16)parent_form.vol_change(txt_dodf8.Text, 99);
            ev_df[3] = (Int16)parent_form.vol_change(txt_dodf9.Text, 99);
            ev_df[4] = (Int16)parent_form.vol_change(txt_dodf10.Text, 99);
            ev_df[5] = (Int16)parent_form.vol_change(txt_dodf11.Text, 99);
            ev_df[6] = (Int16)parent_form.vol_change(txt_dodf12.Text, 99);
            ev_df[7] = (Int16)parent_form.vol_change(txt_dodf13.Text, 99);

            // Wait and action take the list position directly, matching how Load selected them.
            ev_wt[0] = (Int16)cmb_wait6.SelectedIndex;
            ev_wt[1] = (Int16)cmb_wait7.SelectedIndex;
            ev_wt[2] = (Int16)cmb_wait8.SelectedIndex;
            ev_wt[3] = (Int16)cmb_wait9.SelectedIndex;
            ev_wt[4] = (Int16)cmb_wait10.SelectedIndex;
            ev_wt[5] = (Int16)cmb_wait11.SelectedIndex;
            ev_wt[6] = (Int16)cmb_wait12.SelectedIndex;
            ev_wt[7] = (Int16)cmb_wait13.SelectedIndex;

            // Delays pass through cmb_Leave with bounds 0 and 9999 again, so a delay typed without
            // leaving the box still goes through the same bounds as on Leave.
            ev_dely[0] = cmb_Leave(ref cmb_delay6, 0, 9999);
            ev_dely[1] = cmb_Leave(ref cmb_delay7, 0, 9999);
            ev_dely[2] = cmb_Leave(ref cmb_delay8, 0, 9999);
            ev_dely[3] = cmb_Leave(ref cmb_delay9, 0, 9999);
            ev_dely[4] = cmb_Leave(ref cmb_delay10, 0, 9999);
            ev_dely[5] = cmb_Leave(ref cmb_delay11, 0, 9999);
            ev_dely[6] = cmb_Leave(ref cmb_delay12, 0, 9999);
            ev_dely[7] = cmb_Leave(ref cmb_delay13, 0, 9999);

            ev_act[0] = (Int16)cmb_act6.SelectedIndex;
            ev_act[1] = (Int16)cmb_act7.SelectedIndex;
            ev_act[2] = (Int16)cmb_act8.SelectedIndex;
            ev_act[3] = (Int16)cmb_act9.SelectedIndex;
            ev_act[4] = (Int16)cmb_act10.SelectedIndex;
            ev_act[5] = (Int16)cmb_act11.SelectedIndex;
            ev_act[6] = (Int16)cmb_act12.SelectedIndex;
            ev_act[7] = (Int16)cmb_act13.SelectedIndex;

            // Called only after all eight events are copied into the arrays.
            ComExec(1, true);
        }

        // イベント１動作レベルの処理
        private void txt_evlvl_Leave(object sender, EventArgs e)
        {
            // Parses the typed level with the decimal setting of the current mode in ev_md, which
            // the mode change methods keep in step with the combo. It passes the value to
            // txt_evlvl_check with that mode, redisplays it with the same setting and clears the
            // range hint. ev_lvl itself changes only in btn_ok_Click.
            Int16 dp = 99;
            lvl_fp_data_get(ev_md[0], ref dp);
            Int32 data = parent_form.vol_change(txt_dolvl6.Text, dp);
            txt_evlvl_check(ev_md[0], ref data);
            txt_dolvl6.Text = parent_form.text_32bit_change(data, dp);

            parent_form.Para_Rang_Label("");
        }
        /// <summary>
        /// Shows this event's range hint through txt_evlvl_hint, given the event label, its mode
        /// and the mode text shown in the combo.
        /// </summary>
        private void txt_dolvl6_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO6", ev_md[0], cmb_domd6.Text);
        }

        // イベント２動作レベルの処理
        private void txt_dolvl2_Leave(object sender, EventArgs e)
        {
            // Wired by the Designer to txt_dolvl7, event index 1, despite its name.
            Int16 dp = 99;
            lvl_fp_data_get(ev_md[1], ref dp);
            Int32 data = parent_form.vol_change(txt_dolvl7.Text, dp);
            txt_evlvl_check(ev_md[1], ref data);
            txt_dolvl7.Text = parent_form.text_32bit_change(data, dp);

            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl7_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO7", ev_md[1], cmb_domd7.Text);
        }

        // イベント３動作レベルの処理
        private void txt_dolvl3_Leave(object sender, EventArgs e)
        {
            // Wired to txt_dolvl8, event index 2; the Designer wiring, not the name, decides which
            // box it serves.
            Int16 dp = 99;
            lvl_fp_data_get(ev_md[2], ref dp);
            Int32 data = parent_form.vol_change(txt_dolvl8.Text, dp);
            txt_evlvl_check(ev_md[2], ref data);
            txt_dolvl8.Text = parent_form.text_32bit_change(data, dp);

            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl8_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO8", ev_md[2], cmb_domd8.Text);
        }

        // イベント４動作レベルの処理
        private void txt_dolvl4_Leave(object sender, EventArgs e)
        {
            // Wired to txt_dolvl9, event index 3.
            Int16 dp = 99;
            lvl_fp_data_get(ev_md[3], ref dp);
            Int32 data = parent_form.vol_change(txt_dolvl9.Text, dp);
            txt_evlvl_check(ev_md[3], ref data);
            txt_dolvl9.Text = parent_form.text_32bit_change(data, dp);

            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl9_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO9", ev_md[3], cmb_domd9.Text);
        }

        // イベント５動作レベルの処理
        private void txt_dolvl5_Leave(object sender, EventArgs e)
        {
            // Wired to txt_dolvl10, event index 4.
            Int16 dp = 99;
            lvl_fp_data_get(ev_md[4], ref dp);
            Int32 data = parent_form.vol_change(txt_dolvl10.Text, dp);
            txt_evlvl_check(ev_md[4], ref data);
            txt_dolvl10.Text = parent_form.text_32bit_change(data, dp);

            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl10_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO10", ev_md[4], cmb_domd10.Text);
        }

        // イベント６動作レベルの処理
        private void txt_dolvl11_Leave(object sender, EventArgs e)
        {
            // From here on the handler names match their controls, for events 5 to 7.
            Int16 dp = 99;
            lvl_fp_data_get(ev_md[5], ref dp);
            Int32 data = parent_form.vol_change(txt_dolvl11.Text, dp);
            txt_evlvl_check(ev_md[5], ref data);
            txt_dolvl11.Text = parent_form.text_32bit_change(data, dp);

            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl11_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO11", ev_md[5], cmb_domd11.Text);
        }

        // イベント７動作レベルの処理
        private void txt_dolvl12_Leave(object sender, EventArgs e)
        {
            Int16 dp = 99;
            lvl_fp_data_get(ev_md[6], ref dp);
            Int32 data = parent_form.vol_change(txt_dolvl12.Text, dp);
            txt_evlvl_check(ev_md[6], ref data);
            txt_dolvl12.Text = parent_form.text_32bit_change(data, dp);

            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl12_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO12", ev_md[6], cmb_domd12.Text);
        }

        // イベント８動作レベルの処理
        private void txt_dolvl13_Leave(object sender, EventArgs e)
        {
            Int16 dp = 99;
            lvl_fp_data_get(ev_md[7], ref dp);
            Int32 data = parent_form.vol_change(txt_dolvl13.Text, dp);
            txt_evlvl_check(ev_md[7], ref data);
            txt_dolvl13.Text = parent_form.text_32bit_change(data, dp);

            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl13_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("DO13", ev_md[7], cmb_domd13.Text);
        }

        // イベント１ラベル設定の処理
        private void txt_evdf_Leave(object sender, EventArgs e)
        {
            // Parses with setting 99 and applies vol_check with bounds 1 and 9999. It then casts
            // to Int16 for text_change, which keeps the value intact only while it stays within
            // Int16 range, as 1 to 9999 does. Wired to txt_dodf6.
            Int32 data = parent_form.vol_change(txt_dodf6.Text, 99);
            parent_form.vol_check(ref data, 1, 9999);

            txt_dodf6.Text = parent_form.text_change((Int16)data, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf6_Enter(object sender, EventArgs e)
        {
            // The matching Leave handler clears this hint.
            parent_form.Para_Rang_Label("DO6_d (1 - 9999 Unit)");
        }

        // イベント２ラベル設定の処理
        private void txt_dodf2_Leave(object sender, EventArgs e)
        {
            // Wired to txt_dodf7 despite its name.
            Int32 data = parent_form.vol_change(txt_dodf7.Text, 99);
            parent_form.vol_check(ref data, 1, 9999);

            txt_dodf7.Text = parent_form.text_change((Int16)data, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf7_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO7_d (1 - 9999 Unit)");
        }

        // イベント３ラベル設定の処理
        private void txt_dodf3_Leave(object sender, EventArgs e)
        {
            // Wired to txt_dodf8.
            Int32 data = parent_form.vol_change(txt_dodf8.Text, 99);
            parent_form.vol_check(ref data, 1, 9999);

            txt_dodf8.Text = parent_form.text_change((Int16)data, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf8_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO8_d (1 - 9999 Unit)");
        }

        // イベント４ラベル設定の処理
        private void txt_dodf4_Leave(object sender, EventArgs e)
        {
            // Wired to txt_dodf9.
            Int32 data = parent_form.vol_change(txt_dodf9.Text, 99);
            parent_form.vol_check(ref data, 1, 9999);

            txt_dodf9.Text = parent_form.text_change((Int16)data, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf9_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO9_d (1 - 9999 Unit)");
        }

        // イベント５ラベル設定の処理
        private void txt_dodf5_Leave(object sender, EventArgs e)
        {
            // Wired to txt_dodf10.
            Int32 data = parent_form.vol_change(txt_dodf10.Text, 99);
            parent_form.vol_check(ref data, 1, 9999);

            txt_dodf10.Text = parent_form.text_change((Int16)data, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf10_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO10_d (1 - 9999 Unit)");
        }

        // イベント６ラベル設定の処理
        private void txt_dodf11_Leave(object sender, EventArgs e)
        {
            Int32 data = parent_form.vol_change(txt_dodf11.Text, 99);
            parent_form.vol_check(ref data, 1, 9999);

            txt_dodf11.Text = parent_form.text_change((Int16)data, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf11_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO11_d (1 - 9999 Unit)");
        }

        // イベント７ラベル設定の処理
        private void txt_dodf12_Leave(object sender, EventArgs e)
        {
            Int32 data = parent_form.vol_change(txt_dodf12.Text, 99);
            parent_form.vol_check(ref data, 1, 9999);

            txt_dodf12.Text = parent_form.text_change((Int16)data, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf12_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO12_d (1 - 9999 Unit)");
        }

        // イベント８ラベル設定の処理
        private void txt_dodf13_Leave(object sender, EventArgs e)
        {
            Int32 data = parent_form.vol_change(txt_dodf13.Text, 99);
            parent_form.vol_check(ref data, 1, 9999);

            txt_dodf13.Text = parent_form.text_change((Int16)data, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf13_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO13_d (1 - 9999 Unit)");
        }

        // イベント１遅延時間の処理
        private void cmb_delay1_Leave(object sender, EventArgs e)
        {
            // Unlike level and second value, the delay goes straight into ev_dely on Leave;
            // btn_ok_Click recomputes it the same way. This handler serves cmb_delay6, and the
            // handlers named 2 to 5 serve cmb_delay7 to cmb_delay10.
            ev_dely[0] = cmb_Leave(ref cmb_delay6, 0, 9999);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay6_Enter(object sender, EventArgs e)
        {
            // The hint lists Off alongside 1 to 9999, matching the single resource item that Load
            // selects for a delay of 0.
            parent_form.Para_Rang_Label("DO6_dL (Off, 1 - 9999 Sec)");
        }

        // イベント２遅延時間の処理
        private void cmb_delay2_Leave(object sender, EventArgs e)
        {
            ev_dely[1] = cmb_Leave(ref cmb_delay7, 0, 9999);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay7_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO7_dL (Off, 1 - 9999 Sec)");
        }

        // イベント３遅延時間の処理
        private void cmb_delay3_Leave(object sender, EventArgs e)
        {
            ev_dely[2] = cmb_Leave(ref cmb_delay8, 0, 9999);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay8_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO8_dL (Off, 1 - 9999 Sec)");
        }

        // イベント４遅延時間の処理
        private void cmb_delay4_Leave(object sender, EventArgs e)
        {
            ev_dely[3] = cmb_Leave(ref cmb_delay9, 0, 9999);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay9_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO9_dL (Off, 1 - 9999 Sec)");
        }

        // イベント５遅延時間の処理
        private void cmb_delay5_Leave(object sender, EventArgs e)
        {
            ev_dely[4] = cmb_Leave(ref cmb_delay10, 0, 9999);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay10_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO10_dL (Off, 1 - 9999 Sec)");
        }

        // イベント６遅延時間の処理
        private void cmb_delay11_Leave(object sender, EventArgs e)
        {
            // Named to match its control, as are the handlers for cmb_delay12 and cmb_delay13.
            ev_dely[5] = cmb_Leave(ref cmb_delay11, 0, 9999);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay11_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO11_dL (Off, 1 - 9999 Sec)");
        }

        // イベント７遅延時間の処理
        private void cmb_delay12_Leave(object sender, EventArgs e)
        {
            ev_dely[6] = cmb_Leave(ref cmb_delay12, 0, 9999);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay12_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO12_dL (Off, 1 - 9999 Sec)");
        }

        // イベント８遅延時間の処理
        private void cmb_delay13_Leave(object sender, EventArgs e)
        {
            ev_dely[7] = cmb_Leave(ref cmb_delay13, 0, 9999);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay13_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("DO13_dL (Off, 1 - 9999 Sec)");
        }

        /// <summary>
        /// With flg true (a user commit), it stores the new mode in ev_md[0], replaces the level
        /// with lvl_fp_data_get's default for that mode, and resets the second value. With flg
        /// false (from Load), it keeps the loaded values and only sets the enables. Either way,
        /// event_fp_mask(0, grp_do6) runs last, after the enables set here.
        /// </summary>
        public void cmb_domd6_change(bool flg = true)
        {
            Int32 lvl = 0;
            Int16 dp = 99;
            if (flg)
            {
                ev_md[0] = (Int16)cmb_domd6.SelectedValue;
                // The return value is the default level for the mode, and dp receives the decimal
                // setting used to show it.
                lvl = lvl_fp_data_get(ev_md[0], ref dp);
                txt_dolvl6.Text = parent_form.text_32bit_change(lvl, dp);
                // Modes 25 and 26 get a second value of 1 formatted with setting 0; every other
                // mode gets 20 with setting 99.
                if (ev_md[0] == 25 || ev_md[0] == 26)
                {
                    txt_dodf6.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf6.Text = parent_form.text_change(20, 99);
                }
            }

            // Level, second value, wait and delay are editable only for modes 1 to 6. For example,
            // mode 3 enables them, while mode 0 or 25 disables them. The test reads the combo
            // rather than ev_md, so it also holds when flg is false.
            if ((Int16)cmb_domd6.SelectedValue > 0 && (Int16)cmb_domd6.SelectedValue <= 6)
            {
                txt_dolvl6.Enabled = true;
                txt_dodf6.Enabled = true;
                cmb_wait6.Enabled = true;
                cmb_delay6.Enabled = true;
            }
            else
            {
                txt_dolvl6.Enabled = false;
                txt_dodf6.Enabled = false;
                cmb_wait6.Enabled = false;
                cmb_delay6.Enabled = false;
            }

            event_fp_mask(0, grp_do6);
        }
        /// <summary>
        /// SelectionChangeCommitted fires only on a user selection, so the SelectedValue assignment
        /// in Load never reaches this handler.
        /// </summary>
        private void cmb_domd6_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_domd6_change();
        }

        /// <summary>
        /// Same steps for event index 1 and grp_do7.
        /// </summary>
        public void cmb_domd7_change(bool flg = true)
        {
            Int32 lvl = 0;
            Int16 dp = 99;
            if (flg)
            {
                ev_md[1] = (Int16)cmb_domd7.SelectedValue;
                lvl = lvl_fp_data_get(ev_md[1], ref dp);
                txt_dolvl7.Text = parent_form.text_32bit_change(lvl, dp);
                if (ev_md[1] == 25 || ev_md[1] == 26)
                {
                    txt_dodf7.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf7.Text = parent_form.text_change(20, 99);
                }
            }

            if ((Int16)cmb_domd7.SelectedValue > 0 && (Int16)cmb_domd7.SelectedValue <= 6)
            {
                txt_dolvl7.Enabled = true;
                txt_dodf7.Enabled = true;
                cmb_wait7.Enabled = true;
                cmb_delay7.Enabled = true;
            }
            else
            {
                txt_dolvl7.Enabled = false;
                txt_dodf7.Enabled = false;
                cmb_wait7.Enabled = false;
                cmb_delay7.Enabled = false;
            }

            event_fp_mask(1, grp_do7);
        }
        private void cmb_domd7_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_domd7_change();
        }

        /// <summary>
        /// Same steps for event index 2 and grp_do8.
        /// </summary>
        public void cmb_domd8_change(bool flg = true)
        {
            Int32 lvl = 0;
            Int16 dp = 99;
            if (flg)
            {
                ev_md[2] = (Int16)cmb_domd8.SelectedValue;
                lvl = lvl_fp_data_get(ev_md[2], ref dp);
                txt_dolvl8.Text = parent_form.text_32bit_change(lvl, dp);
                if (ev_md[2] == 25 || ev_md[2] == 26)
                {
                    txt_dodf8.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf8.Text = parent_form.text_change(20, 99);
                }
            }

            if ((Int16)cmb_domd8.SelectedValue > 0 && (Int16)cmb_domd8.SelectedValue <= 6)
            {
                txt_dolvl8.Enabled = true;
                txt_dodf8.Enabled = true;
                cmb_wait8.Enabled = true;
                cmb_delay8.Enabled = true;
            }
            else
            {
                txt_dolvl8.Enabled = false;
                txt_dodf8.Enabled = false;
                cmb_wait8.Enabled = false;
                cmb_delay8.Enabled = false;
            }

            event_fp_mask(2, grp_do8);
        }
        private void cmb_domd8_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_domd8_change();
        }

        /// <summary>
        /// Same steps for event index 3 and grp_do9.
        /// </summary>
        public void cmb_domd9_change(bool flg = true)
        {
            Int32 lvl = 0;
            Int16 dp = 99;
            if (flg)
            {
                ev_md[3] = (Int16)cmb_domd9.SelectedValue;
                lvl = lvl_fp_data_get(ev_md[3], ref dp);
                txt_dolvl9.Text = parent_form.text_32bit_change(lvl, dp);
                if (ev_md[3] == 25 || ev_md[3] == 26)
                {
                    txt_dodf9.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf9.Text = parent_form.text_change(20, 99);
                }
            }

            if ((Int16)cmb_domd9.SelectedValue > 0 && (Int16)cmb_domd9.SelectedValue <= 6)
            {
                txt_dolvl9.Enabled = true;
                txt_dodf9.Enabled = true;
                cmb_wait9.Enabled = true;
                cmb_delay9.Enabled = true;
            }
            else
            {
                txt_dolvl9.Enabled = false;
                txt_dodf9.Enabled = false;
                cmb_wait9.Enabled = false;
                cmb_delay9.Enabled = false;
            }

            event_fp_mask(3, grp_do9);
        }
        private void cmb_domd9_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_domd9_change();
        }

        /// <summary>
        /// Same steps for event index 4 and grp_do10, the first OP_DO event.
        /// </summary>
        public void cmb_domd10_change(bool flg = true)
        {
            Int32 lvl = 0;
            Int16 dp = 99;
            if (flg)
            {
                ev_md[4] = (Int16)cmb_domd10.SelectedValue;
                lvl = lvl_fp_data_get(ev_md[4], ref dp);
                txt_dolvl10.Text = parent_form.text_32bit_change(lvl, dp);
                if (ev_md[4] == 25 || ev_md[4] == 26)
                {
                    txt_dodf10.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf10.Text = parent_form.text_change(20, 99);
                }
            }

            if ((Int16)cmb_domd10.SelectedValue > 0 && (Int16)cmb_domd10.SelectedValue <= 6)
            {
                txt_dolvl10.Enabled = true;
                txt_dodf10.Enabled = true;
                cmb_wait10.Enabled = true;
                cmb_delay10.Enabled = true;
            }
            else
            {
                txt_dolvl10.Enabled = false;
                txt_dodf10.Enabled = false;
                cmb_wait10.Enabled = false;
                cmb_delay10.Enabled = false;
            }

            event_fp_mask(4, grp_do10);
        }
        private void cmb_domd10_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_domd10_change();
        }

        /// <summary>
        /// Same steps for event index 5 and grp_do11.
        /// </summary>
        public void cmb_domd11_change(bool flg = true)
        {
            Int32 lvl = 0;
            Int16 dp = 99;
            if (flg)
            {
                ev_md[5] = (Int16)cmb_domd11.SelectedValue;
                lvl = lvl_fp_data_get(ev_md[5], ref dp);
                txt_dolvl11.Text = parent_form.text_32bit_change(lvl, dp);
                if (ev_md[5] == 25 || ev_md[5] == 26)
                {
                    txt_dodf11.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf11.Text = parent_form.text_change(20, 99);
                }
            }

            if ((Int16)cmb_domd11.SelectedValue > 0 && (Int16)cmb_domd11.SelectedValue <= 6)
            {
                txt_dolvl11.Enabled = true;
                txt_dodf11.Enabled = true;
                cmb_wait11.Enabled = true;
                cmb_delay11.Enabled = true;
            }
            else
            {
                txt_dolvl11.Enabled = false;
                txt_dodf11.Enabled = false;
                cmb_wait11.Enabled = false;
                cmb_delay11.Enabled = false;
            }

            event_fp_mask(5, grp_do11);
        }
        private void cmb_domd11_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_domd11_change();
        }

        /// <summary>
        /// Same steps for event index 6 and grp_do12.
        /// </summary>
        public void cmb_domd12_change(bool flg = true)
        {
            Int32 lvl = 0;
            Int16 dp = 99;
            if (flg)
            {
                ev_md[6] = (Int16)cmb_domd12.SelectedValue;
                lvl = lvl_fp_data_get(ev_md[6], ref dp);
                txt_dolvl12.Text = parent_form.text_32bit_change(lvl, dp);
                if (ev_md[6] == 25 || ev_md[6] == 26)
                {
                    txt_dodf12.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf12.Text = parent_form.text_change(20, 99);
                }
            }

            if ((Int16)cmb_domd12.SelectedValue > 0 && (Int16)cmb_domd12.SelectedValue <= 6)
            {
                txt_dolvl12.Enabled = true;
                txt_dodf12.Enabled = true;
                cmb_wait12.Enabled = true;
                cmb_delay12.Enabled = true;
            }
            else
            {
                txt_dolvl12.Enabled = false;
                txt_dodf12.Enabled = false;
                cmb_wait12.Enabled = false;
                cmb_delay12.Enabled = false;
            }

            event_fp_mask(6, grp_do12);
        }
        private void cmb_domd12_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_domd12_change();
        }

        /// <summary>
        /// Same steps for event index 7 and grp_do13, the last entry of every per-event array.
        /// </summary>
        public void cmb_domd13_change(bool flg = true)
        {
            Int32 lvl = 0;
            Int16 dp = 99;
            if (flg)
            {
                ev_md[7] = (Int16)cmb_domd13.SelectedValue;
                lvl = lvl_fp_data_get(ev_md[7], ref dp);
                txt_dolvl13.Text = parent_form.text_32bit_change(lvl, dp);
                if (ev_md[7] == 25 || ev_md[7] == 26)
                {
                    txt_dodf13.Text = parent_form.text_change(1, 0);
                }
                else
                {
                    txt_dodf13.Text = parent_form.text_change(20, 99);
                }
            }

            if ((Int16)cmb_domd13.SelectedValue > 0 && (Int16)cmb_domd13.SelectedValue <= 6)
            {
                txt_dolvl13.Enabled = true;
                txt_dodf13.Enabled = true;
                cmb_wait13.Enabled = true;
                cmb_delay13.Enabled = true;
            }
            else
            {
                txt_dolvl13.Enabled = false;
                txt_dodf13.Enabled = false;
                cmb_wait13.Enabled = false;
                cmb_delay13.Enabled = false;
            }

            event_fp_mask(7, grp_do13);
        }
        private void cmb_domd13_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_domd13_change();
        }

        /// <summary>
        /// Stores the list position as the channel and reruns event_fp_mask for this event. It also
        /// fires when Load assigns SelectedIndex, so ev_ch is written back then as well.
        /// </summary>
        private void cmb_ch6_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[0] = (Int16)cmb_ch6.SelectedIndex;
            event_fp_mask(0, grp_do6);
        }

        /// <summary>
        /// Same for event index 1.
        /// </summary>
        private void cmb_ch7_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[1] = (Int16)cmb_ch7.SelectedIndex;
            event_fp_mask(1, grp_do7);
        }

        /// <summary>
        /// Same for event index 2.
        /// </summary>
        private void cmb_ch8_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[2] = (Int16)cmb_ch8.SelectedIndex;
            event_fp_mask(2, grp_do8);
        }

        /// <summary>
        /// Same for event index 3.
        /// </summary>
        private void cmb_ch9_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[3] = (Int16)cmb_ch9.SelectedIndex;
            event_fp_mask(3, grp_do9);
        }

        /// <summary>
        /// Same for event index 4.
        /// </summary>
        private void cmb_ch10_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[4] = (Int16)cmb_ch10.SelectedIndex;
            event_fp_mask(4, grp_do10);
        }

        /// <summary>
        /// Same for event index 5.
        /// </summary>
        private void cmb_ch11_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[5] = (Int16)cmb_ch11.SelectedIndex;
            event_fp_mask(5, grp_do11);
        }

        /// <summary>
        /// Same for event index 6.
        /// </summary>
        private void cmb_ch12_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[6] = (Int16)cmb_ch12.SelectedIndex;
            event_fp_mask(6, grp_do12);
        }

        /// <summary>
        /// Same for event index 7. Writing packs this value into the high byte of the event's mode
        /// word.
        /// </summary>
        private void cmb_ch13_SelectedIndexChanged(object sender, EventArgs e)
        {
            ev_ch[7] = (Int16)cmb_ch13.SelectedIndex;
            event_fp_mask(7, grp_do13);
        }
        #endregion

    }
}
