/*
 * Edits eight digital-output definitions of a connected controller, labelled DO6 to DO13 on screen
 * and stored at indexes 0 to 7 of the inherited ev_* arrays. Reading fetches option flags, PV and
 * SV scaling, and each output's seven-register block from the device. The Load handler builds the
 * combo boxes, copies the arrays into the controls, and enables or disables them by option flags
 * and run state. The edit handlers check fields on Leave and show a range hint on Enter, and mode
 * or channel changes refresh the related controls. The OK button copies every control back into
 * the arrays and calls ComExec(1), and Writing sends each enabled output back to the device, mode
 * word first.
 */
using System;
using System.Windows.Forms;

namespace priroza {
    public partial class SR23_DO2 : SR23_Form {
        /// <summary>
        /// Register tables indexed by output 0 to 7. For one index the seven tables give
        /// consecutive addresses, and each index starts 8 higher than the one before. For example,
        /// index 2 uses 1360 for mode through 1366 for standby. Reading fetches the whole block
        /// from mod_adr in one call, while Writing sends each address separately.
        /// </summary>
        short[] mod_adr = { 1344, 1352, 1360, 1368, 1376, 1384, 1392, 1400 };
        short[] lvl_adr = { 1345, 1353, 1361, 1369, 1377, 1385, 1393, 1401 };
        short[] def_adr = { 1346, 1354, 1362, 1370, 1378, 1386, 1394, 1402 };
        short[] sty_adr = { 1347, 1355, 1363, 1371, 1379, 1387, 1395, 1403 };
        short[] del_adr = { 1348, 1356, 1364, 1372, 1380, 1388, 1396, 1404 };
        short[] act_adr = { 1349, 1357, 1365, 1373, 1381, 1389, 1397, 1405 };
        short[] sby_adr = { 1350, 1358, 1366, 1374, 1382, 1390, 1398, 1406 };
        /// <summary>
        /// Public loop counter shared by Reading and Writing. After a loop runs to completion it
        /// holds DO_COUNT, so it is not a current-output index outside those loops.
        /// </summary>
        public short ev_inx;
        /// <summary>
        /// Set when bit 0 of register 260 reads as 1. Writing then returns at once, and the Load
        /// handler disables every channel selector and group box.
        /// </summary>
        private bool exe_flg;
        /// <summary>
        /// Set only for SR23 models whose register 260 has bit 2 clear. Writing then skips every
        /// level write, and the Load handler disables all mode and level controls.
        /// </summary>
        private bool ev_exe;
        /// <summary>
        /// Model name of the selected machine. The Load handler fills it before ComExec(0), and
        /// Reading compares it with "SR23".
        /// </summary>
        private string type;
        /// <summary>
        /// Top three bits of the selected machine's option flags. Reading reads pv_m only when
        /// these equal 0x80000000 or 0xA0000000.
        /// </summary>
        private uint op_type;
        /// <summary>
        /// Value 3 makes Reading replace the PV scale and skip the unsigned conversions.
        /// </summary>
        private short pv_m;    // PV単位切替
        /// <summary>
        /// Read from register 1617 only when option bit 0x4000 is set, and passed unchanged to
        /// make_SR23evdo_cmb for all eight mode combos. Otherwise it keeps its earlier value, which
        /// is 0 on a fresh form.
        /// </summary>
        private short sfb;
        /// <summary>
        /// Outputs 0-3 are handled only with the OP_DIO option bit, and outputs 4-7 only with
        /// OP_DO.
        /// </summary>
        readonly short DO_COUNT = 8;
        /// <summary>
        /// Read from register 273. Values 59 and 60 make scales and levels be read as unsigned
        /// 16-bit numbers unless pv_m is 3.
        /// </summary>
        short range;

        /// <summary>
        /// Builds only the designer controls. The Priroza overload also hands the owning form to
        /// the SR23_Form base.
        /// </summary>
        public SR23_DO2() {
            InitializeComponent();
        }
        public SR23_DO2(Priroza fm) : base(fm) {
            InitializeComponent();
        }

        /// <summary>
        /// Loads device state into fields. Any Read_data or Write_data that returns nonzero ends
        /// the method, so every field after that point keeps whatever it held before.
        /// </summary>
        public override void Reading() {
            // Scratch buffer. The per-output block read fills wk[0] through wk[6].
            short[] wk = new short[10];

            // The option flags at register 95 are stored in m_op_flg, which later decides which
            // output groups are read, written and enabled.
            if(Read_data(95, ref wk[0], 0, true) != 0) return;
            m_op_flg = (ushort)wk[0];
            // io_mode is compared with IOMD_2IN1OUTD in the Load handler to decide whether channel
            // selectors are shown.
            if(Read_data(96, ref io_mode, 0, true) != 0) return;
            if(Read_data(273, ref range, 0, true) != 0) return;
            // PV M切替
            if(op_type == 0x80000000u || op_type == 0xA0000000u) {
                if(type == "SR23") {
                    // Bit 2 of register 260 chooses the path. When it is set, register 2457 is set
                    // to 1, pv_m is read from 1806, and 2457 is set back to 0, in that order. When
                    // it is clear, pv_m is not read and ev_exe is set.
                    if(Read_data(260, ref wk[0], 0, true) != 0) return;
                    if((wk[0] & 4) == 4) {
                        if(Write_data(2457, 1, true) != 0) return;
                        if(Read_data(1806, ref pv_m, 0, false) != 0) return;
                        if(Write_data(2457, 0, true) != 0) return;
                    } else {
                        ev_exe = true;
                    }
                } else {
                    // Models other than SR23 read pv_m directly from register 270, with no
                    // bracketing writes.
                    if(Read_data(270, ref pv_m, 0, false) != 0) return;
                }
            }
            // PVスケール      
            if(Read_data(276, ref wk[0], 1, false) != 0)
                if(Read_data(1800, ref wk[0], 1, true) != 0) return;
            // The scale pair comes from register 276, or from 1800 when that read fails. Reading
            // ends only if both reads fail. wk[0] is the low end of the scale and wk[1] the high
            // end.
            sc_l = wk[0]; sc_h = wk[1];
            // For range 59 or 60, when pv_m is not 3, each signed 16-bit word is reinterpreted as
            // unsigned. For example, a raw -5536 (0xEA60) becomes 60000.
            if(range == 59 || range == 60) {
                if(pv_m != 3) {
                    sc_l = sc_l & 0xffff;
                    sc_h = sc_h & 0xffff;
                }
            }
            // With pv_m 3 the scale is overridden: range 59 or 60 gets a fixed -25000 to 25000,
            // and any other range passes sc_l and sc_h by ref to sr23_abs.
            if(pv_m == 3) {
                if(range == 59 || range == 60) {
                    sc_l = -25000; sc_h = 25000;
                } else {
                    parent_form.sr23_abs(ref sc_l, ref sc_h);
                }
            }
            // SVスケール
            if(Read_data(778, ref wk[0], 1, true) != 0) return;
            // The SV scale comes from register 778 with no fallback register. It gets the same
            // unsigned conversion as the PV scale but no pv_m 3 override.
            sv_l = wk[0]; sv_h = wk[1];
            if(range == 59 || range == 60) {
                if(pv_m != 3) {
                    sv_l = sv_l & 0xffff;
                    sv_h = sv_h & 0xffff;
                }
            }
            // Do definition
            for(ev_inx = 0; ev_inx < DO_COUNT; ev_inx++) {
                // Skipped outputs keep their previous array contents. Writing and the Load handler
                // apply the same OP_DIO and OP_DO test, so those contents are neither written nor
                // editable.
                if(ev_inx < 4 && (m_op_flg & OP_DIO) != OP_DIO) continue;
                if(ev_inx >= 4 && (m_op_flg & OP_DO) != OP_DO) continue;
                // One read starting at the output's mode register. wk[0] to wk[6] then line up
                // with the seven address tables in order: mode, level, difference, wait (sty_adr),
                // delay, action, standby.
                if(Read_data(mod_adr[ev_inx], ref wk[0], 6, true) != 0) return;
                // The first word packs the channel in its high byte and the mode in its low byte.
                // For example, 0x0105 gives channel 1 and mode 5.
                ev_ch[ev_inx] = (short)(wk[0] >> 8);
                ev_md[ev_inx] = (short)(wk[0] & 0xff);
                ev_lvl[ev_inx] = wk[1];
                // Only modes 5 to 8 get the unsigned level conversion, and only under range 59 or
                // 60 with pv_m not 3. For example, a raw -1 becomes 65535.
                if(ev_md[ev_inx] >= 5 && ev_md[ev_inx] <= 8) {
                    if(range == 59 || range == 60) {
                        if(pv_m != 3) {
                            ev_lvl[ev_inx] = (ev_lvl[ev_inx]) & 0xffff;
                        }
                    }
                }
                ev_df[ev_inx] = wk[2];
                // wk[3] is the wait value, which Writing sends back to sty_adr, the fourth
                // register of the block.
                ev_wt[ev_inx] = wk[3];
                ev_dely[ev_inx] = wk[4];
                ev_act[ev_inx] = wk[5];
                ev_stby[ev_inx] = wk[6];
            }
            // EV実行禁止
            if((m_op_flg & 0x4000) != 0) {
                // sfb is read only under option bit 0x4000. The Load handler needs it before
                // building the mode combos.
                if(Read_data(1617, ref sfb, 0, true) != 0) return;
            }
            // 運転実行の判定
            if(Read_data(260, ref wk[0], 0, true) != 0) return;
            // Bit 0 of register 260 sets exe_flg. Nothing in this class clears it, so once set it
            // stays set for this form instance.
            if((wk[0] & 1) != 0) exe_flg = true;
        }
        /// <summary>
        /// Sends the edited arrays back one output at a time. It returns at once when exe_flg is
        /// set, and it stops at the first failing write, which leaves later registers and outputs
        /// unwritten.
        /// </summary>
        public override void Writing() {
            short evch;

            if(exe_flg) return;
            for(ev_inx = 0; ev_inx < DO_COUNT; ev_inx++) {
                if(ev_inx < 4 && (m_op_flg & OP_DIO) != OP_DIO) continue;
                if(ev_inx >= 4 && (m_op_flg & OP_DO) != OP_DO) continue;
                // Rebuilds the packed word, so channel 1 and mode 5 become 0x0105. This word is
                // written for every enabled output, before the channel test below.
                evch = (short)((ev_ch[ev_inx] << 8) | ev_md[ev_inx]);
                if(Write_data(mod_adr[ev_inx], evch, true) != 0) return;
                // An output whose channel plus one differs from the selected machine's m_sub gets
                // only its mode word. For example, with m_sub 1 only outputs on channel 0 have
                // their remaining six registers written.
                if((ev_ch[ev_inx] + 1) != parent_form.m_machine_type[parent_form.m_sel_index].m_sub) continue;
                // Blocks the calling thread for 100 ms between the mode write and the parameter
                // writes of each output that passes the channel test.
                System.Threading.Thread.Sleep(100);
                // Levels are not sent when ev_exe is set, matching the level boxes that the Load
                // handler disables in that state.
                if(!ev_exe) {
                    if(Write_data(lvl_adr[ev_inx], (short)ev_lvl[ev_inx], true) != 0) return;
                }
                // A difference of zero or less is not written.
                if(ev_df[ev_inx] > 0) {
                    if(Write_data(def_adr[ev_inx], (short)ev_df[ev_inx], true) != 0) return;
                }
                // The remaining four registers are always written for an output that passes the
                // channel test, in the order wait, delay, action, standby.
                if(Write_data(sty_adr[ev_inx], (short)ev_wt[ev_inx], true) != 0) return;
                if(Write_data(del_adr[ev_inx], (short)ev_dely[ev_inx], true) != 0) return;
                if(Write_data(act_adr[ev_inx], (short)ev_act[ev_inx], true) != 0) return;
                if(Write_data(sby_adr[ev_inx], (short)ev_stby[ev_inx], true) != 0) return;
            }
        }

        // Form-Load
        private void SR23_DO2_Load(object sender, EventArgs e) {
            // Reading branches on type and op_type, so both are filled in here before ComExec(0)
            // runs.
            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
            // Masking with 0xE0000000 keeps only bits 29 to 31 of the machine's option flags.
            op_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xE0000000u;
            ComExec(0);
            // DO parameter ..(SR23)
            make_SR23evdo_cmb(ref cmb_domd6, true, sfb);
            // Every mode combo is built with the same sfb value, read during Reading only when
            // option bit 0x4000 is set.
            make_SR23evdo_cmb(ref cmb_domd7, true, sfb);
            make_SR23evdo_cmb(ref cmb_domd8, true, sfb);
            make_SR23evdo_cmb(ref cmb_domd9, true, sfb);
            make_SR23evdo_cmb(ref cmb_domd10, true, sfb);
            make_SR23evdo_cmb(ref cmb_domd11, true, sfb);
            make_SR23evdo_cmb(ref cmb_domd12, true, sfb);
            make_SR23evdo_cmb(ref cmb_domd13, true, sfb);
            // wait
            for(int i = 0; i < 4; i++) {
                // The wait combos get items "0" to "3", so the SelectedIndex assigned below and
                // read back in btn_ok_Click equals the stored wait value.
                cmb_wait6.Items.Add(i.ToString());
                cmb_wait7.Items.Add(i.ToString());
                cmb_wait8.Items.Add(i.ToString());
                cmb_wait9.Items.Add(i.ToString());
                cmb_wait10.Items.Add(i.ToString());
                cmb_wait11.Items.Add(i.ToString());
                cmb_wait12.Items.Add(i.ToString());
                cmb_wait13.Items.Add(i.ToString());
            }

            // Assigning SelectedIndex raises SelectedIndexChanged when the index actually changes.
            // The channel handlers then store ev_ch back and call event_mask, before the modes are
            // loaded.
            cmb_ch6.SelectedIndex = ev_ch[0];
            cmb_ch7.SelectedIndex = ev_ch[1];
            cmb_ch8.SelectedIndex = ev_ch[2];
            cmb_ch9.SelectedIndex = ev_ch[3];
            cmb_ch10.SelectedIndex = ev_ch[4];
            cmb_ch11.SelectedIndex = ev_ch[5];
            cmb_ch12.SelectedIndex = ev_ch[6];
            cmb_ch13.SelectedIndex = ev_ch[7];

            // Below IOMD_2IN1OUTD the channel selectors and their labels are hidden. Their values
            // are still set here and still packed into the mode word by Writing.
            if(io_mode < parent_form.IOMD_2IN1OUTD) {
                cmb_ch6.Hide(); cmb_ch7.Hide(); cmb_ch8.Hide(); cmb_ch9.Hide();
                cmb_ch10.Hide(); cmb_ch11.Hide(); cmb_ch12.Hide(); cmb_ch13.Hide();
                lbl_ch6.Hide(); lbl_ch7.Hide(); lbl_ch8.Hide(); lbl_ch9.Hide();
                lbl_ch10.Hide(); lbl_ch11.Hide(); lbl_ch12.Hide(); lbl_ch13.Hide();
            }
            // Assigning SelectedValue does not raise SelectionChangeCommitted, so level and
            // difference are not reset to defaults here. The enable rules are applied later
            // through the change methods called with false.
            cmb_domd6.SelectedValue = ev_md[0];
            cmb_domd7.SelectedValue = ev_md[1];
            cmb_domd8.SelectedValue = ev_md[2];
            cmb_domd9.SelectedValue = ev_md[3];
            cmb_domd10.SelectedValue = ev_md[4];
            cmb_domd11.SelectedValue = ev_md[5];
            cmb_domd12.SelectedValue = ev_md[6];
            cmb_domd13.SelectedValue = ev_md[7];
            // min is reset to 99 before every lvl_data_get call because that call takes it by ref.
            // The value it leaves is passed to text_32bit_change together with the stored level.
            short min;
            min = 99; lvl_data_get(ev_md[0], ref min);
            txt_dolvl6.Text = parent_form.text_32bit_change(ev_lvl[0], min);
            min = 99; lvl_data_get(ev_md[1], ref min);
            txt_dolvl7.Text = parent_form.text_32bit_change(ev_lvl[1], min);
            min = 99; lvl_data_get(ev_md[2], ref min);
            txt_dolvl8.Text = parent_form.text_32bit_change(ev_lvl[2], min);
            min = 99; lvl_data_get(ev_md[3], ref min);
            txt_dolvl9.Text = parent_form.text_32bit_change(ev_lvl[3], min);
            min = 99; lvl_data_get(ev_md[4], ref min);
            txt_dolvl10.Text = parent_form.text_32bit_change(ev_lvl[4], min);
            min = 99; lvl_data_get(ev_md[5], ref min);
            txt_dolvl11.Text = parent_form.text_32bit_change(ev_lvl[5], min);
            min = 99; lvl_data_get(ev_md[6], ref min);
            txt_dolvl12.Text = parent_form.text_32bit_change(ev_lvl[6], min);
            min = 99; lvl_data_get(ev_md[7], ref min);
            txt_dolvl13.Text = parent_form.text_32bit_change(ev_lvl[7], min);
            // Differences are always formatted with argument 99, whatever the mode.
            txt_dodf6.Text = parent_form.text_change(ev_df[0], 99);
            txt_dodf7.Text = parent_form.text_change(ev_df[1], 99);
            txt_dodf8.Text = parent_form.text_change(ev_df[2], 99);
            txt_dodf9.Text = parent_form.text_change(ev_df[3], 99);
            txt_dodf10.Text = parent_form.text_change(ev_df[4], 99);
            txt_dodf11.Text = parent_form.text_change(ev_df[5], 99);
            txt_dodf12.Text = parent_form.text_change(ev_df[6], 99);
            txt_dodf13.Text = parent_form.text_change(ev_df[7], 99);
            // A delay of 0 selects the combo's single resource item, and any other delay is shown
            // as text. The delay combos keep the default editable style, so typed values are
            // accepted and parsed later by cmb_Leave.
            if(ev_dely[0] == 0) cmb_delay6.SelectedIndex = ev_dely[0];
            else cmb_delay6.Text = parent_form.text_change(ev_dely[0], 0);
            if(ev_dely[1] == 0) cmb_delay7.SelectedIndex = ev_dely[1];
            else cmb_delay7.Text = parent_form.text_change(ev_dely[1], 0);
            if(ev_dely[2] == 0) cmb_delay8.SelectedIndex = ev_dely[2];
            else cmb_delay8.Text = parent_form.text_change(ev_dely[2], 0);
            if(ev_dely[3] == 0) cmb_delay9.SelectedIndex = ev_dely[3];
            else cmb_delay9.Text = parent_form.text_change(ev_dely[3], 0);
            if(ev_dely[4] == 0) cmb_delay10.SelectedIndex = ev_dely[4];
            else cmb_delay10.Text = parent_form.text_change(ev_dely[4], 0);
            if(ev_dely[5] == 0) cmb_delay11.SelectedIndex = ev_dely[5];
            else cmb_delay11.Text = parent_form.text_change(ev_dely[5], 0);
            if(ev_dely[6] == 0) cmb_delay12.SelectedIndex = ev_dely[6];
            else cmb_delay12.Text = parent_form.text_change(ev_dely[6], 0);
            if(ev_dely[7] == 0) cmb_delay13.SelectedIndex = ev_dely[7];
            else cmb_delay13.Text = parent_form.text_change(ev_dely[7], 0);
            // Wait, standby and action are restored by index. Standby and action combos each hold
            // two resource items, so their stored values select item 0 or 1.
            cmb_wait6.SelectedIndex = ev_wt[0];
            cmb_wait7.SelectedIndex = ev_wt[1];
            cmb_wait8.SelectedIndex = ev_wt[2];
            cmb_wait9.SelectedIndex = ev_wt[3];
            cmb_wait10.SelectedIndex = ev_wt[4];
            cmb_wait11.SelectedIndex = ev_wt[5];
            cmb_wait12.SelectedIndex = ev_wt[6];
            cmb_wait13.SelectedIndex = ev_wt[7];
            cmb_stby6.SelectedIndex = ev_stby[0];
            cmb_stby7.SelectedIndex = ev_stby[1];
            cmb_stby8.SelectedIndex = ev_stby[2];
            cmb_stby9.SelectedIndex = ev_stby[3];
            cmb_stby10.SelectedIndex = ev_stby[4];
            cmb_stby11.SelectedIndex = ev_stby[5];
            cmb_stby12.SelectedIndex = ev_stby[6];
            cmb_stby13.SelectedIndex = ev_stby[7];
            cmb_act6.SelectedIndex = ev_act[0];
            cmb_act7.SelectedIndex = ev_act[1];
            cmb_act8.SelectedIndex = ev_act[2];
            cmb_act9.SelectedIndex = ev_act[3];
            cmb_act10.SelectedIndex = ev_act[4];
            cmb_act11.SelectedIndex = ev_act[5];
            cmb_act12.SelectedIndex = ev_act[6];
            cmb_act13.SelectedIndex = ev_act[7];
            // Without OP_DIO, outputs 0-3 are disabled along with their channel controls. With it,
            // each output's controls follow its loaded mode through the change method called with
            // false, which keeps the loaded level and difference.
            if((m_op_flg & OP_DIO) != OP_DIO) {
                lbl_ch6.Enabled = lbl_ch7.Enabled = lbl_ch8.Enabled = lbl_ch9.Enabled = false;
                cmb_ch6.Enabled = cmb_ch7.Enabled = cmb_ch8.Enabled = cmb_ch9.Enabled = false;
                grp_do6.Enabled = grp_do7.Enabled = grp_do8.Enabled = grp_do9.Enabled = false;
            } else {
                cmb_domd6_change(false);
                cmb_domd7_change(false);
                cmb_domd8_change(false);
                cmb_domd9_change(false);
            }
            // The same rule applies to outputs 4-7 under the OP_DO bit.
            if((m_op_flg & OP_DO) != OP_DO) {
                lbl_ch10.Enabled = lbl_ch11.Enabled = lbl_ch12.Enabled = lbl_ch13.Enabled = false;
                cmb_ch10.Enabled = cmb_ch11.Enabled = cmb_ch12.Enabled = cmb_ch13.Enabled = false;
                grp_do10.Enabled = grp_do11.Enabled = grp_do12.Enabled = grp_do13.Enabled = false;
            } else {
                cmb_domd10_change(false);
                cmb_domd11_change(false);
                cmb_domd12_change(false);
                cmb_domd13_change(false);
            }
            // ev_exe locks the mode and level of all eight outputs. It runs after the per-mode
            // enabling, so it overrides it.
            if(ev_exe) {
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
            // exe_flg disables every channel selector and group box. It comes last, so it
            // overrides all earlier enable choices, and Writing sends nothing in this state
            // either.
            if(exe_flg) {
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
        // 変更実行ボタン
        private void btn_ok_Click(object sender, EventArgs e) {
            // Each mode is unboxed as short, so this cast needs the values supplied by
            // make_SR23evdo_cmb to be boxed shorts.
            ev_md[0] = (short)cmb_domd6.SelectedValue;
            ev_md[1] = (short)cmb_domd7.SelectedValue;
            ev_md[2] = (short)cmb_domd8.SelectedValue;
            ev_md[3] = (short)cmb_domd9.SelectedValue;
            ev_md[4] = (short)cmb_domd10.SelectedValue;
            ev_md[5] = (short)cmb_domd11.SelectedValue;
            ev_md[6] = (short)cmb_domd12.SelectedValue;
            ev_md[7] = (short)cmb_domd13.SelectedValue;
            // Each level is parsed with the min that lvl_data_get gives for the mode just stored,
            // so the parse format follows the chosen mode.
            short min = 99;
            lvl_data_get(ev_md[0], ref min);
            ev_lvl[0] = parent_form.vol_change(txt_dolvl6.Text, min);
            min = 99; lvl_data_get(ev_md[1], ref min);
            ev_lvl[1] = parent_form.vol_change(txt_dolvl7.Text, min);
            min = 99; lvl_data_get(ev_md[2], ref min);
            ev_lvl[2] = parent_form.vol_change(txt_dolvl8.Text, min);
            min = 99; lvl_data_get(ev_md[3], ref min);
            ev_lvl[3] = parent_form.vol_change(txt_dolvl9.Text, min);
            min = 99; lvl_data_get(ev_md[4], ref min);
            ev_lvl[4] = parent_form.vol_change(txt_dolvl10.Text, min);
            min = 99; lvl_data_get(ev_md[5], ref min);
            ev_lvl[5] = parent_form.vol_change(txt_dolvl11.Text, min);
            min = 99; lvl_data_get(ev_md[6], ref min);
            ev_lvl[6] = parent_form.vol_change(txt_dolvl12.Text, min);
            min = 99; lvl_data_get(ev_md[7], ref min);
            ev_lvl[7] = parent_form.vol_change(txt_dolvl13.Text, min);
            // Differences are parsed with format 99 and narrowed to short.
            ev_df[0] = (short)parent_form.vol_change(txt_dodf6.Text, 99);
            ev_df[1] = (short)parent_form.vol_change(txt_dodf7.Text, 99);
            ev_df[2] = (short)parent_form.vol_change(txt_dodf8.Text, 99);
            ev_df[3] = (short)parent_form.vol_change(txt_dodf9.Text, 99);
            ev_df[4] = (short)parent_form.vol_change(txt_dodf10.Text, 99);
            ev_df[5] = (short)parent_form.vol_change(txt_dodf11.Text, 99);
            ev_df[6] = (short)parent_form.vol_change(txt_dodf12.Text, 99);
            ev_df[7] = (short)parent_form.vol_change(txt_dodf13.Text, 99);
            ev_wt[0] = (short)cmb_wait6.SelectedIndex;
            ev_wt[1] = (short)cmb_wait7.SelectedIndex;
            ev_wt[2] = (short)cmb_wait8.SelectedIndex;
            ev_wt[3] = (short)cmb_wait9.SelectedIndex;
            ev_wt[4] = (short)cmb_wait10.SelectedIndex;
            ev_wt[5] = (short)cmb_wait11.SelectedIndex;
            ev_wt[6] = (short)cmb_wait12.SelectedIndex;
            ev_wt[7] = (short)cmb_wait13.SelectedIndex;
            // Delays are parsed again with cmb_Leave and limits 0 and 9999, the same call the
            // delay Leave handlers make, so a value still being edited is also taken.
            ev_dely[0] = cmb_Leave(ref cmb_delay6, 0, 9999, 0);
            ev_dely[1] = cmb_Leave(ref cmb_delay7, 0, 9999, 0);
            ev_dely[2] = cmb_Leave(ref cmb_delay8, 0, 9999, 0);
            ev_dely[3] = cmb_Leave(ref cmb_delay9, 0, 9999, 0);
            ev_dely[4] = cmb_Leave(ref cmb_delay10, 0, 9999, 0);
            ev_dely[5] = cmb_Leave(ref cmb_delay11, 0, 9999, 0);
            ev_dely[6] = cmb_Leave(ref cmb_delay12, 0, 9999, 0);
            ev_dely[7] = cmb_Leave(ref cmb_delay13, 0, 9999, 0);
            // Standby and action are stored as item indexes 0 or 1, the same form in which the
            // Load handler restored them.
            ev_stby[0] = (short)cmb_stby6.SelectedIndex;
            ev_stby[1] = (short)cmb_stby7.SelectedIndex;
            ev_stby[2] = (short)cmb_stby8.SelectedIndex;
            ev_stby[3] = (short)cmb_stby9.SelectedIndex;
            ev_stby[4] = (short)cmb_stby10.SelectedIndex;
            ev_stby[5] = (short)cmb_stby11.SelectedIndex;
            ev_stby[6] = (short)cmb_stby12.SelectedIndex;
            ev_stby[7] = (short)cmb_stby13.SelectedIndex;
            ev_act[0] = (short)cmb_act6.SelectedIndex;
            ev_act[1] = (short)cmb_act7.SelectedIndex;
            ev_act[2] = (short)cmb_act8.SelectedIndex;
            ev_act[3] = (short)cmb_act9.SelectedIndex;
            ev_act[4] = (short)cmb_act10.SelectedIndex;
            ev_act[5] = (short)cmb_act11.SelectedIndex;
            ev_act[6] = (short)cmb_act12.SelectedIndex;
            ev_act[7] = (short)cmb_act13.SelectedIndex;
            // Runs the communication step with argument 1 once every array holds the edited
            // values. The button's DialogResult of OK then ends the dialog when it is shown
            // modally.
            ComExec(1);
        }
        // Do level ..(SR23)
        private void txt_evlvl_Leave(object sender, EventArgs e) {
            // Handler for txt_dolvl6. It parses the typed level, passes it by ref to
            // txt_evlvl_check with the output's current mode, redisplays the checked value with
            // format 99, and clears the range hint.
            int inx = parent_form.vol_change(txt_dolvl6.Text, 99);
            txt_evlvl_check(ev_md[0], ref inx); //レベル値範囲チェック
            txt_dolvl6.Text = parent_form.text_32bit_change(inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl6_Enter(object sender, EventArgs e) {
            // The hint uses ev_md[0], which cmb_domd6_change updates on every committed mode
            // change, together with the mode text shown in the combo.
            txt_evlvl_hint("DO6", ev_md[0], cmb_domd6.Text);
        }
        /// <summary>
        /// Handler for leaving txt_dolvl7 (output index 1). It runs the same steps as the
        /// txt_dolvl6 handler.
        /// </summary>
        private void txt_dolvl2_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dolvl7.Text, 99);
            txt_evlvl_check(ev_md[1], ref inx); //レベル値範囲チェック
            txt_dolvl7.Text = parent_form.text_32bit_change(inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl7_Enter(object sender, EventArgs e) {
            txt_evlvl_hint("DO7", ev_md[1], cmb_domd7.Text);
        }
        /// <summary>
        /// Handler for leaving txt_dolvl8 (output index 2).
        /// </summary>
        private void txt_dolvl3_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dolvl8.Text, 99);
            txt_evlvl_check(ev_md[2], ref inx); //レベル値範囲チェック
            txt_dolvl8.Text = parent_form.text_32bit_change(inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl8_Enter(object sender, EventArgs e) {
            txt_evlvl_hint("DO8", ev_md[2], cmb_domd8.Text);
        }
        /// <summary>
        /// Handler for leaving txt_dolvl9 (output index 3).
        /// </summary>
        private void txt_dolvl4_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dolvl9.Text, 99);
            txt_evlvl_check(ev_md[3], ref inx); //レベル値範囲チェック
            txt_dolvl9.Text = parent_form.text_32bit_change(inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl9_Enter(object sender, EventArgs e) {
            txt_evlvl_hint("DO9", ev_md[3], cmb_domd9.Text);
        }
        /// <summary>
        /// Handler for leaving txt_dolvl10 (output index 4).
        /// </summary>
        private void txt_dolvl5_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dolvl10.Text, 99);
            txt_evlvl_check(ev_md[4], ref inx); //レベル値範囲チェック
            txt_dolvl10.Text = parent_form.text_32bit_change(inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl10_Enter(object sender, EventArgs e) {
            txt_evlvl_hint("DO10", ev_md[4], cmb_domd10.Text);
        }
        /// <summary>
        /// Handler for leaving txt_dolvl11 (output index 5). From here on the handler names match
        /// their text boxes.
        /// </summary>
        private void txt_dolvl11_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dolvl11.Text, 99);
            txt_evlvl_check(ev_md[5], ref inx); //レベル値範囲チェック
            txt_dolvl11.Text = parent_form.text_32bit_change(inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl11_Enter(object sender, EventArgs e) {
            txt_evlvl_hint("DO11", ev_md[5], cmb_domd11.Text);
        }
        private void txt_dolvl12_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dolvl12.Text, 99);
            txt_evlvl_check(ev_md[6], ref inx); //レベル値範囲チェック
            txt_dolvl12.Text = parent_form.text_32bit_change(inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl12_Enter(object sender, EventArgs e) {
            txt_evlvl_hint("DO12", ev_md[6], cmb_domd12.Text);
        }
        private void txt_dolvl13_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dolvl13.Text, 99);
            txt_evlvl_check(ev_md[7], ref inx); //レベル値範囲チェック
            txt_dolvl13.Text = parent_form.text_32bit_change(inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dolvl13_Enter(object sender, EventArgs e) {
            txt_evlvl_hint("DO13", ev_md[7], cmb_domd13.Text);
        }
        // Do difference ..(SR23)
        private void txt_evdf_Leave(object sender, EventArgs e) {
            // Handler for txt_dodf6. It parses the text, passes the value through vol_check with
            // bounds 1 and 9999, redisplays it as a short with format 99, and clears the hint.
            int inx = parent_form.vol_change(txt_dodf6.Text, 99);
            parent_form.vol_check(ref inx, 1, 9999);
            txt_dodf6.Text = parent_form.text_change((short)inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf6_Enter(object sender, EventArgs e) {
            // The hint text states the same 1 to 9999 bounds that the Leave handler passes to
            // vol_check.
            parent_form.Para_Rang_Label("DO6_d (1 - 9999 Unit)");
        }
        /// <summary>
        /// Handler for leaving txt_dodf7 (output index 1).
        /// </summary>
        private void txt_dodf2_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dodf7.Text, 99);
            parent_form.vol_check(ref inx, 1, 9999);
            txt_dodf7.Text = parent_form.text_change((short)inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf7_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO7_d (1 - 9999 Unit)");
        }
        /// <summary>
        /// Handler for leaving txt_dodf8 (output index 2).
        /// </summary>
        private void txt_dodf3_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dodf8.Text, 99);
            parent_form.vol_check(ref inx, 1, 9999);
            txt_dodf8.Text = parent_form.text_change((short)inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf8_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO8_d (1 - 9999 Unit)");
        }
        /// <summary>
        /// Handler for leaving txt_dodf9 (output index 3).
        /// </summary>
        private void txt_dodf4_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dodf9.Text, 99);
            parent_form.vol_check(ref inx, 1, 9999);
            txt_dodf9.Text = parent_form.text_change((short)inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf9_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO9_d (1 - 9999 Unit)");
        }
        /// <summary>
        /// Handler for leaving txt_dodf10 (output index 4).
        /// </summary>
        private void txt_dodf5_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dodf10.Text, 99);
            parent_form.vol_check(ref inx, 1, 9999);
            txt_dodf10.Text = parent_form.text_change((short)inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf10_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO10_d (1 - 9999 Unit)");
        }
        private void txt_dodf11_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dodf11.Text, 99);
            parent_form.vol_check(ref inx, 1, 9999);
            txt_dodf11.Text = parent_form.text_change((short)inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf11_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO11_d (1 - 9999 Unit)");
        }
        private void txt_dodf12_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dodf12.Text, 99);
            parent_form.vol_check(ref inx, 1, 9999);
            txt_dodf12.Text = parent_form.text_change((short)inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf12_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO12_d (1 - 9999 Unit)");
        }
        private void txt_dodf13_Leave(object sender, EventArgs e) {
            int inx = parent_form.vol_change(txt_dodf13.Text, 99);
            parent_form.vol_check(ref inx, 1, 9999);
            txt_dodf13.Text = parent_form.text_change((short)inx, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_dodf13_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO13_d (1 - 9999 Unit)");
        }
        // Do delay time ..(SR23)
        private void cmb_delay1_Leave(object sender, EventArgs e) {
            // Handler for cmb_delay6. Unlike the level and difference handlers, which only rewrite
            // their text, it stores the parsed delay straight into ev_dely.
            ev_dely[0] = cmb_Leave(ref cmb_delay6, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay6_Enter(object sender, EventArgs e) {
            // "Off" here corresponds to the stored delay 0, which the Load handler shows by
            // selecting the combo's first item.
            parent_form.Para_Rang_Label("DO6_dL (Off, 1 - 9999 Sec)");
        }
        /// <summary>
        /// Handler for leaving cmb_delay7 (output index 1).
        /// </summary>
        private void cmb_delay2_Leave(object sender, EventArgs e) {
            ev_dely[1] = cmb_Leave(ref cmb_delay7, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay7_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO7_dL (Off, 1 - 9999 Sec)");
        }
        /// <summary>
        /// Handler for leaving cmb_delay8 (output index 2).
        /// </summary>
        private void cmb_delay3_Leave(object sender, EventArgs e) {
            ev_dely[2] = cmb_Leave(ref cmb_delay8, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay8_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO8_dL (Off, 1 - 9999 Sec)");
        }
        /// <summary>
        /// Handler for leaving cmb_delay9 (output index 3).
        /// </summary>
        private void cmb_delay4_Leave(object sender, EventArgs e) {
            ev_dely[3] = cmb_Leave(ref cmb_delay9, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay9_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO9_dL (Off, 1 - 9999 Sec)");
        }
        /// <summary>
        /// Handler for leaving cmb_delay10 (output index 4).
        /// </summary>
        private void cmb_delay5_Leave(object sender, EventArgs e) {
            ev_dely[4] = cmb_Leave(ref cmb_delay10, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay10_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO10_dL (Off, 1 - 9999 Sec)");
        }
        private void cmb_delay11_Leave(object sender, EventArgs e) {
            ev_dely[5] = cmb_Leave(ref cmb_delay11, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay11_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO11_dL (Off, 1 - 9999 Sec)");
        }
        private void cmb_delay12_Leave(object sender, EventArgs e) {
            ev_dely[6] = cmb_Leave(ref cmb_delay12, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay12_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO12_dL (Off, 1 - 9999 Sec)");
        }
        private void cmb_delay13_Leave(object sender, EventArgs e) {
            ev_dely[7] = cmb_Leave(ref cmb_delay13, 0, 9999, 0);
            parent_form.Para_Rang_Label("");
        }
        private void cmb_delay13_Enter(object sender, EventArgs e) {
            parent_form.Para_Rang_Label("DO13_dL (Off, 1 - 9999 Sec)");
        }
        // Do Mode change
        public void cmb_domd6_change(bool flg = true) {
            int dsel; short min = 99;
            if(flg) {
                ev_md[0] = (short)cmb_domd6.SelectedValue;
                // The value returned by lvl_data_get becomes the new level text, formatted with
                // the min it leaves.
                dsel = lvl_data_get(ev_md[0], ref min);
                txt_dolvl6.Text = parent_form.text_32bit_change(dsel, min);
                // Modes 20 and 21 reset the difference to 1, formatted with 0. Every other mode
                // resets it to 20, formatted with 99.
                if(ev_md[0] == 20 || ev_md[0] == 21) {
                    txt_dodf6.Text = parent_form.text_change(1, 0);
                } else {
                    txt_dodf6.Text = parent_form.text_change(20, 99);
                }
            }
            // Modes 1 to 8 enable level, difference, wait, delay and standby, while mode 0 or
            // anything above 8 disables them. For example, mode 5 enables the fields and mode 20
            // disables them. The action combo is left as it is.
            if((short)cmb_domd6.SelectedValue > 0 && (short)cmb_domd6.SelectedValue <= 8) {
                txt_dolvl6.Enabled = true; txt_dodf6.Enabled = true;
                cmb_wait6.Enabled = true; cmb_delay6.Enabled = true;
                cmb_stby6.Enabled = true;
            } else {
                txt_dolvl6.Enabled = false; txt_dodf6.Enabled = false;
                cmb_wait6.Enabled = false; cmb_delay6.Enabled = false;
                cmb_stby6.Enabled = false;
            }
            // event_mask is called last, after the enable changes, with the output index and its
            // group box.
            event_mask(0, grp_do6);
        }
        /// <summary>
        /// Raised only by a user selection, so a mode choice made by code does not reset level or
        /// difference.
        /// </summary>
        private void cmb_domd6_SelectionChangeCommitted(object sender, EventArgs e) {
            cmb_domd6_change();
        }
        /// <summary>
        /// The same steps for output index 1 (DO7) and grp_do7.
        /// </summary>
        public void cmb_domd7_change(bool flg = true) {
            int dsel; short min = 99;
            if(flg) {
                ev_md[1] = (short)cmb_domd7.SelectedValue;
                dsel = lvl_data_get(ev_md[1], ref min);
                txt_dolvl7.Text = parent_form.text_32bit_change(dsel, min);
                if(ev_md[1] == 20 || ev_md[1] == 21) {
                    txt_dodf7.Text = parent_form.text_change(1, 0);
                } else {
                    txt_dodf7.Text = parent_form.text_change(20, 99);
                }
            }
            if((short)cmb_domd7.SelectedValue > 0 && (short)cmb_domd7.SelectedValue <= 8) {
                txt_dolvl7.Enabled = true; txt_dodf7.Enabled = true;
                cmb_wait7.Enabled = true; cmb_delay7.Enabled = true;
                cmb_stby7.Enabled = true;
            } else {
                txt_dolvl7.Enabled = false; txt_dodf7.Enabled = false;
                cmb_wait7.Enabled = false; cmb_delay7.Enabled = false;
                cmb_stby7.Enabled = false;
            }
            event_mask(1, grp_do7);
        }
        private void cmb_domd7_SelectionChangeCommitted(object sender, EventArgs e) {
            cmb_domd7_change();
        }
        /// <summary>
        /// The same steps for output index 2 (DO8) and grp_do8.
        /// </summary>
        public void cmb_domd8_change(bool flg = true) {
            int dsel; short min = 99;
            if(flg) {
                ev_md[2] = (short)cmb_domd8.SelectedValue;
                dsel = lvl_data_get(ev_md[2], ref min);
                txt_dolvl8.Text = parent_form.text_32bit_change(dsel, min);
                if(ev_md[2] == 20 || ev_md[2] == 21) {
                    txt_dodf8.Text = parent_form.text_change(1, 0);
                } else {
                    txt_dodf8.Text = parent_form.text_change(20, 99);
                }
            }
            if((short)cmb_domd8.SelectedValue > 0 && (short)cmb_domd8.SelectedValue <= 8) {
                txt_dolvl8.Enabled = true; txt_dodf8.Enabled = true;
                cmb_wait8.Enabled = true; cmb_delay8.Enabled = true;
                cmb_stby8.Enabled = true;
            } else {
                txt_dolvl8.Enabled = false; txt_dodf8.Enabled = false;
                cmb_wait8.Enabled = false; cmb_delay8.Enabled = false;
                cmb_stby8.Enabled = false;
            }
            event_mask(2, grp_do8);
        }
        private void cmb_domd8_SelectionChangeCommitted(object sender, EventArgs e) {
            cmb_domd8_change();
        }
        /// <summary>
        /// The same steps for output index 3 (DO9) and grp_do9.
        /// </summary>
        public void cmb_domd9_change(bool flg = true) {
            int dsel; short min = 99;
            if(flg) {
                ev_md[3] = (short)cmb_domd9.SelectedValue;
                dsel = lvl_data_get(ev_md[3], ref min);
                txt_dolvl9.Text = parent_form.text_32bit_change(dsel, min);
                if(ev_md[3] == 20 || ev_md[3] == 21) {
                    txt_dodf9.Text = parent_form.text_change(1, 0);
                } else {
                    txt_dodf9.Text = parent_form.text_change(20, 99);
                }
            }
            if((short)cmb_domd9.SelectedValue > 0 && (short)cmb_domd9.SelectedValue <= 8) {
                txt_dolvl9.Enabled = true; txt_dodf9.Enabled = true;
                cmb_wait9.Enabled = true; cmb_delay9.Enabled = true;
                cmb_stby9.Enabled = true;
            } else {
                txt_dolvl9.Enabled = false; txt_dodf9.Enabled = false;
                cmb_wait9.Enabled = false; cmb_delay9.Enabled = false;
                cmb_stby9.Enabled = false;
            }
            event_mask(3, grp_do9);
        }
        private void cmb_domd9_SelectionChangeCommitted(object sender, EventArgs e) {
            cmb_domd9_change();
        }
        /// <summary>
        /// The same steps for output index 4 (DO10), the first output governed by OP_DO.
        /// </summary>
        public void cmb_domd10_change(bool flg = true) {
            int dsel; short min = 99;
            if(flg) {
                ev_md[4] = (short)cmb_domd10.SelectedValue;
                dsel = lvl_data_get(ev_md[4], ref min);
                txt_dolvl10.Text = parent_form.text_32bit_change(dsel, min);
                if(ev_md[4] == 20 || ev_md[4] == 21) {
                    txt_dodf10.Text = parent_form.text_change(1, 0);
                } else {
                    txt_dodf10.Text = parent_form.text_change(20, 99);
                }
            }
            if((short)cmb_domd10.SelectedValue > 0 && (short)cmb_domd10.SelectedValue <= 8) {
                txt_dolvl10.Enabled = true; txt_dodf10.Enabled = true;
                cmb_wait10.Enabled = true; cmb_delay10.Enabled = true;
                cmb_stby10.Enabled = true;
            } else {
                txt_dolvl10.Enabled = false; txt_dodf10.Enabled = false;
                cmb_wait10.Enabled = false; cmb_delay10.Enabled = false;
                cmb_stby10.Enabled = false;
            }
            event_mask(4, grp_do10);
        }
        private void cmb_domd10_SelectionChangeCommitted(object sender, EventArgs e) {
            cmb_domd10_change();
        }
        /// <summary>
        /// The same steps for output index 5 (DO11) and grp_do11.
        /// </summary>
        public void cmb_domd11_change(bool flg = true) {
            int dsel; short min = 99;
            if(flg) {
                ev_md[5] = (short)cmb_domd11.SelectedValue;
                dsel = lvl_data_get(ev_md[5], ref min);
                txt_dolvl11.Text = parent_form.text_32bit_change(dsel, min);
                if(ev_md[5] == 20 || ev_md[5] == 21) {
                    txt_dodf11.Text = parent_form.text_change(1, 0);
                } else {
                    txt_dodf11.Text = parent_form.text_change(20, 99);
                }
            }
            if((short)cmb_domd11.SelectedValue > 0 && (short)cmb_domd11.SelectedValue <= 8) {
                txt_dolvl11.Enabled = true; txt_dodf11.Enabled = true;
                cmb_wait11.Enabled = true; cmb_delay11.Enabled = true;
                cmb_stby11.Enabled = true;
            } else {
                txt_dolvl11.Enabled = false; txt_dodf11.Enabled = false;
                cmb_wait11.Enabled = false; cmb_delay11.Enabled = false;
                cmb_stby11.Enabled = false;
            }
            event_mask(5, grp_do11);
        }
        private void cmb_domd11_SelectionChangeCommitted(object sender, EventArgs e) {
            cmb_domd11_change();
        }
        /// <summary>
        /// The same steps for output index 6 (DO12) and grp_do12.
        /// </summary>
        public void cmb_domd12_change(bool flg = true) {
            int dsel; short min = 99;
            if(flg) {
                ev_md[6] = (short)cmb_domd12.SelectedValue;
                dsel = lvl_data_get(ev_md[6], ref min);
                txt_dolvl12.Text = parent_form.text_32bit_change(dsel, min);
                if(ev_md[6] == 20 || ev_md[6] == 21) {
                    txt_dodf12.Text = parent_form.text_change(1, 0);
                } else {
                    txt_dodf12.Text = parent_form.text_change(20, 99);
                }
            }
            if((short)cmb_domd12.SelectedValue > 0 && (short)cmb_domd12.SelectedValue <= 8) {
                txt_dolvl12.Enabled = true; txt_dodf12.Enabled = true;
                cmb_wait12.Enabled = true; cmb_delay12.Enabled = true;
                cmb_stby12.Enabled = true;
            } else {
                txt_dolvl12.Enabled = false; txt_dodf12.Enabled = false;
                cmb_wait12.Enabled = false; cmb_delay12.Enabled = false;
                cmb_stby12.Enabled = false;
            }
            event_mask(6, grp_do12);
        }
        private void cmb_domd12_SelectionChangeCommitted(object sender, EventArgs e) {
            cmb_domd12_change();
        }
        /// <summary>
        /// The same steps for output index 7 (DO13) and grp_do13.
        /// </summary>
        public void cmb_domd13_change(bool flg = true) {
            int dsel; short min = 99;
            if(flg) {
                ev_md[7] = (short)cmb_domd13.SelectedValue;
                dsel = lvl_data_get(ev_md[7], ref min);
                txt_dolvl13.Text = parent_form.text_32bit_change(dsel, min);
                if(ev_md[7] == 20 || ev_md[7] == 21) {
                    txt_dodf13.Text = parent_form.text_change(1, 0);
                } else {
                    txt_dodf13.Text = parent_form.text_change(20, 99);
                }
            }
            if((short)cmb_domd13.SelectedValue > 0 && (short)cmb_domd13.SelectedValue <= 8) {
                txt_dolvl13.Enabled = true; txt_dodf13.Enabled = true;
                cmb_wait13.Enabled = true; cmb_delay13.Enabled = true;
                cmb_stby13.Enabled = true;
            } else {
                txt_dolvl13.Enabled = false; txt_dodf13.Enabled = false;
                cmb_wait13.Enabled = false; cmb_delay13.Enabled = false;
                cmb_stby13.Enabled = false;
            }
            event_mask(7, grp_do13);
        }
        private void cmb_domd13_SelectionChangeCommitted(object sender, EventArgs e) {
            cmb_domd13_change();
        }

        // ch change
        private void cmb_ch6_SelectedIndexChanged(object sender, EventArgs e) {
            // Stores the combo index as the channel of output 0 and reapplies event_mask. This
            // also runs during Load when SelectedIndex is assigned, and the stored channel decides
            // in Writing whether the output's parameters are sent.
            ev_ch[0] = (short)cmb_ch6.SelectedIndex;
            event_mask(0, grp_do6);
        }
        private void cmb_ch7_SelectedIndexChanged(object sender, EventArgs e) {
            // The same for output 1 and grp_do7.
            ev_ch[1] = (short)cmb_ch7.SelectedIndex;
            event_mask(1, grp_do7);
        }
        private void cmb_ch8_SelectedIndexChanged(object sender, EventArgs e) {
            // The same for output 2 and grp_do8.
            ev_ch[2] = (short)cmb_ch8.SelectedIndex;
            event_mask(2, grp_do8);
        }
        private void cmb_ch9_SelectedIndexChanged(object sender, EventArgs e) {
            // The same for output 3 and grp_do9.
            ev_ch[3] = (short)cmb_ch9.SelectedIndex;
            event_mask(3, grp_do9);
        }
        private void cmb_ch10_SelectedIndexChanged(object sender, EventArgs e) {
            // The same for output 4 and grp_do10.
            ev_ch[4] = (short)cmb_ch10.SelectedIndex;
            event_mask(4, grp_do10);
        }
        private void cmb_ch11_SelectedIndexChanged(object sender, EventArgs e) {
            // The same for output 5 and grp_do11.
            ev_ch[5] = (short)cmb_ch11.SelectedIndex;
            event_mask(5, grp_do11);
        }
        private void cmb_ch12_SelectedIndexChanged(object sender, EventArgs e) {
            // The same for output 6 and grp_do12.
            ev_ch[6] = (short)cmb_ch12.SelectedIndex;
            event_mask(6, grp_do12);
        }
        private void cmb_ch13_SelectedIndexChanged(object sender, EventArgs e) {
            // The same for output 7 and grp_do13.
            ev_ch[7] = (short)cmb_ch13.SelectedIndex;
            event_mask(7, grp_do13);
        }
    }
}
