/*
 * Edits the run-program settings of the selected controller channel: Reading pulls ranges, modes,
 * per-pattern data and per-step data from device addresses into the public arrays, the controls
 * and sub-dialogs edit those arrays, and Writing pushes them back in a fixed order. Steps are kept
 * in one flat array where each pattern's steps follow the previous pattern's, so an offset is the
 * sum of the earlier end_step values, as get_step_index computes. Two layouts exist, chosen by
 * version_info: 0 keeps TS times per pattern with 20 patterns and 400 steps, and 1 keeps them per
 * step with 10 patterns and 150 steps. FP23_PROG_Load calls ComExec(0x00, true) and then ViewInit,
 * and the OK button calls ComExec(0x01, true) after copying the controls into the fields.
 * make_save_data and read_save_data copy the same fields to and from an FP23_Pattern_Data
 * snapshot, and read_save_data ends by refreshing the view.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP23_PROG : SR23_Form
    {
        /// <summary>
        /// Machine type name captured in FP23_PROG_Load; Reading compares it with "FP23" to decide
        /// how pv_m is read.
        /// </summary>
        private string type;
        /// <summary>
        /// Per-channel running flags, index 0 for sub 1 and index 1 for sub 2, set by Reading from
        /// bit 0 of address 288. They are only ever set to true here, and they lock the pattern
        /// split, time unit, stop mode, program wait and the end-step writes.
        /// </summary>
        private bool[] prun_flg = new bool[2];
        /// <summary>
        /// Pattern capacity: 20 by default, and Reading lowers it to 10 when the version read
        /// selects version_info 1. It bounds the copy loops and the pattern split, so it must be
        /// set before ptn_cnt or STEP_MAX is derived.
        /// </summary>
        public short PTN_INI_MAX = 20;
        /// <summary>
        /// Step capacity across all patterns: 400 by default and 150 for version_info 1. Divided by
        /// PTN_INI_MAX it gives the steps per pattern, 20 or 15.
        /// </summary>
        public short STEP_INI_MAX = 400;
        /// <summary>
        /// Step budget for the current pattern count, ptn_cnt * (STEP_INI_MAX / PTN_INI_MAX) with
        /// integer division. For example, 8 patterns with 400/20 gives 8 * 20 = 160; with
        /// version_info 1, 4 patterns give 4 * 15 = 60.
        /// </summary>
        public short STEP_MAX;
        /// <summary>
        /// Per-pattern arrays indexed by the 0-based pattern number. end_step is both the step
        /// count written to the device and the length of that pattern's block in the flat step
        /// arrays.
        /// </summary>
        public short[] str_step = new short[20];
        public short[] end_step = new short[20];
        public short[] exec_cnt = new short[20];
        public int[] start_sv = new int[20];
        public short[] gua_zone = new short[20];
        public short[] gua_time = new short[20];
        public short[] pv_start = new short[20];
        public short[] rep_sstp = new short[20];
        public short[] rep_estp = new short[20];
        public short[] rep_scnt = new short[20];
        public short[] ts1on_st = new short[20];
        /// <summary>
        /// The tsN_tm arrays have two uses: with version_info 0 they are indexed by pattern (only
        /// the first 20 used), and with version_info 1 by flat step index (up to 150). The matching
        /// tsN_st arrays are only used in the per-pattern layout.
        /// </summary>
        public short[] ts1on_tm = new short[150];			/* TS1 ON時間 */
        public short[] ts1of_st = new short[20];
        public short[] ts1of_tm = new short[150];			/* TS1 OFF時間 */
        public short[] ts2on_st = new short[20];
        public short[] ts2on_tm = new short[150];			/* TS2 ON時間 */
        public short[] ts2of_st = new short[20];
        public short[] ts2of_tm = new short[150];			/* TS2 OFF時間 */
        public short[] ts3on_st = new short[20];
        public short[] ts3on_tm = new short[150];			/* TS3 ON時間 */
        public short[] ts3of_st = new short[20];
        public short[] ts3of_tm = new short[150];			/* TS3 OFF時間 */
        public short[] ts4on_st = new short[20];
        public short[] ts4on_tm = new short[150];			/* TS4 ON時間 */
        public short[] ts4of_st = new short[20];
        public short[] ts4of_tm = new short[150];			/* TS4 OFF時間 */
        public short[] ts5on_st = new short[20];
        public short[] ts5on_tm = new short[150];			/* TS5 ON時間 */
        public short[] ts5of_st = new short[20];
        public short[] ts5of_tm = new short[150];			/* TS5 OFF時間 */
        public short[] ts6on_st = new short[20];
        public short[] ts6on_tm = new short[150];			/* TS6 ON時間 */
        public short[] ts6of_st = new short[20];
        public short[] ts6of_tm = new short[150];			/* TS6 OFF時間 */
        public short[] ts7on_st = new short[20];
        public short[] ts7on_tm = new short[150];			/* TS7 ON時間 */
        public short[] ts7of_st = new short[20];
        public short[] ts7of_tm = new short[150];			/* TS7 OFF時間 */
        public short[] ts8on_st = new short[20];
        public short[] ts8on_tm = new short[150];			/* TS8 ON時間 */
        public short[] ts8of_st = new short[20];
        public short[] ts8of_tm = new short[150];			/* TS8 OFF時間 */
        /// <summary>
        /// Per-pattern event and digital-output values. Each is written only when its mode word in
        /// ev_mode or do_mode targets this channel, and ptn_do6..9 and ptn_do10..13 only when the
        /// OP_DIO or OP_DO option bit is set.
        /// </summary>
        public short[] ptn_ev1 = new short[20];
        public short[] ptn_ev2 = new short[20];
        public short[] ptn_ev3 = new short[20];
        public short[] ptn_do1 = new short[20];
        public short[] ptn_do2 = new short[20];
        public short[] ptn_do3 = new short[20];
        public short[] ptn_do4 = new short[20];
        public short[] ptn_do5 = new short[20];
        public short[] ptn_do6 = new short[20];
        public short[] ptn_do7 = new short[20];
        public short[] ptn_do8 = new short[20];
        public short[] ptn_do9 = new short[20];
        public short[] ptn_do10 = new short[20];
        public short[] ptn_do11 = new short[20];
        public short[] ptn_do12 = new short[20];
        public short[] ptn_do13 = new short[20];
        /// <summary>
        /// Flat step arrays shared by all patterns; pattern k's steps start at get_step_index(k).
        /// step_sv is int but is filled from and written as 16-bit values.
        /// </summary>
        public int[] step_sv = new int[400];
        public short[] step_tm = new short[400];
        public short[] step_pid = new short[400];
        /// <summary>
        /// Mode words read from addresses 1280 onward in strides of 8. Writing splits each into a
        /// high byte, compared with m_sub - 1, and a low byte, which must be 1..6 for the matching
        /// pattern value to be sent.
        /// </summary>
        public short[] ev_mode = new short[3];
        public short[] do_mode = new short[13];
        /// <summary>
        /// Layout selector, 0 or 1, derived in Reading from the low byte of address 68; most copy,
        /// init and transfer code branches on it.
        /// </summary>
        public short version_info;
        /// <summary>
        /// Set to 1 only for type name "FP23A"; it gates prog_end in the snapshot, in Reading and
        /// Writing, and the enable state of cmb_efix.
        /// </summary>
        public short version;
        public short prog_mode;
        /// <summary>
        /// True when any of the ten DI assignment words selects the value Reading tests for; it
        /// disables the program-mode combo and skips writing prog_mode.
        /// </summary>
        private bool di_fix;
        /// <summary>
        /// Pattern count assigned to channel 1. Sub 1 uses ch1_ptn patterns and sub 2 uses
        /// PTN_INI_MAX - ch1_ptn, so ptn_cnt must be rederived whenever ch1_ptn or the capacity
        /// changes.
        /// </summary>
        public short ch1_ptn;
        public short ptn_cnt;
        public short str_ptn;
        /// <summary>
        /// True when DI5 or DI8 is assigned one of the codes Reading tests for; it locks the
        /// start-pattern combo and skips writing str_ptn.
        /// </summary>
        private bool di_sptn;
        public short time_unit;
        public short stop_mode;
        public short so_mode;
        public short prog_wait;
        public short adv_mode;
        public short adv_time;
        public short fix_sv;
        public short pid_no;
        public short fix_move;
        public short prog_end;

        /// <summary>
        /// 0-based pattern chosen by the last btn_pN click, set just before pattern_set opens a
        /// dialog that receives this form.
        /// </summary>
        public int ptn_index;
        /// <summary>
        /// Channel number of the selected machine (m_sub), used as prun_flg[sub_adr - 1], so only
        /// values 1 and 2 are valid.
        /// </summary>
        private short sub_adr;
        /// <summary>
        /// Set when bit 0 of address 260 is 1. Reading then skips the pattern and step download,
        /// Writing sends nothing, and ViewInit disables every editing control. Nothing in this
        /// class clears it.
        /// </summary>
        private bool exe_flg;
        private bool run_flg;
        /// <summary>
        /// Top three bits of the machine's m_op_flg, masked in FP23_PROG_Load; Reading reads pv_m
        /// only for two specific values of it.
        /// </summary>
        private UInt32 op_type;
        /// <summary>
        /// PV move mode read in Reading; when it equals 3 the PV range is passed through
        /// parent_form.sr23_abs.
        /// </summary>
        private short pv_m;
        /// <summary>
        /// Set by Reading when the FP23 path finds bit 0 of address 288 set; while true, Writing
        /// skips every EV and DO write.
        /// </summary>
        public bool ev_exe = false;

        /// <summary>
        /// Snapshot filled by make_save_data and consumed by read_save_data; both copy the same
        /// field set, so a field added to one must be added to the other.
        /// </summary>
        public FP23_Pattern_Data Save_data = new FP23_Pattern_Data();
        // プロパティデータに現在開いている情報を書き込む
        public void make_save_data()
        {

            // Capacities are copied first; the loops below are bounded by this form's PTN_INI_MAX
            // and STEP_INI_MAX, so a version_info 1 snapshot holds only 10 patterns and 150 steps.
            Save_data.PTN_INI_MAX = this.PTN_INI_MAX;
            Save_data.STEP_INI_MAX = this.STEP_INI_MAX;
            Save_data.STEP_MAX = this.STEP_MAX;
            Save_data.di_fix = this.di_fix;
            Save_data.di_sptn = this.di_sptn;
            Save_data.version_info = this.version_info;
            Save_data.version = this.version;
            Save_data.prog_mode = this.prog_mode;
            Save_data.ch1_ptn = this.ch1_ptn;
            Save_data.ptn_cnt = this.ptn_cnt;
            Save_data.str_ptn = this.str_ptn;
            Save_data.time_unit = this.time_unit;
            Save_data.stop_mode = this.stop_mode;
            Save_data.so_mode = this.so_mode;
            Save_data.prog_wait = this.prog_wait;
            Save_data.adv_mode = this.adv_mode;
            Save_data.adv_time = this.adv_time;
            Save_data.fix_sv = this.fix_sv;
            Save_data.pid_no = this.pid_no;
            Save_data.fix_move = this.fix_move;
            // prog_end is included only for version 1, matching the only case where Reading
            // fetches it.
            if (this.version == 1)
            {
                Save_data.prog_end = this.prog_end;
            }
            Save_data.sc_l = this.sc_l;
            Save_data.sc_h = this.sc_h;
            Save_data.sv_l = this.sv_l;
            Save_data.sv_h = this.sv_h;

            // Three event modes and thirteen DO modes, the fixed sizes of ev_mode and do_mode.
            for (int i = 0; i < 3; i++)
            {
                Save_data.ev_mode[i] = this.ev_mode[i];
            }
            for (int i = 0; i < 13; i++)
            {
                Save_data.do_mode[i] = this.do_mode[i];
            }

            for (int i = 0; i < this.PTN_INI_MAX; i++)
            {
                Save_data.str_step[i] = this.str_step[i];
                Save_data.end_step[i] = this.end_step[i];
                Save_data.exec_cnt[i] = this.exec_cnt[i];
                Save_data.start_sv[i] = this.start_sv[i];
                Save_data.gua_zone[i] = this.gua_zone[i];
                Save_data.gua_time[i] = this.gua_time[i];
                Save_data.pv_start[i] = this.pv_start[i];
                Save_data.rep_sstp[i] = this.rep_sstp[i];
                Save_data.rep_estp[i] = this.rep_estp[i];
                Save_data.rep_scnt[i] = this.rep_scnt[i];
                // In layout 0 the TS values belong to patterns, so they are copied in the pattern
                // loop using the pattern index.
                if (this.version_info == 0)
                {
                    Save_data.ts1on_st[i] = this.ts1on_st[i];
                    Save_data.ts1on_tm[i] = this.ts1on_tm[i];
                    Save_data.ts1of_st[i] = this.ts1of_st[i];
                    Save_data.ts1of_tm[i] = this.ts1of_tm[i];
                    Save_data.ts2on_st[i] = this.ts2on_st[i];
                    Save_data.ts2on_tm[i] = this.ts2on_tm[i];
                    Save_data.ts2of_st[i] = this.ts2of_st[i];
                    Save_data.ts2of_tm[i] = this.ts2of_tm[i];
                    Save_data.ts3on_st[i] = this.ts3on_st[i];
                    Save_data.ts3on_tm[i] = this.ts3on_tm[i];
                    Save_data.ts3of_st[i] = this.ts3of_st[i];
                    Save_data.ts3of_tm[i] = this.ts3of_tm[i];
                    Save_data.ts4on_st[i] = this.ts4on_st[i];
                    Save_data.ts4on_tm[i] = this.ts4on_tm[i];
                    Save_data.ts4of_st[i] = this.ts4of_st[i];
                    Save_data.ts4of_tm[i] = this.ts4of_tm[i];
                    Save_data.ts5on_st[i] = this.ts5on_st[i];
                    Save_data.ts5on_tm[i] = this.ts5on_tm[i];
                    Save_data.ts5of_st[i] = this.ts5of_st[i];
                    Save_data.ts5of_tm[i] = this.ts5of_tm[i];
                    Save_data.ts6on_st[i] = this.ts6on_st[i];
                    Save_data.ts6on_tm[i] = this.ts6on_tm[i];
                    Save_data.ts6of_st[i] = this.ts6of_st[i];
                    Save_data.ts6of_tm[i] = this.ts6of_tm[i];
                    Save_data.ts7on_st[i] = this.ts7on_st[i];
                    Save_data.ts7on_tm[i] = this.ts7on_tm[i];
                    Save_data.ts7of_st[i] = this.ts7of_st[i];
                    Save_data.ts7of_tm[i] = this.ts7of_tm[i];
                    Save_data.ts8on_st[i] = this.ts8on_st[i];
                    Save_data.ts8on_tm[i] = this.ts8on_tm[i];
                    Save_data.ts8of_st[i] = this.ts8of_st[i];
                    Save_data.ts8of_tm[i] = this.ts8of_tm[i];
                }
                Save_data.ptn_ev1[i] = this.ptn_ev1[i];
                Save_data.ptn_ev2[i] = this.ptn_ev2[i];
                Save_data.ptn_ev3[i] = this.ptn_ev3[i];
                Save_data.ptn_do1[i] = this.ptn_do1[i];
                Save_data.ptn_do2[i] = this.ptn_do2[i];
                Save_data.ptn_do3[i] = this.ptn_do3[i];
                Save_data.ptn_do4[i] = this.ptn_do4[i];
                Save_data.ptn_do5[i] = this.ptn_do5[i];
                Save_data.ptn_do6[i] = this.ptn_do6[i];
                Save_data.ptn_do7[i] = this.ptn_do7[i];
                Save_data.ptn_do8[i] = this.ptn_do8[i];
                Save_data.ptn_do9[i] = this.ptn_do9[i];
                Save_data.ptn_do10[i] = this.ptn_do10[i];
                Save_data.ptn_do11[i] = this.ptn_do11[i];
                Save_data.ptn_do12[i] = this.ptn_do12[i];
                Save_data.ptn_do13[i] = this.ptn_do13[i];

            }
            // In layout 1 the TS times belong to steps, so they are copied here by flat step index
            // instead of in the pattern loop above.
            for (int i = 0; i < this.STEP_INI_MAX; i++)
            {
                Save_data.step_sv[i] = step_sv[i];
                Save_data.step_tm[i] = step_tm[i];
                Save_data.step_pid[i] = step_pid[i];
                if (this.version_info == 1)
                {
                    Save_data.ts1on_tm[i] = ts1on_tm[i];
                    Save_data.ts1of_tm[i] = ts1of_tm[i];
                    Save_data.ts2on_tm[i] = ts2on_tm[i];
                    Save_data.ts2of_tm[i] = ts2of_tm[i];
                    Save_data.ts3on_tm[i] = ts3on_tm[i];
                    Save_data.ts3of_tm[i] = ts3of_tm[i];
                    Save_data.ts4on_tm[i] = ts4on_tm[i];
                    Save_data.ts4of_tm[i] = ts4of_tm[i];
                    Save_data.ts5on_tm[i] = ts5on_tm[i];
                    Save_data.ts5of_tm[i] = ts5of_tm[i];
                    Save_data.ts6on_tm[i] = ts6on_tm[i];
                    Save_data.ts6of_tm[i] = ts6of_tm[i];
                    Save_data.ts7on_tm[i] = ts7on_tm[i];
                    Save_data.ts7of_tm[i] = ts7of_tm[i];
                    Save_data.ts8on_tm[i] = ts8on_tm[i];
                    Save_data.ts8of_tm[i] = ts8of_tm[i];
                }

            }
        }

        // プロパティデータに保存しておいた情報を読み込んで展開する
        public void read_save_data(FP23_Pattern_Data data)
        {
            // Capacities and version_info are restored before the loops because the loop bounds
            // and the per-pattern or per-step TS branches depend on them.
            this.PTN_INI_MAX = data.PTN_INI_MAX;
            this.STEP_INI_MAX = data.STEP_INI_MAX;
            this.STEP_MAX = data.STEP_MAX;
            this.di_fix = data.di_fix;
            this.di_sptn = data.di_sptn;
            this.version_info = data.version_info;
            this.version = data.version;
            this.prog_mode = data.prog_mode;
            this.ch1_ptn = data.ch1_ptn;
            this.ptn_cnt = data.ptn_cnt;
            this.str_ptn = data.str_ptn;
            this.time_unit = data.time_unit;
            this.stop_mode = data.stop_mode;
            this.so_mode = data.so_mode;
            this.prog_wait = data.prog_wait;
            this.adv_mode = data.adv_mode;
            this.adv_time = data.adv_time;
            this.fix_sv = data.fix_sv;
            this.pid_no = data.pid_no;
            this.fix_move = data.fix_move;
            // Uses the restored version, so prog_end keeps its current value when the snapshot is
            // not version 1.
            if (this.version == 1)
            {
                this.prog_end = data.prog_end;
            }
            this.sc_l = data.sc_l;
            this.sc_h = data.sc_h;
            this.sv_l = data.sv_l;
            this.sv_h = data.sv_h;

            for (int i = 0; i < 3; i++)
            {
                this.ev_mode[i] = data.ev_mode[i];
            }
            for (int i = 0; i < 13; i++)
            {
                this.do_mode[i] = data.do_mode[i];
            }
            // Mirrors the pattern loop in make_save_data, including the TS copy by pattern index
            // in layout 0.
            for (int i = 0; i < this.PTN_INI_MAX; i++)
            {
                this.str_step[i] = data.str_step[i];
                this.end_step[i] = data.end_step[i];
                this.exec_cnt[i] = data.exec_cnt[i];
                this.start_sv[i] = data.start_sv[i];
                this.gua_zone[i] = data.gua_zone[i];
                this.gua_time[i] = data.gua_time[i];
                this.pv_start[i] = data.pv_start[i];
                this.rep_sstp[i] = data.rep_sstp[i];
                this.rep_estp[i] = data.rep_estp[i];
                this.rep_scnt[i] = data.rep_scnt[i];
                if (this.version_info == 0)
                {
                    this.ts1on_st[i] = data.ts1on_st[i];
                    this.ts1on_tm[i] = data.ts1on_tm[i];
                    this.ts1of_st[i] = data.ts1of_st[i];
                    this.ts1of_tm[i] = data.ts1of_tm[i];
                    this.ts2on_st[i] = data.ts2on_st[i];
                    this.ts2on_tm[i] = data.ts2on_tm[i];
                    this.ts2of_st[i] = data.ts2of_st[i];
                    this.ts2of_tm[i] = data.ts2of_tm[i];
                    this.ts3on_st[i] = data.ts3on_st[i];
                    this.ts3on_tm[i] = data.ts3on_tm[i];
                    this.ts3of_st[i] = data.ts3of_st[i];
                    this.ts3of_tm[i] = data.ts3of_tm[i];
                    this.ts4on_st[i] = data.ts4on_st[i];
                    this.ts4on_tm[i] = data.ts4on_tm[i];
                    this.ts4of_st[i] = data.ts4of_st[i];
                    this.ts4of_tm[i] = data.ts4of_tm[i];
                    this.ts5on_st[i] = data.ts5on_st[i];
                    this.ts5on_tm[i] = data.ts5on_tm[i];
                    this.ts5of_st[i] = data.ts5of_st[i];
                    this.ts5of_tm[i] = data.ts5of_tm[i];
                    this.ts6on_st[i] = data.ts6on_st[i];
                    this.ts6on_tm[i] = data.ts6on_tm[i];
                    this.ts6of_st[i] = data.ts6of_st[i];
                    this.ts6of_tm[i] = data.ts6of_tm[i];
                    this.ts7on_st[i] = data.ts7on_st[i];
                    this.ts7on_tm[i] = data.ts7on_tm[i];
                    this.ts7of_st[i] = data.ts7of_st[i];
                    this.ts7of_tm[i] = data.ts7of_tm[i];
                    this.ts8on_st[i] = data.ts8on_st[i];
                    this.ts8on_tm[i] = data.ts8on_tm[i];
                    this.ts8of_st[i] = data.ts8of_st[i];
                    this.ts8of_tm[i] = data.ts8of_tm[i];
                }
                this.ptn_ev1[i] = data.ptn_ev1[i];
                this.ptn_ev2[i] = data.ptn_ev2[i];
                this.ptn_ev3[i] = data.ptn_ev3[i];
                this.ptn_do1[i] = data.ptn_do1[i];
                this.ptn_do2[i] = data.ptn_do2[i];
                this.ptn_do3[i] = data.ptn_do3[i];
                this.ptn_do4[i] = data.ptn_do4[i];
                this.ptn_do5[i] = data.ptn_do5[i];
                this.ptn_do6[i] = data.ptn_do6[i];
                this.ptn_do7[i] = data.ptn_do7[i];
                this.ptn_do8[i] = data.ptn_do8[i];
                this.ptn_do9[i] = data.ptn_do9[i];
                this.ptn_do10[i] = data.ptn_do10[i];
                this.ptn_do11[i] = data.ptn_do11[i];
                this.ptn_do12[i] = data.ptn_do12[i];
                this.ptn_do13[i] = data.ptn_do13[i];
            }
            // Mirrors the step loop in make_save_data, with TS times copied per step only in
            // layout 1.
            for (int i = 0; i < this.STEP_INI_MAX; i++)
            {
                this.step_sv[i] = data.step_sv[i];
                this.step_tm[i] = data.step_tm[i];
                this.step_pid[i] = data.step_pid[i];
                if (this.version_info == 1)
                {
                    this.ts1on_tm[i] = data.ts1on_tm[i];
                    this.ts1of_tm[i] = data.ts1of_tm[i];
                    this.ts2on_tm[i] = data.ts2on_tm[i];
                    this.ts2of_tm[i] = data.ts2of_tm[i];
                    this.ts3on_tm[i] = data.ts3on_tm[i];
                    this.ts3of_tm[i] = data.ts3of_tm[i];
                    this.ts4on_tm[i] = data.ts4on_tm[i];
                    this.ts4of_tm[i] = data.ts4of_tm[i];
                    this.ts5on_tm[i] = data.ts5on_tm[i];
                    this.ts5of_tm[i] = data.ts5of_tm[i];
                    this.ts6on_tm[i] = data.ts6on_tm[i];
                    this.ts6of_tm[i] = data.ts6of_tm[i];
                    this.ts7on_tm[i] = data.ts7on_tm[i];
                    this.ts7of_tm[i] = data.ts7of_tm[i];
                    this.ts8on_tm[i] = data.ts8on_tm[i];
                    this.ts8of_tm[i] = data.ts8of_tm[i];
                }
            }

            // Rebuilds all controls from the restored fields, which also recomputes ptn_cnt from
            // ch1_ptn and resets button states.
            ViewInit();
        }

        // パターン情報を初期値にする
        public void ptn_info_ini(Int16 inx)
        {
            // Pattern 0 starts with steps 1 to 20 and every other pattern with 0 to 0; ptn_cnt
            // changes rely on these defaults when they add patterns.
            if (inx == 0)
            {
                this.str_step[inx] = 1;
                this.end_step[inx] = 20;
            }
            else
            {
                this.str_step[inx] = 0;
                this.end_step[inx] = 0;
            }
            this.exec_cnt[inx] = 1;
            // The start SV default of 0 is clamped into the current SV range; with sv_l = 100 and
            // sv_h = 500 it becomes 100, and with sv_l = -50 it stays 0.
            this.start_sv[inx] = 0;
            if (this.start_sv[inx] < sv_l)
            {
                this.start_sv[inx] = sv_l;
            }
            if (this.start_sv[inx] > sv_h)
            {
                this.start_sv[inx] = sv_h;
            }
            this.gua_zone[inx] = 0;
            this.gua_time[inx] = 0;
            this.pv_start[inx] = 0;
            this.rep_sstp[inx] = 1;
            this.rep_estp[inx] = 1;
            this.rep_scnt[inx] = 1;
            // TS defaults are per pattern only in layout 0; in layout 1 they are reset per step by
            // step_info_ini.
            if (this.version_info == 0)
            {
                this.ts1on_st[inx] = 0;
                this.ts1on_tm[inx] = 0;
                this.ts1of_st[inx] = 0;
                this.ts1of_tm[inx] = 0;
                this.ts2on_st[inx] = 0;
                this.ts2on_tm[inx] = 0;
                this.ts2of_st[inx] = 0;
                this.ts2of_tm[inx] = 0;
                this.ts3on_st[inx] = 0;
                this.ts3on_tm[inx] = 0;
                this.ts3of_st[inx] = 0;
                this.ts3of_tm[inx] = 0;
                this.ts4on_st[inx] = 0;
                this.ts4on_tm[inx] = 0;
                this.ts4of_st[inx] = 0;
                this.ts4of_tm[inx] = 0;
                this.ts5on_st[inx] = 0;
                this.ts5on_tm[inx] = 0;
                this.ts5of_st[inx] = 0;
                this.ts5of_tm[inx] = 0;
                this.ts6on_st[inx] = 0;
                this.ts6on_tm[inx] = 0;
                this.ts6of_st[inx] = 0;
                this.ts6of_tm[inx] = 0;
                this.ts7on_st[inx] = 0;
                this.ts7on_tm[inx] = 0;
                this.ts7of_st[inx] = 0;
                this.ts7of_tm[inx] = 0;
                this.ts8on_st[inx] = 0;
                this.ts8on_tm[inx] = 0;
                this.ts8of_st[inx] = 0;
                this.ts8of_tm[inx] = 0;
            }
            this.ptn_ev1[inx] = 0;
            this.ptn_ev2[inx] = 0;
            this.ptn_ev3[inx] = 0;
            this.ptn_do1[inx] = 0;
            this.ptn_do2[inx] = 0;
            this.ptn_do3[inx] = 0;
            this.ptn_do4[inx] = 0;
            this.ptn_do5[inx] = 0;
            this.ptn_do6[inx] = 0;
            this.ptn_do7[inx] = 0;
            this.ptn_do8[inx] = 0;
            this.ptn_do9[inx] = 0;
            this.ptn_do10[inx] = 0;
            this.ptn_do11[inx] = 0;
            this.ptn_do12[inx] = 0;
            this.ptn_do13[inx] = 0;
        }

        // ステップ情報を初期値にする
        public void step_info_ini(Int16 inx)
        {
            // Same clamp as in ptn_info_ini: 0 moved into sv_l..sv_h.
            this.step_sv[inx] = 0;
            if (this.step_sv[inx] < sv_l)
            {
                this.step_sv[inx] = sv_l;
            }
            if (this.step_sv[inx] > sv_h)
            {
                this.step_sv[inx] = sv_h;
            }
            // Default step time 1 and PID 0.
            this.step_tm[inx] = 1;
            this.step_pid[inx] = 0;
            // In layout 1 each step's TS on and off times default to -1, unlike the 0 defaults
            // used for per-pattern TS values.
            if (this.version_info == 1)
            {
                this.ts1on_tm[inx] = -1;
                this.ts1of_tm[inx] = -1;
                this.ts2on_tm[inx] = -1;
                this.ts2of_tm[inx] = -1;
                this.ts3on_tm[inx] = -1;
                this.ts3of_tm[inx] = -1;
                this.ts4on_tm[inx] = -1;
                this.ts4of_tm[inx] = -1;
                this.ts5on_tm[inx] = -1;
                this.ts5of_tm[inx] = -1;
                this.ts6on_tm[inx] = -1;
                this.ts6of_tm[inx] = -1;
                this.ts7on_tm[inx] = -1;
                this.ts7of_tm[inx] = -1;
                this.ts8on_tm[inx] = -1;
                this.ts8of_tm[inx] = -1;
            }
        }

        // ステップ情報をコピーする
        public void step_info_copy(Int16 moto, Int16 saki)
        {
            // Copies the step at flat index moto into flat index saki; both must be valid step
            // indexes, and the TS times follow only in layout 1, where they are per step.
            this.step_sv[saki] = this.step_sv[moto];
            this.step_tm[saki] = this.step_tm[moto];
            this.step_pid[saki] = this.step_pid[moto];
            if (this.version_info == 1)
            {
                this.ts1on_tm[saki] = this.ts1on_tm[moto];
                this.ts1of_tm[saki] = this.ts1of_tm[moto];
                this.ts2on_tm[saki] = this.ts2on_tm[moto];
                this.ts2of_tm[saki] = this.ts2of_tm[moto];
                this.ts3on_tm[saki] = this.ts3on_tm[moto];
                this.ts3of_tm[saki] = this.ts3of_tm[moto];
                this.ts4on_tm[saki] = this.ts4on_tm[moto];
                this.ts4of_tm[saki] = this.ts4of_tm[moto];
                this.ts5on_tm[saki] = this.ts5on_tm[moto];
                this.ts5of_tm[saki] = this.ts5of_tm[moto];
                this.ts6on_tm[saki] = this.ts6on_tm[moto];
                this.ts6of_tm[saki] = this.ts6of_tm[moto];
                this.ts7on_tm[saki] = this.ts7on_tm[moto];
                this.ts7of_tm[saki] = this.ts7of_tm[moto];
                this.ts8on_tm[saki] = this.ts8on_tm[moto];
                this.ts8of_tm[saki] = this.ts8of_tm[moto];
            }
        }

        /// <summary>
        /// Parameterless constructor that only builds the designer controls, without a parent form
        /// or default data.
        /// </summary>
        public FP23_PROG()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills all 20 default patterns and 400 default steps before the controls exist, using the
        /// default capacities. The SV clamping in the init methods uses whatever sv_l and sv_h hold
        /// at that point.
        /// </summary>
        public FP23_PROG(Priroza fm)
            : base(fm)
        {
            for (Int16 i = 0; i < PTN_INI_MAX; i++)
            {
                ptn_info_ini(i);
            }
            for (Int16 i = 0; i < STEP_INI_MAX; i++)
            {
                step_info_ini(i);
            }
            // Records this channel's number for the prun_flg[sub_adr - 1] lookups in Writing and
            // ViewInit.
            sub_adr = (Int16)(parent_form.m_machine_type[parent_form.m_sel_index].m_sub);
            InitializeComponent();
        }

        /// <summary>
        /// Reads the whole program configuration from the device in a fixed order. Each failed read
        /// or write returns at once, leaving the remaining fields with their earlier values.
        /// Read_data calls fill a_cmp_data from index 0, and the code then uses indexes 0 through
        /// the third argument, so a third argument of 9 means ten words.
        /// </summary>
        public override void Reading()
        {
            // Shared scratch buffer reused by every read below, so each value must be copied out
            // before the next read overwrites it.
            Int16[] a_cmp_data = new Int16[10];	/* ワークデータ格納領域 */

            // version is only ever raised to 1 here, never reset to 0.
            if (parent_form.m_machine_type[parent_form.m_sel_index].m_type_name == "FP23A")
            {
                version = 1;
            }
            // Find the version 
            /* バージョン読み込み */
            if (Read_data(68, ref a_cmp_data[0], 0, true) != 0) return;
            // Only the low byte is tested. 65 or 66 switches to layout 1 with 10 patterns and 150
            // steps. Any other value keeps layout 0 with the capacities already present.
            if ((a_cmp_data[0] & 0xFF) == 65 || (a_cmp_data[0] & 0xFF) == 66)
            {
                version_info = 1;
                PTN_INI_MAX = 10;
                STEP_INI_MAX = 150;
            }
            else
            {
                version_info = 0;
            }

            /* オプション情報読み込み */
            if (Read_data(95, ref a_cmp_data[0], 0, true) != 0) return;
            // Option bits; OP_DIO and OP_DO below decide whether DO6 to DO9 and DO10 to DO13 are
            // read and written.
            m_op_flg = (UInt16)a_cmp_data[0];

            /* IN/OUTモード読み込み */
            if (Read_data(96, ref io_mode, 0, true) != 0) return;

            /* プログラム動作中確認 */
            Int16 no;
            // Running check for both channels of the device. In the m_com_pro >= 1 branch, machine
            // number no is this channel, and in 2IN2OUT mode the other channel is machine no + 1
            // for sub 1 or no - 1 for sub 2. The last argument names the channel (1 or 2). Bit 0
            // of address 288 set marks that channel as running.
            no = parent_form.m_machine_type[parent_form.m_sel_index].m_no;
            if ((parent_form.m_com_pro) >= 1)
            {
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_sub) == 1)
                {
                    if (Read_data_machine(no, 288,
                    ref a_cmp_data[0], 0, 1) != 0) return;
                    if ((a_cmp_data[0] & 0x1) == 1) prun_flg[0] = true;
                    if (io_mode == parent_form.IOMD_2IN2OUT)
                    {
                        no++;
                        if (Read_data_machine(no, 288,
                        ref a_cmp_data[0], 0, 2) != 0) return;
                        if ((a_cmp_data[0] & 0x1) == 1) prun_flg[1] = true;
                    }
                }
                else
                {
                    if (Read_data_machine(no, 288,
                    ref a_cmp_data[0], 0, 2) != 0) return;
                    if ((a_cmp_data[0] & 0x1) == 1) prun_flg[1] = true;
                    if (io_mode == parent_form.IOMD_2IN2OUT)
                    {
                        no--;
                        if (Read_data_machine(no, 288,
                            ref a_cmp_data[0], 0, 1) != 0) return;
                        if ((a_cmp_data[0] & 0x1) == 1) prun_flg[0] = true;
                    }
                }
            }
            else
            {
                // Path for m_com_pro below 1: the same address 288 is read per channel through
                // Read_data_sub, channel 1 always and channel 2 only in 2IN2OUT mode.
                if (Read_data_sub(288, ref a_cmp_data[0], 0, 1) != 0) return;
                if ((a_cmp_data[0] & 0x1) == 1) prun_flg[0] = true;
                if (io_mode == parent_form.IOMD_2IN2OUT)
                {
                    if (Read_data_sub(288, ref a_cmp_data[0], 0, 2) != 0)
                        return;
                    if ((a_cmp_data[0] & 0x1) == 1) prun_flg[1] = true;
                }
            }



            /* PVレンジ読み込み */
            if (Read_data(276, ref a_cmp_data[0], 1) != 0)
            {
                // Fallback: if the two-word PV range at 276 cannot be read, the range is read from
                // 1800 instead, and only a failure there aborts.
                if (Read_data(1800, ref a_cmp_data[0], 1, true) != 0) return;
            }
            // PV range low and high are words 0 and 1 of whichever read succeeded.
            sc_l = a_cmp_data[0];
            sc_h = a_cmp_data[1];
            /* PV移動モード読み込み */
            if ((op_type == 0x80000000) || (op_type == 0xa0000000))
            {
                // This block runs only when op_type equals 0x80000000 or 0xa0000000; op_type and
                // type come from FP23_PROG_Load, so a Reading before Load skips it. For FP23, bit
                // 0 of 288 clear sets run_flg, and set marks ev_exe. Only with run_flg is 1
                // written to 2457, pv_m read from 1806, and 0 written back, in that order. Other
                // types read pv_m from 270.
                if (type == "FP23")
                {
                    if (Read_data(288, ref a_cmp_data[0], 0, true) != 0) return;
                    if ((a_cmp_data[0] & 0x1) == 0) run_flg = true;
                    else ev_exe = true;
                    if (run_flg == true)
                    {
                        if (Write_data(2457, 1, true) != 0) return;
                        if (Read_data(1806, ref pv_m, 0) != 0) return;
                        if (Write_data(2457, 0, true) != 0) return;
                    }
                }
                else
                {
                    run_flg = true;
                    if (Read_data(270, ref pv_m, 0) != 0) return;
                }
            }
            // pv_m keeps its earlier value when the block above was skipped.
            if (pv_m == 3)
            {
                parent_form.sr23_abs(ref sc_l, ref sc_h);
            }



            /* SVレンジ読み込み */
            if (Read_data(778, ref a_cmp_data[0], 1, true) != 0) return;
            // The SV range read here bounds fix_sv in txt_sv_Leave and the SV defaults in
            // ptn_info_ini and step_info_ini.
            sv_l = a_cmp_data[0];
            sv_h = a_cmp_data[1];

            /* イベント、ディジタル動作設定読み込み */
            if (Read_data(1280, ref ev_mode[0], 0, true) != 0) return;
            // Mode words sit at 8-address intervals: 1280 to 1296 for events 1 to 3, 1304 to 1336
            // for DO1 to DO5.
            if (Read_data(1288, ref ev_mode[1], 0, true) != 0) return;
            if (Read_data(1296, ref ev_mode[2], 0, true) != 0) return;
            if (Read_data(1304, ref do_mode[0], 0, true) != 0) return;
            if (Read_data(1312, ref do_mode[1], 0, true) != 0) return;
            if (Read_data(1320, ref do_mode[2], 0, true) != 0) return;
            if (Read_data(1328, ref do_mode[3], 0, true) != 0) return;
            if (Read_data(1336, ref do_mode[4], 0, true) != 0) return;
            // DO6 to DO9 exist only with the OP_DIO option. Without it do_mode[5..8] keep their
            // earlier values.
            if ((m_op_flg & OP_DIO) == OP_DIO)
            {
                if (Read_data(1344, ref do_mode[5], 0, true) != 0) return;
                if (Read_data(1352, ref do_mode[6], 0, true) != 0) return;
                if (Read_data(1360, ref do_mode[7], 0, true) != 0) return;
                if (Read_data(1368, ref do_mode[8], 0, true) != 0) return;
            }
            // DO10 to DO13 at 1376 to 1400 only with the OP_DO option.
            if ((m_op_flg & OP_DO) == OP_DO)
            {
                if (Read_data(1376, ref do_mode[9], 0, true) != 0) return;
                if (Read_data(1384, ref do_mode[10], 0, true) != 0) return;
                if (Read_data(1392, ref do_mode[11], 0, true) != 0) return;
                if (Read_data(1400, ref do_mode[12], 0, true) != 0) return;
            }


            /* ディジタル、外部コマンド入力値読み込み */
            Int16 sml;
            // Both DI flags are cleared first so that a repeated Reading drops an assignment
            // removed on the device.
            this.di_fix = false;
            this.di_sptn = false;
            // sml is the high-byte marker for this channel, 256 (0x0100) for sub 2 and 0
            // otherwise. On sub 2 the tests below accept 0x0105 or 0x0205, and on sub 1 they
            // accept 0x0005 or 0x0205.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_sub) == 2)
            {
                sml = 256;
            }
            else
            {
                sml = 0;
            }
            // Ten consecutive DI assignment words from 1408, one per input; index 4 is DI5 and
            // index 7 is DI8.
            if (Read_data(1408, ref a_cmp_data[0], 9, true) != 0) return;
            for (int i = 0; i < 10; i++)
            {
                // Any input carrying the low code 5 with this channel's marker, or with 0x0200,
                // sets di_fix; the loop stops at the first match.
                if ((a_cmp_data[i] == (sml | 0x0005))
                    || (a_cmp_data[i] == 0x0205))
                {
                    di_fix = true;
                    break;
                }
            }

            // DI5 sets di_sptn for codes 8 to 11 with this channel's marker or with 0x0200.
            if ((a_cmp_data[4] == (sml | 0x0008))	/* DI5 */
                || (a_cmp_data[4] == 0x0208)
                || (a_cmp_data[4] == (sml | 0x0009))
                || (a_cmp_data[4] == 0x0209)
                || (a_cmp_data[4] == (sml | 0x000A))
                || (a_cmp_data[4] == 0x020A)
                || (a_cmp_data[4] == (sml | 0x000B))
                || (a_cmp_data[4] == 0x020B)
                )
            {
                di_sptn = true;
            }
            // DI8 sets di_sptn only for codes 8 and 9.
            if ((a_cmp_data[7] == (sml | 0x0008))	/* DI8 */
                || (a_cmp_data[7] == 0x0208)
                || (a_cmp_data[7] == (sml | 0x0009))
                || (a_cmp_data[7] == 0x0209)
                )
            {
                di_sptn = true;
            }

            /* プログラムモード */
            if (Read_data(2048, ref a_cmp_data[0], 2, true) != 0) return;
            // Three words from 2048: word 0 is prog_mode and word 2 is str_ptn; word 1 is not
            // kept. Writing sends them back to 2048 and 2050.
            prog_mode = a_cmp_data[0];
            str_ptn = a_cmp_data[2];

            /* アドバレーションモード */
            if (Read_data(2064, ref a_cmp_data[0], 1, true) != 0) return;
            // Two words from 2064: advance mode, and advance time at 2065.
            adv_mode = a_cmp_data[0];
            adv_time = a_cmp_data[1];

            /* プログラム待ち時間 */
            if (Read_data(2066, ref a_cmp_data[0], 1, true) != 0) return;
            // Two words from 2066: word 0 is the program wait, and word 1 (address 2067) is the
            // channel 1 pattern count taken just below; Writing sends ch1_ptn back to 2067.
            prog_wait = a_cmp_data[0];

            /* CH1パターン数 */
            ch1_ptn = a_cmp_data[1];
            // Patterns for this channel. In 2IN2OUT mode sub 1 gets ch1_ptn and sub 2 gets the
            // rest; for example, with capacity 20 and ch1_ptn 12, sub 2 gets 8. Otherwise the
            // channel gets all PTN_INI_MAX patterns.
            if (io_mode == parent_form.IOMD_2IN2OUT)
            {
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_sub) == 1)
                {
                    ptn_cnt = ch1_ptn;
                }
                else
                {
                    ptn_cnt = (Int16)(this.PTN_INI_MAX - ch1_ptn);
                }
            }
            else
            {
                ptn_cnt = this.PTN_INI_MAX;
            }

            /* 時間単位、停止モード、S/O接点モード */
            if (Read_data(2073, ref a_cmp_data[0], 2, true) != 0) return;
            // Three words from 2073, written back one by one to 2073, 2074 and 2075.
            time_unit = a_cmp_data[0];
            stop_mode = a_cmp_data[1];
            so_mode = a_cmp_data[2];

            /* 固定SV */
            if (Read_data(768, ref fix_sv, 0, true) != 0) return;
            /* PID番号 */
            if (Read_data(2080, ref a_cmp_data[0], 1, true) != 0) return;
            // Two words from 2080: PID number, and fixed-move mode at 2081.
            pid_no = a_cmp_data[0];
            fix_move = a_cmp_data[1];

            // The end-of-program action exists only for version 1, at 2069.
            if (this.version == 1)
            {
                /* プログラム 終了後動作 */
                if (Read_data(2069, ref prog_end, 0, true) != 0) return;
            }

            /* その他の情報 */
            this.STEP_MAX = (Int16)(this.ptn_cnt * (this.STEP_INI_MAX / this.PTN_INI_MAX));
            // STEP_MAX, set just above, must follow ptn_cnt and the capacities. Bit 0 of address
            // 260 here sets exe_flg, which stops the pattern download below.
            if (Read_data(260, ref a_cmp_data[0], 0, true) != 0) return;
            if ((a_cmp_data[0] & 0x1) != 0)
            {
                exe_flg = true;
            }

            if (exe_flg == false)
            {
                // Running flat step index across all patterns, so pattern k's steps land at the
                // sum of end_step[0..k-1], the same offset get_step_index returns.
                Int16 step_cnt = 0;
                /* パターン情報 */
                for (Int16 ptn_inx = 0; ptn_inx < this.ptn_cnt; ptn_inx++)
                {
                    /* パターン番号指定 */
                    if (Write_data(2304, (Int16)(ptn_inx + 1), true) != 0)
                        return;
                    /* 開始ステップ、終了ステップ、GTメモリ、実行回数、開始SV、その他初期値 */
                    if (Read_data(2306, ref a_cmp_data[0], 9, true) != 0) return;
                    // The pattern is selected first by writing its 1-based number to 2304, then
                    // ten words from 2306 are read. Word 2 (2308) is not kept; words 3 to 9 map to
                    // 2309 to 2315, the addresses Writing uses for the same fields.
                    this.str_step[ptn_inx] = a_cmp_data[0];
                    this.end_step[ptn_inx] = a_cmp_data[1];
                    this.exec_cnt[ptn_inx] = a_cmp_data[3];
                    this.start_sv[ptn_inx] = a_cmp_data[4];
                    this.gua_zone[ptn_inx] = a_cmp_data[5];
                    this.gua_time[ptn_inx] = a_cmp_data[6];
                    this.pv_start[ptn_inx] = a_cmp_data[7];
                    this.rep_sstp[ptn_inx] = a_cmp_data[8];
                    this.rep_estp[ptn_inx] = a_cmp_data[9];
                    if (Read_data(2316, ref a_cmp_data[0], 0, true) != 0) return;
                    this.rep_scnt[ptn_inx] = a_cmp_data[0];
                    /* EV3～1設定値読み込み */
                    if (Read_data(2322, ref a_cmp_data[0], 7, true) != 0) return;
                    // Eight words from 2322 cover EV1 to EV3 and DO1 to DO5 of the selected
                    // pattern.
                    this.ptn_ev1[ptn_inx] = a_cmp_data[0];
                    this.ptn_ev2[ptn_inx] = a_cmp_data[1];
                    this.ptn_ev3[ptn_inx] = a_cmp_data[2];
                    this.ptn_do1[ptn_inx] = a_cmp_data[3];
                    this.ptn_do2[ptn_inx] = a_cmp_data[4];
                    this.ptn_do3[ptn_inx] = a_cmp_data[5];
                    this.ptn_do4[ptn_inx] = a_cmp_data[6];
                    this.ptn_do5[ptn_inx] = a_cmp_data[7];

                    // DO6 to DO9 at 2330, read only with the OP_DIO option, as in the mode reads
                    // above.
                    if ((m_op_flg & OP_DIO) == OP_DIO)
                    {
                        if (Read_data(2330, ref a_cmp_data[0], 3, true) != 0) return;
                        this.ptn_do6[ptn_inx] = a_cmp_data[0];
                        this.ptn_do7[ptn_inx] = a_cmp_data[1];
                        this.ptn_do8[ptn_inx] = a_cmp_data[2];
                        this.ptn_do9[ptn_inx] = a_cmp_data[3];
                    }

                    // DO10 to DO13 at 2334, read only with the OP_DO option.
                    if ((m_op_flg & OP_DO) == OP_DO)
                    {
                        if (Read_data(2334, ref a_cmp_data[0], 3, true) != 0)
                            return;
                        this.ptn_do10[ptn_inx] = a_cmp_data[0];
                        this.ptn_do11[ptn_inx] = a_cmp_data[1];
                        this.ptn_do12[ptn_inx] = a_cmp_data[2];
                        this.ptn_do13[ptn_inx] = a_cmp_data[3];
                    }

                    // Layout 0 keeps TS settings per pattern: four 8-word blocks at 2338, 2346,
                    // 2354 and 2362. Each block holds two TS channels in the order on-step,
                    // off-step, on-time, off-time, the same order Writing uses at 2338 to 2369.
                    if (version_info == 0)
                    {
                        /* TS1～8読み込み */
                        if (Read_data(2338, ref a_cmp_data[0], 7, true) != 0)
                            return;
                        this.ts1on_st[ptn_inx] = a_cmp_data[0];
                        this.ts1of_st[ptn_inx] = a_cmp_data[1];
                        this.ts1on_tm[ptn_inx] = a_cmp_data[2];
                        this.ts1of_tm[ptn_inx] = a_cmp_data[3];
                        this.ts2on_st[ptn_inx] = a_cmp_data[4];
                        this.ts2of_st[ptn_inx] = a_cmp_data[5];
                        this.ts2on_tm[ptn_inx] = a_cmp_data[6];
                        this.ts2of_tm[ptn_inx] = a_cmp_data[7];
                        if (Read_data(2346, ref a_cmp_data[0], 7, true) != 0)
                            return;
                        this.ts3on_st[ptn_inx] = a_cmp_data[0];
                        this.ts3of_st[ptn_inx] = a_cmp_data[1];
                        this.ts3on_tm[ptn_inx] = a_cmp_data[2];
                        this.ts3of_tm[ptn_inx] = a_cmp_data[3];
                        this.ts4on_st[ptn_inx] = a_cmp_data[4];
                        this.ts4of_st[ptn_inx] = a_cmp_data[5];
                        this.ts4on_tm[ptn_inx] = a_cmp_data[6];
                        this.ts4of_tm[ptn_inx] = a_cmp_data[7];
                        if (Read_data(2354, ref a_cmp_data[0], 7, true) != 0)
                            return;
                        this.ts5on_st[ptn_inx] = a_cmp_data[0];
                        this.ts5of_st[ptn_inx] = a_cmp_data[1];
                        this.ts5on_tm[ptn_inx] = a_cmp_data[2];
                        this.ts5of_tm[ptn_inx] = a_cmp_data[3];
                        this.ts6on_st[ptn_inx] = a_cmp_data[4];
                        this.ts6of_st[ptn_inx] = a_cmp_data[5];
                        this.ts6on_tm[ptn_inx] = a_cmp_data[6];
                        this.ts6of_tm[ptn_inx] = a_cmp_data[7];
                        if (Read_data(2362, ref a_cmp_data[0], 7, true) != 0)
                            return;
                        this.ts7on_st[ptn_inx] = a_cmp_data[0];
                        this.ts7of_st[ptn_inx] = a_cmp_data[1];
                        this.ts7on_tm[ptn_inx] = a_cmp_data[2];
                        this.ts7of_tm[ptn_inx] = a_cmp_data[3];
                        this.ts8on_st[ptn_inx] = a_cmp_data[4];
                        this.ts8of_st[ptn_inx] = a_cmp_data[5];
                        this.ts8on_tm[ptn_inx] = a_cmp_data[6];
                        this.ts8of_tm[ptn_inx] = a_cmp_data[7];
                    }

                    /* S1～150設定値 */
                    for (int i = 0; i < this.end_step[ptn_inx]; i++)
                    {
                        /* ステップ番号指定 */
                        if (Write_data(2305, (Int16)(i + 1), true) != 0)
                            return;
                        /* SV、時間時間、PID読み込み、その他初期値 */
                        if (Read_data(2384, ref a_cmp_data[0], 2, true) != 0) return;
                        // Inside the step loop, each step is selected by writing its 1-based
                        // number within the pattern to 2305, then SV, time and PID are read from
                        // 2384. The loop runs end_step times, so the flat arrays take exactly that
                        // many entries for this pattern.
                        this.step_sv[step_cnt] = a_cmp_data[0];
                        this.step_tm[step_cnt] = a_cmp_data[1];
                        this.step_pid[step_cnt] = a_cmp_data[2];
                        /* version2のみTS設定時間 */
                        if (version_info == 1)
                        {
                            /* TS1～8読み込み */
                            if (Read_data(2387, ref a_cmp_data[0], 7, true) != 0)
                                return;
                            // Layout 1 reads sixteen TS times per step in two 8-word blocks from
                            // 2387 and 2395, stored by flat step index.
                            this.ts1on_tm[step_cnt] = a_cmp_data[0];
                            this.ts1of_tm[step_cnt] = a_cmp_data[1];
                            this.ts2on_tm[step_cnt] = a_cmp_data[2];
                            this.ts2of_tm[step_cnt] = a_cmp_data[3];
                            this.ts3on_tm[step_cnt] = a_cmp_data[4];
                            this.ts3of_tm[step_cnt] = a_cmp_data[5];
                            this.ts4on_tm[step_cnt] = a_cmp_data[6];
                            this.ts4of_tm[step_cnt] = a_cmp_data[7];
                            if (Read_data(2395, ref a_cmp_data[0], 7, true) != 0)
                                return;
                            this.ts5on_tm[step_cnt] = a_cmp_data[0];
                            this.ts5of_tm[step_cnt] = a_cmp_data[1];
                            this.ts6on_tm[step_cnt] = a_cmp_data[2];
                            this.ts6of_tm[step_cnt] = a_cmp_data[3];
                            this.ts7on_tm[step_cnt] = a_cmp_data[4];
                            this.ts7of_tm[step_cnt] = a_cmp_data[5];
                            this.ts8on_tm[step_cnt] = a_cmp_data[6];
                            this.ts8of_tm[step_cnt] = a_cmp_data[7];
                        }
                        // Advances the flat index; it is not reset between patterns.
                        step_cnt++;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the edited program back to the device in a fixed order, stopping at the first
        /// failed write. Nothing is written when exe_flg is set.
        /// </summary>
        public override void Writing()
        {
            if (exe_flg == false)
            {
                /* CH1パターン数 */
                if ((prun_flg[0] == false) && (prun_flg[1] == false))
                {
                    // The pattern split is written only in 2IN2OUT mode and only when neither
                    // channel is running.
                    if (io_mode == parent_form.IOMD_2IN2OUT)
                    {
                        if (Write_data(2067, ch1_ptn, true) != 0)
                            return;
                    }
                }
                // The calling thread blocks here for 5 seconds on every write, whether or not the
                // pattern split was sent.
                Thread.Sleep(5000);
                // The start pattern is not written when a digital input has been assigned to it.
                if (di_sptn != true)
                {
                    /* 始パターン、始ステップ */
                    if (Write_data(2050, str_ptn, true) != 0) return;
                }
                /* ADV */
                if (Write_data(2064, adv_mode, true) != 0) return;
                // Advance time and program wait go to 2065 and 2066 whether or not a channel is
                // running.
                if (Write_data(2065, adv_time, true) != 0) return;
                /* PRGWAIT */
                if (Write_data(2066, prog_wait, true) != 0) return;

                // Time unit and stop mode are sent only when this channel's program is not
                // running.
                if (prun_flg[(sub_adr - 1)] == false)
                {
                    /* 時間単位、停止モード */
                    if (Write_data(2073, time_unit, true) != 0)
                        return;
                    // so_mode at 2075 follows without that check.
                    if (Write_data(2074, stop_mode, true) != 0)
                        return;
                }

                /* 接点出力キャンセル */
                if (Write_data(2075, so_mode, true) != 0) return;
                /* プログラムモード */
                if (di_fix != true)
                {
                    // prog_mode is skipped when di_fix is set; fix SV, PID and fixed-move follow
                    // unconditionally.
                    if (Write_data(2048, prog_mode, true) != 0)
                        return;
                }
                /* SV */
                if (Write_data(768, fix_sv, true) != 0) return;
                /* PID */
                if (Write_data(2080, pid_no, true) != 0) return;
                /* FIXMOVE */
                if (Write_data(2081, fix_move, true) != 0) return;

                // Same version gate as in Reading.
                if (this.version == 1)
                {
                    /* プログラム 終了後動作 */
                    if (Write_data(2069, prog_end, true) != 0) return;
                }

                // This local shadows the step_sv field, so this.step_sv below is the array and
                // step_sv alone is the running flat step index, matching step_cnt in Reading.
                Int16 step_sv = 0;
                /* ステップ0設定 */
                if (prun_flg[(sub_adr - 1)] == false)
                {
                    // When this channel is not running, every pattern's end step is first set to
                    // 0, each followed by a 2-second pause. All patterns are zeroed before any
                    // gets its new count; with 20 patterns this pass alone takes 40 seconds.
                    for (Int16 ptn_inx = 0; ptn_inx < ptn_cnt; ptn_inx++)
                    {
                        /* パターン番号指定 */
                        if (Write_data(2304, (Int16)(ptn_inx + 1), true) != 0)
                            return;
                        /* 終了ステップ設定 */
                        if (Write_data(2307, (Int16)0, true) != 0) return;
                        // The same 2-second pause follows each end-step write in the main loop, so
                        // a full rewrite of 20 patterns spends about 80 seconds in these pauses
                        // plus the 5 above.
                        Thread.Sleep(2000);
                    }
                }

                // Main per-pattern pass: select the pattern at 2304, restore its end step (only
                // when not running), then write the start step and the remaining pattern fields to
                // 2306 and 2309 to 2316.
                for (Int16 ptn_inx = 0; ptn_inx < ptn_cnt; ptn_inx++)
                {
                    /* パターン番号指定 */
                    if (Write_data(2304, (Int16)(ptn_inx + 1), true) != 0)
                        return;

                    if (prun_flg[(sub_adr - 1)] == false)
                    {
                        /* 終了ステップ設定 */
                        if (Write_data(2307, (Int16)this.end_step[ptn_inx], true) != 0)
                            return;

                        Thread.Sleep(2000);
                    }
                    // 2308 is skipped here, matching the word Reading does not keep.
                    if (Write_data(2306, (Int16)this.str_step[ptn_inx], true) != 0)
                        return;
                    if (Write_data(2309, (Int16)this.exec_cnt[ptn_inx], true) != 0)
                        return;
                    if (Write_data(2310, (Int16)this.start_sv[ptn_inx], true) != 0)
                        return;
                    if (Write_data(2311, (Int16)this.gua_zone[ptn_inx], true) != 0)
                        return;
                    if (Write_data(2312, (Int16)this.gua_time[ptn_inx], true) != 0)
                        return;
                    if (Write_data(2313, (Int16)this.pv_start[ptn_inx], true) != 0)
                        return;
                    if (Write_data(2314, (Int16)this.rep_sstp[ptn_inx], true) != 0)
                        return;
                    if (Write_data(2315, (Int16)this.rep_estp[ptn_inx], true) != 0)
                        return;
                    if (Write_data(2316, (Int16)this.rep_scnt[ptn_inx], true) != 0)
                        return;

                    // EV and DO values are sent only when Reading did not set ev_exe.
                    if (ev_exe == false)
                    {
                        /* EV設定 */
                        Int16 ptn_no;
                        Int16 ev_no;

                        // Each mode word is tested the same way: the high byte must equal this
                        // channel's m_sub - 1 and the low byte must be 1 to 6. For example, 0x0103
                        // gives ptn_no 1 and ev_no 3, so ptn_ev1 is written only from sub 2;
                        // 0x0007 is skipped on both channels.
                        ptn_no = (Int16)(ev_mode[0] >> 8);
                        ev_no = (Int16)(ev_mode[0] & 0x00ff);
                        if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                            && (ev_no >= 1) && (ev_no <= 6))
                        {
                            if (Write_data(2322, (Int16)this.ptn_ev1[ptn_inx],
                                true) != 0) return;
                        }
                        ptn_no = (Int16)(ev_mode[1] >> 8);
                        ev_no = (Int16)(ev_mode[1] & 0x00ff);
                        if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                            && (ev_no >= 1) && (ev_no <= 6))
                        {
                            if (Write_data(2323, (Int16)this.ptn_ev2[ptn_inx],
                                true) != 0) return;
                        }
                        ptn_no = (Int16)(ev_mode[2] >> 8);
                        ev_no = (Int16)(ev_mode[2] & 0x00ff);
                        if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                            && (ev_no >= 1) && (ev_no <= 6))
                        {
                            if (Write_data(2324, (Int16)this.ptn_ev3[ptn_inx],
                                true) != 0) return;
                        }
                        ptn_no = (Int16)(do_mode[0] >> 8);
                        ev_no = (Int16)(do_mode[0] & 0x00ff);
                        if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                            && (ev_no >= 1) && (ev_no <= 6))
                        {
                            if (Write_data(2325, (Int16)this.ptn_do1[ptn_inx],
                                true) != 0) return;
                        }
                        ptn_no = (Int16)(do_mode[1] >> 8);
                        ev_no = (Int16)(do_mode[1] & 0x00ff);
                        if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                            && (ev_no >= 1) && (ev_no <= 6))
                        {
                            if (Write_data(2326, (Int16)this.ptn_do2[ptn_inx],
                                true) != 0) return;
                        }
                        ptn_no = (Int16)(do_mode[2] >> 8);
                        ev_no = (Int16)(do_mode[2] & 0x00ff);
                        if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                            && (ev_no >= 1) && (ev_no <= 6))
                        {
                            if (Write_data(2327, (Int16)this.ptn_do3[ptn_inx],
                                true) != 0) return;
                        }
                        ptn_no = (Int16)(do_mode[3] >> 8);
                        ev_no = (Int16)(do_mode[3] & 0x00ff);
                        if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                            && (ev_no >= 1) && (ev_no <= 6))
                        {
                            if (Write_data(2328, (Int16)this.ptn_do4[ptn_inx],
                                true) != 0) return;
                        }
                        ptn_no = (Int16)(do_mode[4] >> 8);
                        ev_no = (Int16)(do_mode[4] & 0x00ff);
                        if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                            && (ev_no >= 1) && (ev_no <= 6))
                        {
                            if (Write_data(2329, (Int16)this.ptn_do5[ptn_inx],
                                true) != 0) return;
                        }
                        // DO6 to DO9 at 2330 to 2333 only with OP_DIO, mirroring Reading.
                        if ((m_op_flg & OP_DIO) == OP_DIO)
                        {
                            ptn_no = (Int16)(do_mode[5] >> 8);
                            ev_no = (Int16)(do_mode[5] & 0x00ff);
                            if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                                && (ev_no >= 1) && (ev_no <= 6))
                            {
                                if (Write_data(2330,
                                    (Int16)this.ptn_do6[ptn_inx], true) != 0) return;
                            }
                            ptn_no = (Int16)(do_mode[6] >> 8);
                            ev_no = (Int16)(do_mode[6] & 0x00ff);
                            if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                                && (ev_no >= 1) && (ev_no <= 6))
                            {
                                if (Write_data(2331,
                                    (Int16)this.ptn_do7[ptn_inx], true) != 0) return;
                            }
                            ptn_no = (Int16)(do_mode[7] >> 8);
                            ev_no = (Int16)(do_mode[7] & 0x00ff);
                            if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                                && (ev_no >= 1) && (ev_no <= 6))
                            {
                                if (Write_data(2332,
                                    (Int16)this.ptn_do8[ptn_inx], true) != 0) return;
                            }
                            ptn_no = (Int16)(do_mode[8] >> 8);
                            ev_no = (Int16)(do_mode[8] & 0x00ff);
                            if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                                && (ev_no >= 1) && (ev_no <= 6))
                            {
                                if (Write_data(2333,
                                    (Int16)this.ptn_do9[ptn_inx], true) != 0) return;
                            }
                        }
                        // DO10 to DO13 at 2334 to 2337 only with OP_DO.
                        if ((m_op_flg & OP_DO) == OP_DO)
                        {
                            ptn_no = (Int16)(do_mode[9] >> 8);
                            ev_no = (Int16)(do_mode[9] & 0x00ff);
                            if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                                && (ev_no >= 1) && (ev_no <= 6))
                            {
                                if (Write_data(2334,
                                    (Int16)this.ptn_do10[ptn_inx], true) != 0) return;
                            }
                            ptn_no = (Int16)(do_mode[10] >> 8);
                            ev_no = (Int16)(do_mode[10] & 0x00ff);
                            if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                                && (ev_no >= 1) && (ev_no <= 6))
                            {
                                if (Write_data(2335,
                                    (Int16)this.ptn_do11[ptn_inx], true) != 0) return;
                            }
                            ptn_no = (Int16)(do_mode[11] >> 8);
                            ev_no = (Int16)(do_mode[11] & 0x00ff);
                            if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                                && (ev_no >= 1) && (ev_no <= 6))
                            {
                                if (Write_data(2336,
                                    (Int16)this.ptn_do12[ptn_inx], true) != 0) return;
                            }
                            ptn_no = (Int16)(do_mode[12] >> 8);
                            ev_no = (Int16)(do_mode[12] & 0x00ff);
                            if ((ptn_no == (parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1))
                                && (ev_no >= 1) && (ev_no <= 6))
                            {
                                if (Write_data(2337,
                                    (Int16)this.ptn_do13[ptn_inx], true) != 0) return;
                            }
                        }
                    }
                    /* TS1～TS8の設定 */
                    if (version_info == 0)
                    {
                        // Layout 0 writes the per-pattern TS fields one address at a time from
                        // 2338 to 2369, in the order Reading unpacked them.
                        if (Write_data(2338, (Int16)this.ts1on_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2339, (Int16)this.ts1of_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2340, (Int16)this.ts1on_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2341, (Int16)this.ts1of_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2342, (Int16)this.ts2on_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2343, (Int16)this.ts2of_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2344, (Int16)this.ts2on_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2345, (Int16)this.ts2of_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2346, (Int16)this.ts3on_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2347, (Int16)this.ts3of_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2348, (Int16)this.ts3on_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2349, (Int16)this.ts3of_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2350, (Int16)this.ts4on_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2351, (Int16)this.ts4of_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2352, (Int16)this.ts4on_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2353, (Int16)this.ts4of_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2354, (Int16)this.ts5on_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2355, (Int16)this.ts5of_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2356, (Int16)this.ts5on_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2357, (Int16)this.ts5of_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2358, (Int16)this.ts6on_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2359, (Int16)this.ts6of_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2360, (Int16)this.ts6on_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2361, (Int16)this.ts6of_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2362, (Int16)this.ts7on_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2363, (Int16)this.ts7of_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2364, (Int16)this.ts7on_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2365, (Int16)this.ts7of_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2366, (Int16)this.ts8on_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2367, (Int16)this.ts8of_st[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2368, (Int16)this.ts8on_tm[ptn_inx], true) != 0)
                            return;
                        if (Write_data(2369, (Int16)this.ts8of_tm[ptn_inx], true) != 0)
                            return;
                    }
                    /* SG設定 */
                    for (Int16 i = 0; i < end_step[ptn_inx]; i++)
                    {
                        /* ステップ番号指定 */
                        if (Write_data(2305, (Int16)(i + 1), true) != 0)
                            return;
                        // For each step of the pattern, the step number (1-based within the
                        // pattern) is written to 2305 first; SV, time and PID then go to 2384 to
                        // 2386 from the flat index. The values are cast to Int16, so a step_sv
                        // entry outside the 16-bit range is truncated.
                        if (Write_data(2384, (Int16)this.step_sv[step_sv],
                            true) != 0) return;
                        if (Write_data(2385, (Int16)this.step_tm[step_sv],
                            true) != 0) return;
                        if (Write_data(2386, (Int16)this.step_pid[step_sv],
                            true) != 0) return;
                        if (version_info == 1)
                        {
                            // Layout 1 sends the sixteen per-step TS times to 2387 to 2402.
                            if (Write_data(2387, (Int16)this.ts1on_tm[step_sv], true) != 0) return;
                            if (Write_data(2388, (Int16)this.ts1of_tm[step_sv], true) != 0) return;
                            if (Write_data(2389, (Int16)this.ts2on_tm[step_sv], true) != 0) return;
                            if (Write_data(2390, (Int16)this.ts2of_tm[step_sv], true) != 0) return;
                            if (Write_data(2391, (Int16)this.ts3on_tm[step_sv], true) != 0) return;
                            if (Write_data(2392, (Int16)this.ts3of_tm[step_sv], true) != 0) return;
                            if (Write_data(2393, (Int16)this.ts4on_tm[step_sv], true) != 0) return;
                            if (Write_data(2394, (Int16)this.ts4of_tm[step_sv], true) != 0) return;
                            if (Write_data(2395, (Int16)this.ts5on_tm[step_sv], true) != 0) return;
                            if (Write_data(2396, (Int16)this.ts5of_tm[step_sv], true) != 0) return;
                            if (Write_data(2397, (Int16)this.ts6on_tm[step_sv], true) != 0) return;
                            if (Write_data(2398, (Int16)this.ts6of_tm[step_sv], true) != 0) return;
                            if (Write_data(2399, (Int16)this.ts7on_tm[step_sv], true) != 0) return;
                            if (Write_data(2400, (Int16)this.ts7of_tm[step_sv], true) != 0) return;
                            if (Write_data(2401, (Int16)this.ts8on_tm[step_sv], true) != 0) return;
                            if (Write_data(2402, (Int16)this.ts8of_tm[step_sv], true) != 0) return;
                        }
                        // The flat index carries over to the next pattern, so the arrays must
                        // still hold the contiguous layout Reading built.
                        step_sv++;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the form loads: captures the machine type and option bits, runs ComExec(0x00,
        /// true), then fills the controls.
        /// </summary>
        private void FP23_PROG_Load(object sender, EventArgs e)
        {
            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
            // Only the top three bits are kept; Reading compares them with 0x80000000 and
            // 0xa0000000.
            op_type = (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg)
                                        & 0xE0000000;
            // type and op_type are set before this call because Reading depends on them.
            ComExec(0x00, true);

            // The controls are filled only after the call above, so they show whatever values the
            // fields then hold.
            ViewInit();
        }

        /// <summary>
        /// Rebuilds every control from the fields and applies the lock rules. It is called on load,
        /// after read_save_data and after the parameter dialog, so it must be safe to run more than
        /// once.
        /// </summary>
        private void ViewInit()
        {
            // プログラムモード
            parent_form.make_progmode_cmb(ref cmb_prog);
            // SelectedValue matches only if the values supplied by make_progmode_cmb are of the
            // same type as prog_mode.
            cmb_prog.SelectedValue = this.prog_mode;
            cmb_prog.Enabled = !(di_fix);

            // CH1パターン数
            parent_form.make_FP23ch1_ptn_cmb(ref cmb_ptncnt, PTN_INI_MAX);

            // Without 2IN2OUT, ch1_ptn is overwritten with the full capacity. This changes the
            // field, not just the display.
            if (io_mode != parent_form.IOMD_2IN2OUT)
            {
                ch1_ptn = PTN_INI_MAX;
            }
            // The split combo is editable only in 2IN2OUT mode while neither channel is running;
            // the second test overrides the first.
            cmb_ptncnt.SelectedValue = this.ch1_ptn;

            /* プログラム動作中だと変更不可に */
            if ((prun_flg[0] == false) && (prun_flg[1] == false))
            {
                cmb_ptncnt.Enabled = true;
            }
            else
            {
                cmb_ptncnt.Enabled = false;
            }
            if (io_mode != parent_form.IOMD_2IN2OUT)
            {
                cmb_ptncnt.Enabled = false;
            }

            /* パターン数の確認 */
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_sub) == 1)
            {
                // ptn_cnt is recomputed from ch1_ptn with the sub 1 / sub 2 rule also used in
                // cmb_ptncnt_SelectionChangeCommitted.
                ptn_cnt = ch1_ptn;
            }
            else
            {
                ptn_cnt = (Int16)(this.PTN_INI_MAX - ch1_ptn);
            }

            /* パターン数がなければ、プロググラムモードを設定不可に */
            if (ptn_cnt == 0)
            {
                // With no patterns on this channel, the program mode cannot be chosen.
                this.cmb_prog.Enabled = false;
            }

            // 始パターン・始ステップ
            if (ptn_cnt == 0)
            {
                // With no patterns, the start-pattern list is still built with 20 entries so
                // str_ptn can be shown, but it is locked.
                parent_form.make_FP23strptn_cmb(ref cmb_strptn, 20);
                cmb_strptn.SelectedValue = str_ptn;
                cmb_strptn.Enabled = false;
            }
            else
            {
                // Otherwise the list has one entry per pattern and is locked only when a digital
                // input drives the start pattern.
                parent_form.make_FP23strptn_cmb(ref cmb_strptn, ptn_cnt);
                cmb_strptn.SelectedValue = str_ptn;
                cmb_strptn.Enabled = !(di_sptn);
            }

            // ADV
            cmb_advmode.SelectedIndex = adv_mode;
            // adv_mode is used directly as the list index, and setting SelectedIndex raises
            // SelectedIndexChanged, whose handler also sets the enable state of txt_advtime.
            this.txt_advtime.Text = parent_form.time_change(adv_time, 1, 0, 0);
            if (adv_mode == 0)
            {
                txt_advtime.Enabled = false;
            }

            // Program wait is shown as time text and locked while this channel runs.
            this.txt_pwait.Text = parent_form.time_change(prog_wait, 1, 0, 0);
            this.txt_pwait.Enabled = (prun_flg[(sub_adr - 1)] == false);

            // Time unit is locked under the same running condition; stop and S/O modes are never
            // locked here.
            parent_form.make_tunit_cmb(ref cmb_timeunit);
            cmb_timeunit.SelectedValue = time_unit;
            cmb_timeunit.Enabled = (prun_flg[(sub_adr - 1)] == false);

            parent_form.make_stop_cmb(ref cmb_stop);
            cmb_stop.SelectedValue = stop_mode;

            parent_form.make_so_cmb(ref cmb_so);
            cmb_so.SelectedValue = so_mode;

            // SelectedIndex on these two combos raises their SelectedIndexChanged handlers, which
            // write the same values back to fix_move and prog_end.
            cmb_fixmove.SelectedIndex = fix_move;

            // Only version 1 lets the user change the end-of-program action.
            cmb_efix.SelectedIndex = prog_end;
            if (version == 0)
            {
                lbl_efix.Enabled = false;
                cmb_efix.Enabled = false;
            }


            // The fixed SV is converted by vol_dp_change and formatted with the selected machine's
            // format string.
            this.txt_sv.Text = (parent_form.vol_dp_change(parent_form.m_sel_index, fix_sv, 99)).ToString(
                                parent_form.sp_form_make(parent_form.m_sel_index));

            // The PID list is cleared before it is filled with 0 to 10 (11 items), so repeated
            // ViewInit calls do not duplicate entries; pid_no is used as the index.
            cmb_pidno.Items.Clear();
            for (int i = 0; i <= 10; i++)
            {
                this.cmb_pidno.Items.Add(i.ToString());
            }
            cmb_pidno.SelectedIndex = pid_no;

            // Button states are set first so the exe_flg block below can override them.
            btn_disp_check();
            // When exe_flg is set, every editing control is disabled last, whatever the earlier
            // rules allowed.
            if (exe_flg)
            {
                cmb_prog.Enabled = false;
                cmb_ptncnt.Enabled = false;
                cmb_strptn.Enabled = false;
                cmb_efix.Enabled = false;
                groupBox1.Enabled = false;
                groupBox2.Enabled = false;
                btn_p1.Enabled = false;
                btn_p2.Enabled = false;
                btn_p3.Enabled = false;
                btn_p4.Enabled = false;
                btn_p5.Enabled = false;
                btn_p6.Enabled = false;
                btn_p7.Enabled = false;
                btn_p8.Enabled = false;
                btn_p9.Enabled = false;
                btn_p10.Enabled = false;
                btn_p11.Enabled = false;
                btn_p12.Enabled = false;
                btn_p13.Enabled = false;
                btn_p14.Enabled = false;
                btn_p15.Enabled = false;
                btn_p16.Enabled = false;
                btn_p17.Enabled = false;
                btn_p18.Enabled = false;
                btn_p19.Enabled = false;
                btn_p20.Enabled = false;
                btn_setdisp.Enabled = false;
            }
        }

        /// <summary>
        /// Copies every control into the fields, then runs ComExec(0x01, true). The designer sets
        /// this button's DialogResult to OK.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // These casts unbox SelectedValue, so the list helpers must supply Int16 values; any
            // other boxed type, or null, throws InvalidCastException or NullReferenceException
            // here.
            this.prog_mode = (Int16)this.cmb_prog.SelectedValue;
            this.ch1_ptn = (Int16)this.cmb_ptncnt.SelectedValue;
            this.str_ptn = (Int16)this.cmb_strptn.SelectedValue;
            this.time_unit = (Int16)this.cmb_timeunit.SelectedValue;
            this.stop_mode = (Int16)this.cmb_stop.SelectedValue;
            this.so_mode = (Int16)this.cmb_so.SelectedValue;
            // Time texts are turned into numbers by vol_time_change; the Leave handlers have
            // already normalised them through TimeChk.
            this.prog_wait = (Int16)(parent_form.vol_time_change(this.txt_pwait.Text, 1));
            this.adv_mode = (Int16)this.cmb_advmode.SelectedIndex;
            this.adv_time = (Int16)(parent_form.vol_time_change(this.txt_advtime.Text, 1));
            // fix_sv is parsed again from the text, which txt_sv_Leave has already clamped to
            // sv_l..sv_h.
            this.fix_sv = ((Int16)parent_form.vol_change(this.txt_sv.Text, 99));
            this.pid_no = (Int16)this.cmb_pidno.SelectedIndex;
            this.fix_move = (Int16)this.cmb_fixmove.SelectedIndex;
            this.prog_end = (Int16)this.cmb_efix.SelectedIndex;
            // Called only after every field is filled from the controls.
            ComExec(0x01, true);
        }

        private void cmb_prog_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.prog_mode = (Int16)this.cmb_prog.SelectedValue;
        }

        /// <summary>
        /// Changes the channel split, then updates ptn_cnt, the dependent combos, STEP_MAX and the
        /// end steps so the flat step layout stays inside the new budget.
        /// </summary>
        private void cmb_ptncnt_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Captured before the change so the new patterns and the start of the free step area
            // can be found.
            Int16 old_cnt = this.ptn_cnt;
            this.ch1_ptn = (Int16)this.cmb_ptncnt.SelectedValue;
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_sub) == 1)
            {
                this.ptn_cnt = this.ch1_ptn;
            }
            else
            {
                this.ptn_cnt = (Int16)(this.PTN_INI_MAX - this.ch1_ptn);
            }

            // With no patterns for this channel, program mode is forced to 1 and locked, and the
            // start-pattern list falls back to 20 locked entries.
            if (ptn_cnt == 0)
            {
                this.cmb_prog.Enabled = false;
                this.cmb_prog.SelectedValue = (Int16)1;
                this.prog_mode = 1;
                parent_form.make_FP23strptn_cmb(ref cmb_strptn, 20);
                cmb_strptn.Enabled = false;
            }
            else
            {
                this.cmb_prog.Enabled = true;
                parent_form.make_FP23strptn_cmb(ref cmb_strptn, ptn_cnt);
                cmb_strptn.Enabled = !(di_sptn);
            }
            // Every split change resets the start pattern to 1.
            cmb_strptn.SelectedValue = (short)1;
            str_ptn = 1;

            // The budget follows the new count; for example, 12 patterns with 400/20 gives 240
            // steps.
            STEP_MAX = (Int16)(ptn_cnt * (STEP_INI_MAX / PTN_INI_MAX));
            // sets becomes the first flat step after the old patterns; for example, end steps 20,
            // 15 and 10 with old_cnt 3 give 45.
            Int16 sets = get_step_index(old_cnt);
            // Only newly added patterns are initialised. The steps from the end of all patterns'
            // steps up to STEP_MAX are reset, and existing patterns keep their data.
            if (old_cnt < ptn_cnt)
            {
                for (Int16 i = old_cnt; i < ptn_cnt; i++)
                {
                    // Added patterns get ptn_info_ini defaults, where only index 0 has 20 steps
                    // and others have 0, so sets grows only when pattern 0 is being added. Going
                    // from 0 to 3 patterns, sets becomes 20 and steps 20 up to STEP_MAX - 1 are
                    // reset.
                    ptn_info_ini(i);
                    sets += this.end_step[i];
                }
                for (Int16 i = sets; i < STEP_MAX; i++)
                {
                    step_info_ini(i);
                }

            }

            // Trims end steps so the total stays under the budget. For example, with STEP_MAX 60
            // and end steps 30, 25, 10, the third becomes 60 − 55 = 5. A pattern that is trimmed
            // fills the budget, so the patterns after it get 0.
            Int16 total = 0;
            for (int i = 0; i < ptn_cnt; i++)
            {
                // The strict < sends a pattern that reaches STEP_MAX exactly into the else branch,
                // where it keeps the same value.
                if(total + end_step[i] < STEP_MAX)
                {
                    total += end_step[i];
                }
                else
                {
                    end_step[i] = (Int16)(STEP_MAX - total);
                    total += end_step[i];
                }
            }

            // Enables one button per pattern of the new count.
            btn_disp_check();
        }

        /// <summary>
        /// Enables btn_p1 to btn_pN for the current ptn_cnt and disables the rest; for example,
        /// ptn_cnt 3 leaves p1 to p3 enabled.
        /// </summary>
        public void btn_disp_check()
        {
            // All buttons are enabled first so that a larger count re-enables buttons an earlier
            // call disabled.
            btn_p1.Enabled = btn_p2.Enabled = btn_p3.Enabled = btn_p4.Enabled = btn_p5.Enabled = true;
            btn_p6.Enabled = btn_p7.Enabled = btn_p8.Enabled = btn_p9.Enabled = btn_p10.Enabled = true;
            btn_p11.Enabled = btn_p12.Enabled = btn_p13.Enabled = btn_p14.Enabled = btn_p15.Enabled = true;
            btn_p16.Enabled = btn_p17.Enabled = btn_p18.Enabled = btn_p19.Enabled = btn_p20.Enabled = true;
            if (ptn_cnt < 1)
            {
                btn_p1.Enabled = false;
            }
            if (ptn_cnt < 2)
            {
                btn_p2.Enabled = false;
            }
            if (ptn_cnt < 3)
            {
                btn_p3.Enabled = false;
            }
            if (ptn_cnt < 4)
            {
                btn_p4.Enabled = false;
            }
            if (ptn_cnt < 5)
            {
                btn_p5.Enabled = false;
            }
            if (ptn_cnt < 6)
            {
                btn_p6.Enabled = false;
            }
            if (ptn_cnt < 7)
            {
                btn_p7.Enabled = false;
            }
            if (ptn_cnt < 8)
            {
                btn_p8.Enabled = false;
            }
            if (ptn_cnt < 9)
            {
                btn_p9.Enabled = false;
            }
            if (ptn_cnt < 10)
            {
                btn_p10.Enabled = false;
            }
            if (ptn_cnt < 11)
            {
                btn_p11.Enabled = false;
            }
            if (ptn_cnt < 12)
            {
                btn_p12.Enabled = false;
            }
            if (ptn_cnt < 13)
            {
                btn_p13.Enabled = false;
            }
            if (ptn_cnt < 14)
            {
                btn_p14.Enabled = false;
            }
            if (ptn_cnt < 15)
            {
                btn_p15.Enabled = false;
            }
            if (ptn_cnt < 16)
            {
                btn_p16.Enabled = false;
            }
            if (ptn_cnt < 17)
            {
                btn_p17.Enabled = false;
            }
            if (ptn_cnt < 18)
            {
                btn_p18.Enabled = false;
            }
            if (ptn_cnt < 19)
            {
                btn_p19.Enabled = false;
            }
            if (ptn_cnt < 20)
            {
                btn_p20.Enabled = false;
            }
            // パターンが10本までしか入らないからボタンを隠す
            if (version_info == 1)
            {
                // Hidden buttons are never shown again by this class.
                btn_p11.Hide();
                btn_p12.Hide();
                btn_p13.Hide();
                btn_p14.Hide();
                btn_p15.Hide();
                btn_p16.Hide();
                btn_p17.Hide();
                btn_p18.Hide();
                btn_p19.Hide();
                btn_p20.Hide();
            }
        }

        /// <summary>
        /// Opens the modal pattern editor matching the layout, passing this form so the dialog can
        /// work on the arrays and ptn_index set by the caller.
        /// </summary>
        public void pattern_set()
        {
            // Layout 1 (per-step TS times) uses FP23_Pattern_Seven, and layout 0 uses
            // FP23_Pattern.
            if (version_info == 1)
            {
                using (FP23_Pattern_Seven dlg1 = new FP23_Pattern_Seven(this.parent_form, this))
                {
                    // Any exception from ShowDialog is swallowed, and using disposes the dialog
                    // either way.
                    try
                    {
                        dlg1.ShowDialog();
                    }
                    catch
                    {
                        // フォームが表示できないとき　何もしない
                    }
                }
            }
            else
            {
                using (FP23_Pattern dlg1 = new FP23_Pattern(this.parent_form, this))
                {
                    try
                    {
                        dlg1.ShowDialog();
                    }
                    catch
                    {
                        // フォームが表示できないとき　何もしない
                    }
                }
            }
        }

        private void btn_p1_Click(object sender, EventArgs e)
        {
            // Button N selects pattern index N - 1; buttons 11 to 20 are hidden in layout 1, so
            // indexes 10 to 19 are used only in layout 0.
            ptn_index = 0;
            pattern_set();
        }

        private void btn_p2_Click(object sender, EventArgs e)
        {
            ptn_index = 1;
            pattern_set();
        }

        private void btn_p3_Click(object sender, EventArgs e)
        {
            ptn_index = 2;
            pattern_set();
        }

        private void btn_p4_Click(object sender, EventArgs e)
        {
            ptn_index = 3;
            pattern_set();
        }

        private void btn_p5_Click(object sender, EventArgs e)
        {
            ptn_index = 4;
            pattern_set();
        }

        private void btn_p6_Click(object sender, EventArgs e)
        {
            ptn_index = 5;
            pattern_set();
        }

        private void btn_p7_Click(object sender, EventArgs e)
        {
            ptn_index = 6;
            pattern_set();
        }

        private void btn_p8_Click(object sender, EventArgs e)
        {
            ptn_index = 7;
            pattern_set();
        }

        private void btn_p9_Click(object sender, EventArgs e)
        {
            ptn_index = 8;
            pattern_set();
        }

        private void btn_p10_Click(object sender, EventArgs e)
        {
            ptn_index = 9;
            pattern_set();
        }

        private void btn_p11_Click(object sender, EventArgs e)
        {
            ptn_index = 10;
            pattern_set();
        }

        private void btn_p12_Click(object sender, EventArgs e)
        {
            ptn_index = 11;
            pattern_set();
        }

        private void btn_p13_Click(object sender, EventArgs e)
        {
            ptn_index = 12;
            pattern_set();
        }

        private void btn_p14_Click(object sender, EventArgs e)
        {
            ptn_index = 13;
            pattern_set();
        }

        private void btn_p15_Click(object sender, EventArgs e)
        {
            ptn_index = 14;
            pattern_set();
        }

        private void btn_p16_Click(object sender, EventArgs e)
        {
            ptn_index = 15;
            pattern_set();
        }

        private void btn_p17_Click(object sender, EventArgs e)
        {
            ptn_index = 16;
            pattern_set();
        }

        private void btn_p18_Click(object sender, EventArgs e)
        {
            ptn_index = 17;
            pattern_set();
        }

        private void btn_p19_Click(object sender, EventArgs e)
        {
            ptn_index = 18;
            pattern_set();
        }

        private void btn_p20_Click(object sender, EventArgs e)
        {
            ptn_index = 19;
            pattern_set();
        }

        /// <summary>
        /// Checks a time typed as digits around one ':' or '.' and rewrites it in place to two
        /// digits, a colon and two digits. On false, str is left unchanged, because all rewriting
        /// follows the checks. Only lengths 3 to 5 are accepted.
        /// </summary>
        public bool TimeChk(ref string str, int flg = 1)
        {
            // Length 3 needs the separator at index 1: "1:5" becomes "01:5" and then, with "0"
            // inserted at index 3, "01:05".
            if (str.Length == 3)
            {
                if ((str[1] == ':') || (str[1] == '.'))
                {
                    if ((str[0] < '0') || (str[0] > '9')) return false;
                    if ((str[2] < '0') || (str[2] > '9')) return false;
                    // The second digit in this form is not limited to 0 to 5, since it ends up as
                    // the last digit.
                    str = "0" + str;
                    str = str.Insert(3, "0");
                }
                else
                {
                    return false;
                }
            }
            else if (str.Length == 4)
            {
                // Length 4 with the separator at index 1: "1:30" becomes "01:30", and the first
                // digit after the separator must be 0 to 5.
                if ((str[1] == ':') || (str[1] == '.'))
                {
                    if ((str[0] < '0') || (str[0] > '9')) return false;
                    if ((str[2] < '0') || (str[2] > '5')) return false;
                    if ((str[3] < '0') || (str[3] > '9')) return false;
                    str = "0" + str;
                }
                else if ((str[2] == ':') || (str[2] == '.'))
                {
                    // Separator at index 2: "12:5" gets "0" inserted at index 3 and becomes
                    // "12:05".
                    if ((str[0] < '0') || (str[0] > '9')) return false;
                    if ((str[1] < '0') || (str[1] > '9')) return false;
                    if ((str[3] < '0') || (str[3] > '9')) return false;
                    str = str.Insert(3, "0");
                }
                else
                {
                    return false;
                }
            }
            else if (str.Length == 5)
            {
                // Length 5 needs the separator at index 2 and a first digit 0 to 5 after it; for
                // example, "12.45" passes and becomes "12:45" below.
                if ((str[2] == ':') || (str[2] == '.'))
                {
                    if ((str[0] < '0') || (str[0] > '9')) return false;
                    if ((str[1] < '0') || (str[1] > '9')) return false;
                    if ((str[3] < '0') || (str[3] > '5')) return false;
                    if ((str[4] < '0') || (str[4] > '9')) return false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // A '.' separator is turned into ':' only after validation, so both forms give the
            // same text.
            str = str.Replace('.', ':');

            return true;
        }

        /// <summary>
        /// Parses the fixed SV, clamps it into sv_l..sv_h, shows the clamped value and stores it,
        /// then clears the range hint set by txt_sv_Enter.
        /// </summary>
        private void txt_sv_Leave(object sender, EventArgs e)
        {
            Int32 new_int = parent_form.vol_change(txt_sv.Text, 99);
            //範囲チェック
            parent_form.vol_check(ref new_int, sv_l, sv_h);
            // The stored and redisplayed value is cast to Int16.
            txt_sv.Text = parent_form.text_change((Int16)new_int, 99);
            fix_sv = (Int16)new_int;
            parent_form.Para_Rang_Label("");
        }

        private void txt_sv_Enter(object sender, EventArgs e)
        {
            // Shows the SV range while the box has focus; the Leave handler clears it.
            parent_form.Para_Rang_Label("SV (" + sv_l + " - " + sv_h + " Unit)");
        }

        /// <summary>
        /// Opens the pattern parameters dialog with this form and redraws the controls afterwards,
        /// since the dialog may have changed the fields.
        /// </summary>
        private void btn_setdisp_Click(object sender, EventArgs e)
        {
            using (FP23_PatternParameters dlg1 = new FP23_PatternParameters(this.parent_form, this))
            {
                try
                {
                    // If ShowDialog throws, ViewInit is skipped because it sits inside the same
                    // try.
                    dlg1.ShowDialog();
                    // 表示を更新する。
                    ViewInit();
                }
                catch
                {
                    // フォームが表示できないとき　何もしない
                }
            }

        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user choices, so the value assignments in
        /// ViewInit do not reach these handlers.
        /// </summary>
        private void cmb_strptn_SelectionChangeCommitted(object sender, EventArgs e)
        {
            str_ptn = (Int16)cmb_strptn.SelectedValue;
        }

        private void cmb_timeunit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            time_unit = (Int16)cmb_timeunit.SelectedValue;
        }

        private void cmb_stop_SelectionChangeCommitted(object sender, EventArgs e)
        {
            stop_mode = (Int16)cmb_stop.SelectedValue;
        }

        private void cmb_so_SelectionChangeCommitted(object sender, EventArgs e)
        {
            so_mode = (Int16)cmb_so.SelectedValue;
        }

        /// <summary>
        /// Unlike the handlers above, this SelectedIndexChanged handler also runs when ViewInit
        /// sets SelectedIndex.
        /// </summary>
        private void cmb_pidno_SelectedIndexChanged(object sender, EventArgs e)
        {
            pid_no = (Int16)cmb_pidno.SelectedIndex;
        }

        /// <summary>
        /// Also called when ViewInit sets the index; advance time can be edited only when a mode
        /// other than index 0 is chosen.
        /// </summary>
        private void cmb_advmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            adv_mode = (Int16)cmb_advmode.SelectedIndex;
            if (adv_mode == 0)
            {
                txt_advtime.Enabled = false;
            }
            else
            {
                txt_advtime.Enabled = true;
            }
        }

        // 入力したパターンの入力ステップ位置を算出する
        public Int16 get_step_index(int ptn_inx)
        {
            // Adds the end steps of the patterns before ptn_inx, giving that pattern's first index
            // in the flat step arrays. For example, end steps 20, 15 and 10 give 0, 20 and 35 for
            // patterns 0, 1 and 2; ptn_inx 0 returns 0.
            Int16 step = 0;
            for (Int16 i = 0; i < ptn_inx; i++)
            {
                step += end_step[i];
            }
            return step;
        }

        // 入力したパターンの残りステップ数を算出する
        public Int16 get_step_rest(int ptn_inx)
        {
            // Steps still free for pattern ptn_inx: STEP_MAX minus the other patterns' end steps.
            // For example, STEP_MAX 60 and end steps 20, 15 and 10 give 60 - 30 = 30 for pattern
            // 1.
            Int16 rest = 0;
            for (Int16 i = 0; i < ptn_cnt; i++)
            {
                if (i != ptn_inx)
                {
                    rest += end_step[i];
                }
            }
            return (Int16)(STEP_MAX - rest);
        }

        /// <summary>
        /// Same check as the program-wait and advance-time boxes, applied to any TS time box passed
        /// in. Invalid text is replaced by "00:00" and an error box is shown, after the text has
        /// already changed.
        /// </summary>
        public void ts_time_check(ref TextBox txt)
        {
            string timestr = txt.Text;
            if (TimeChk(ref timestr))
            {
                txt.Text = timestr;
            }
            else
            {
                txt.Text = "00:00";
                MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR, "",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /* プログラムウェイト時間 入力時間チェック */
        private void txt_pwait_Leave(object sender, EventArgs e)
        {
            // An invalid entry is replaced by "00:00" before the conversion, so prog_wait always
            // takes the value of whatever text remains.
            string timestr = txt_pwait.Text;
            if (TimeChk(ref timestr))
            {
                txt_pwait.Text = timestr;
            }
            else
            {
                txt_pwait.Text = "00:00";
                MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR, "",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            prog_wait = parent_form.vol_time_change(txt_pwait.Text, 1);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Range hint shown while the box has focus; the Leave handler clears it.
        /// </summary>
        private void txt_pwait_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("PRG_WAIT (00:00 - 99:59)");
        }

        /// <summary>
        /// Same validate, reset, convert and clear sequence as txt_pwait_Leave, storing into
        /// adv_time.
        /// </summary>
        private void txt_advtime_Leave(object sender, EventArgs e)
        {

            string timestr = txt_advtime.Text;
            if (TimeChk(ref timestr))
            {
                txt_advtime.Text = timestr;
            }
            else
            {
                txt_advtime.Text = "00:00";
                MessageBox.Show(priroza.Properties.Resources.MSG_PARA_ERR, "",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            adv_time = parent_form.vol_time_change(txt_advtime.Text, 1);
            parent_form.Para_Rang_Label("");

        }

        /// <summary>
        /// Range hint for the advance time, cleared in txt_advtime_Leave.
        /// </summary>
        private void txt_advtime_Enter(object sender, EventArgs e)
        {
            this.parent_form.Para_Rang_Label("ADV_TM (00:00 - 99:59)");
        }

        /// <summary>
        /// Also runs when ViewInit sets the index, writing the same value back.
        /// </summary>
        private void cmb_fixmove_SelectedIndexChanged(object sender, EventArgs e)
        {
            fix_move = (Int16)cmb_fixmove.SelectedIndex;
        }

        /// <summary>
        /// As with cmb_fixmove, this also runs from ViewInit; it stores the index even when version
        /// 0 keeps the combo disabled.
        /// </summary>
        private void cmb_efix_SelectedIndexChanged(object sender, EventArgs e)
        {
            prog_end = (Int16)this.cmb_efix.SelectedIndex;
        }
    }
}
