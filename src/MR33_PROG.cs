/*
 * Loads, edits and stores program settings for the selected machine: pattern count, start pattern,
 * end behaviour, three fixed SV values, and per-pattern and per-step data. Reading pulls values
 * from device registers through Read_data into the public fields and sets a group of lock flags.
 * ViewInit copies the fields into the controls and enables or disables them according to those
 * flags, and the control handlers write the user's choices back into the fields. Writing pushes
 * the fields back, writing most registers only when the device's current value differs.
 * make_save_data and read_save_data copy the same fields to and from an MR33_Pattern_Data.
 */
using System;

namespace priroza
{
    public partial class MR33_PROG : BaseSetForm
    {
        /// <summary>
        /// Copies only the limits and the setting fields. The lock flags and ptn_index are not
        /// copied, so a restored snapshot still uses the flags from the last Reading.
        /// </summary>
        public void make_save_data()
        {
            Save_data.PTN_INI_MAX = PTN_INI_MAX;
            Save_data.STEP_INI_MAX = STEP_INI_MAX;
            Save_data.STEP_MAX = STEP_MAX;
            Save_data.prog_mode = prog_mode;
            Save_data.progend_fix = progend_fix;
            Save_data.ptn_cnt = ptn_cnt;
            Save_data.str_ptn = str_ptn;
            for (int i = 0; i < 3; i++)
                Save_data.fix_sv[i] = fix_sv[i];
            Save_data.sv_no = sv_no;
            Save_data.sc_l = sc_l;
            Save_data.sc_h = sc_h;
            Save_data.sv_l = sv_l;
            Save_data.sv_h = sv_h;
            for (int i = 0; i < 6; i++)
                Save_data.ev_mode[i] = ev_mode[i];
            // The loop bounds come from PTN_INI_MAX and STEP_INI_MAX, not from the arrays, so
            // these fields must agree with the array lengths (2 and 32).
            for (int i = 0; i < PTN_INI_MAX; i++)
            {
                Save_data.end_step[i] = end_step[i];
                Save_data.exec_cnt[i] = exec_cnt[i];
                Save_data.start_sv[i] = start_sv[i];
                Save_data.gua_zone[i] = gua_zone[i];
                Save_data.pv_start[i] = pv_start[i];
                Save_data.ptn_ev1[i] = ptn_ev1[i];
                Save_data.ptn_ev2[i] = ptn_ev2[i];
                Save_data.ptn_ev3[i] = ptn_ev3[i];
                Save_data.ptn_ev4[i] = ptn_ev4[i];
                Save_data.ptn_ev5[i] = ptn_ev5[i];
                Save_data.ptn_ev6[i] = ptn_ev6[i];
            }
            for (int i = 0; i < STEP_INI_MAX; i++)
            {
                Save_data.step_sv[i] = step_sv[i];
                Save_data.step_tm[i] = step_tm[i];
                Save_data.step_pid[i] = step_pid[i];
            }
        }

        /// <summary>
        /// Sets the limits first, so the loops below run over the loaded PTN_INI_MAX and
        /// STEP_INI_MAX. It casts each array element to short and ends with ViewInit, so the
        /// controls show the loaded values under the existing flags.
        /// </summary>
        public void read_save_data(MR33_Pattern_Data data)
        {
            PTN_INI_MAX = data.PTN_INI_MAX;
            STEP_INI_MAX = data.STEP_INI_MAX;
            STEP_MAX = data.STEP_MAX;
            prog_mode = data.prog_mode;
            progend_fix = data.progend_fix;
            ptn_cnt = data.ptn_cnt;
            str_ptn = data.str_ptn;
            for (int i = 0; i < 3; i++)
                fix_sv[i] = (short)data.fix_sv[i];
            sv_no = data.sv_no;
            sc_l = data.sc_l;
            sc_h = data.sc_h;
            sv_l = data.sv_l;
            sv_h = data.sv_h;
            for (int i = 0; i < 6; i++)
                ev_mode[i] = (short)data.ev_mode[i];
            for (int i = 0; i < PTN_INI_MAX; i++)
            {
                end_step[i] = (short)data.end_step[i];
                exec_cnt[i] = (short)data.exec_cnt[i];
                start_sv[i] = (short)data.start_sv[i];
                gua_zone[i] = (short)data.gua_zone[i];
                pv_start[i] = (short)data.pv_start[i];
                ptn_ev1[i] = (short)data.ptn_ev1[i];
                ptn_ev2[i] = (short)data.ptn_ev2[i];
                ptn_ev3[i] = (short)data.ptn_ev3[i];
                ptn_ev4[i] = (short)data.ptn_ev4[i];
                ptn_ev5[i] = (short)data.ptn_ev5[i];
                ptn_ev6[i] = (short)data.ptn_ev6[i];
            }
            for (int i = 0; i < STEP_INI_MAX; i++)
            {
                step_sv[i] = (short)data.step_sv[i];
                step_tm[i] = (short)data.step_tm[i];
                step_pid[i] = (short)data.step_pid[i];
            }
            ViewInit();
        }

        public short PTN_INI_MAX = 2;							// 最大パターン数作成
        public short STEP_INI_MAX = 32;		// 最大ステップ数作成

        /// <summary>
        /// Copy of the machine's m_op_flg taken in Reading. Reading and Writing read the flag from
        /// parent_form again wherever they test it.
        /// </summary>
        public uint m_op_flg;
        /// <summary>
        /// The machine's m_sub minus one, so Reading and Writing branch on 0, 1 and 2. Any other
        /// value skips the pattern and step transfer entirely.
        /// </summary>
        public short m_sub;
        /// <summary>
        /// Step slots per pattern, STEP_INI_MAX / ptn_cnt: 32 with one pattern, 16 with two.
        /// Reading and Writing place pattern j's steps starting at j * STEP_MAX.
        /// </summary>
        public short STEP_MAX;
        /// <summary>
        /// Set when register 288 has both bits of 0x8001 set. While it is set, the start pattern
        /// and pattern count are neither written nor editable.
        /// </summary>
        private bool prun_flg = false;

        /// <summary>
        /// Writing stores prog_mode at 2048, str_ptn at 2050, progend_fix at 2069 and ptn_cnt at
        /// 2072.
        /// </summary>
        public short prog_mode;
        public short progend_fix;
        public short ptn_cnt;
        public short str_ptn;

        /// <summary>
        /// Read together from 768. Writing writes fix_sv[j] to 768 + j, and only when that value
        /// differs.
        /// </summary>
        public short[] fix_sv = new short[3];
        /// <summary>
        /// A 1-based selection in cmb_svno: 1 to 3, or 4 when "REM" is listed. Reading takes it
        /// from 262, but Writing stores it at 384.
        /// </summary>
        public short sv_no;

        /// <summary>
        /// Taken from 276, or from 1800 if that read fails. These are the event defaults for modes
        /// 5 (sc_h) and 6 (sc_l).
        /// </summary>
        public short sc_l;
        public short sc_h;
        /// <summary>
        /// Taken from 778. They clamp the start_sv and step_sv defaults, are passed to vol_check
        /// for typed fixed SVs, and appear in the hint.
        /// </summary>
        public short sv_l;
        public short sv_h;

        /// <summary>
        /// Per-pattern values indexed 0..1. Reading takes end_step, exec_cnt, start_sv and gua_zone
        /// from rd[0..3], and pv_start from rd[5], of the block at 2178 + j * 128.
        /// </summary>
        public short[] end_step = new short[2];
        public short[] exec_cnt = new short[2];
        public short[] start_sv = new short[2];
        public short[] gua_zone = new short[2];
        public short[] pv_start = new short[9];

        /// <summary>
        /// Six event values per pattern. Events 4 to 6 are transferred only when the machine's
        /// m_op_flg has bit 0x1000000 set.
        /// </summary>
        public short[] ptn_ev1 = new short[2];
        public short[] ptn_ev2 = new short[2];
        public short[] ptn_ev3 = new short[2];
        public short[] ptn_ev4 = new short[2];
        public short[] ptn_ev5 = new short[2];
        public short[] ptn_ev6 = new short[2];

        /// <summary>
        /// One flat step table of STEP_INI_MAX entries shared by all patterns. Each entry holds SV,
        /// time and PID number.
        /// </summary>
        public short[] step_sv = new short[32];
        public short[] step_tm = new short[32];
        public short[] step_pid = new short[32];

        /// <summary>
        /// Selects which pattern the pattern dialog edits: btn_p1 sets 0 and btn_p2 sets 1.
        /// </summary>
        public int ptn_index;

        /// <summary>
        /// Modes read from 1280 to 1320 in steps of 8. ptn_info_ini uses only the low byte of each.
        /// </summary>
        public short[] ev_mode = new short[6];

        /// <summary>
        /// sv_flg locks the SV number and fixed SVs. flw_flg blocks writes of the start pattern,
        /// count, pattern info, events and step SV/time. spid_flg blocks writes of pattern info and
        /// of step SV, time and PID. Reading only ever sets these three to true.
        /// </summary>
        public bool sv_flg = false;
        public bool flw_flg = false;
        public bool spid_flg = false;
        /// <summary>
        /// Stops prog_mode from being written and disables cmb_prog.
        /// </summary>
        public bool fix_flg = false;
        /// <summary>
        /// Set when 807 is nonzero. For m_sub 0 or 1 it skips all pattern and step transfer and
        /// disables the pattern buttons.
        /// </summary>
        public bool cas_flg = false;
        /// <summary>
        /// Adds the "REM" choice to cmb_svno. Reading can also clear it for m_sub 1 under cas_flg,
        /// or when bit 0x10 of 260 is set.
        /// </summary>
        private bool rem_flg = false;
        /// <summary>
        /// When set, nothing is loaded or written, and ViewInit disables every editing control.
        /// </summary>
        private bool exe_flg = false;

        /// <summary>
        /// Snapshot that make_save_data fills.
        /// </summary>
        public MR33_Pattern_Data Save_data = new MR33_Pattern_Data();

        /// <summary>
        /// Builds the controls only; no Priroza is passed to the base class, and the defaults below
        /// are not applied.
        /// </summary>
        public MR33_PROG()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the pattern and step defaults before the controls exist, using whatever STEP_MAX,
        /// sv_l, sv_h and ev_mode hold at this point. Reading may later overwrite them for the
        /// patterns it loads.
        /// </summary>
        public MR33_PROG(Priroza fm) : base(fm)
        {
            for (short i = 0; i < PTN_INI_MAX; i++)
                ptn_info_ini(i);
            for (short i = 0; i < STEP_INI_MAX; i++)
                step_info_ini(i);
            InitializeComponent();
        }
        //---------------------------------------------
        // ʃC[WpoO
        //---------------------------------------------
        public void ptn_info_ini(short inx)
        {
            // Defaults to the whole per-pattern slot count, e.g. 16 when STEP_MAX is 16.
            end_step[inx] = STEP_MAX;
            exec_cnt[inx] = 1;
            // 0 is pulled into sv_l..sv_h: with sv_l 100 and sv_h 500 it becomes 100. If sv_l
            // exceeds sv_h, the second check wins and sv_h is used.
            start_sv[inx] = 0;
            if (start_sv[inx] < sv_l)
                start_sv[inx] = sv_l;
            if (start_sv[inx] > sv_h)
                start_sv[inx] = sv_h;

            gua_zone[inx] = 0;
            pv_start[inx] = 0;
            // Only the low byte of each mode is used: a mode of 0x0305 gives 5, which
            // ini_ev_data_get maps to sc_h.
            ptn_ev1[inx] = ini_ev_data_get((short)(ev_mode[0] & 0xff));
            ptn_ev2[inx] = ini_ev_data_get((short)(ev_mode[1] & 0xff));
            ptn_ev3[inx] = ini_ev_data_get((short)(ev_mode[2] & 0xff));
            ptn_ev4[inx] = ini_ev_data_get((short)(ev_mode[3] & 0xff));
            ptn_ev5[inx] = ini_ev_data_get((short)(ev_mode[4] & 0xff));
            ptn_ev6[inx] = ini_ev_data_get((short)(ev_mode[5] & 0xff));
        }

        /// <summary>
        /// Modes 0 to 4 take a value from row mode of parent_form.lvl_mnmx, column 0 for mode 2 and
        /// column 1 otherwise. Mode 5 gives sc_h, 6 gives sc_l, 7 gives 1000, and any other mode
        /// gives 0. The callers mask with 0xff, so mode is never negative.
        /// </summary>
        private short ini_ev_data_get(short mode)
        {
            short dat = 0;

            if (mode <= 4)
            {
                if (mode == 2)
                    dat = parent_form.lvl_mnmx[mode, 0];
                else
                    dat = parent_form.lvl_mnmx[mode, 1];
            }
            else if (mode == 5)
                dat = sc_h;
            else if (mode == 6)
                dat = sc_l;
            else if (mode == 7)
                dat = 1000;
            return dat;
        }

        //---------------------------------------------
        // XebvpoO
        //---------------------------------------------
        public void step_info_ini(short inx)
        {
            // Same clamp as start_sv: 0 is pulled into sv_l..sv_h. The time defaults to 0 and the
            // PID number to 1.
            step_sv[inx] = 0;
            if (step_sv[inx] < sv_l)
                step_sv[inx] = sv_l;
            if (step_sv[inx] > sv_h)
                step_sv[inx] = sv_h;
            step_tm[inx] = 0;
            step_pid[inx] = 1;
        }

        /// <summary>
        /// Copies one step's SV, time and PID number from index moto to index saki.
        /// </summary>
        public void step_info_copy(short moto, short saki)
        {
            step_sv[saki] = step_sv[moto];
            step_tm[saki] = step_tm[moto];
            step_pid[saki] = step_pid[moto];
        }



        //---------------------------------------------
        // f[^Ǎ
        //---------------------------------------------
        public override void Reading()
        {
            // Scratch buffer. After each Read_data call the code uses rd[0] up to rd[n], where n
            // is the third argument (5 gives rd[0]..rd[5]). A nonzero return aborts Reading,
            // leaving the fields already loaded changed.
            short[] rd = new short[10];
            m_op_flg = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;
            m_sub = (short)(parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1);
            if (Read_data(288, ref rd[0], 0, true) != 0) return;// vOprTY[tOWX^
            // prog_run needs both bits of 0x8001 (32769) set.
            if ((rd[0] & 32769) == 32769) prun_flg = true;

            // If reading the pair at 276 fails, the pair at 1800 is read instead. Only a failure
            // there aborts.
            if (Read_data(276, ref rd[0], 1, false) != 0)	// DC[NA
            {
                if (Read_data(1800, ref rd[0], 1, true) != 0) return;
            }		// DC[NA1,2 lL
            sc_l = rd[0]; sc_h = rd[1];
            if (Read_data(778, ref rd[0], 1, true) != 0) return; // Ý SVlZbgf[^ 
            sv_l = rd[0]; sv_h = rd[1];
            if (Read_data(1280, ref ev_mode[0], 0, true) != 0) return;	// EV CxgSP[X0
            if (Read_data(1288, ref ev_mode[1], 0, true) != 0) return;	// EV CxgSP[X1
            if (Read_data(1296, ref ev_mode[2], 0, true) != 0) return;	// EV CxgSP[X2
            // Events 4 to 6 are read only when the machine has bit 0x1000000 in m_op_flg.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1000000) != 0)
            {
                if (Read_data(1304, ref ev_mode[3], 0, true) != 0) return;	// EV CxgSP[X0
                if (Read_data(1312, ref ev_mode[4], 0, true) != 0) return;	// EV CxgSP[X1
                if (Read_data(1320, ref ev_mode[5], 0, true) != 0) return;	// EV CxgSP[X2
            }

            // rem_flg needs any bit of 0xC00000 in m_op_flg and register 794 equal to the
            // machine's own m_sub. For example, a machine m_sub of 2 needs 794 to hold 2.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xC00000) != 0)
            {
                if (Read_data(794, ref rd[0], 0, true) != 0) return;	// g[JbgOpbg
                if (rd[0] == (m_sub + 1)) rem_flg = true;
            }

            if (Read_data(807, ref rd[0], 0, true) != 0) return;		// JXέ
            if (rd[0] != 0) cas_flg = true;

            // For m_sub 0 or 1 with cas_flg set, prog_mode is locked, and for m_sub 1 the REM
            // choice is withdrawn.
            if (m_sub == 0 || m_sub == 1)
            {
                if (cas_flg == true)
                {
                    fix_flg = true;
                    if (m_sub == 1) rem_flg = false;
                }
            }

            // prog_mode comes from rd[0] and str_ptn from rd[2].
            if (Read_data(2048, ref rd[0], 2, true) != 0) return;	// vOClJn
            prog_mode = rd[0];
            str_ptn = rd[2];

            // progend_fix comes from rd[0] and ptn_cnt from rd[3].
            if (Read_data(2069, ref rd[0], 3, true) != 0) return;	// vO
            progend_fix = rd[0];
            ptn_cnt = rd[3];

            if (Read_data(768, ref fix_sv[0], 2, true) != 0) return;	// guSV1,2,3Abvf[^ݒ
            if (Read_data(262, ref sv_no, 0, true) != 0) return;	// guPIDIDԍ
            // For m_sub 0 the lock checks run between writing 1 and then 0 to 2457. When bit
            // 0x8000 of 288 is clear, a match sets sv_flg; when it is set, a match sets spid_flg.
            if (m_sub == 0)
            {
                if (Read_data(288, ref rd[0], 0, true) != 0) return;	// vOpmtOr
                if ((rd[0] & 0x8000) == 0)
                {
                    if (Write_data(2457, 1, true) != 0) return;	// vOIyp(}j
                    // Checks 604 and 616 (592 + i * 12 for i = 1, 2). One register with both bits
                    // of 0x0011 set is enough to set the flags.
                    for (int i = 1; i < 3; i++)
                    {
                        if (Read_data((short)(592 + i * 12), ref rd[0], 0, true) != 0) return;
                        if ((rd[0] & 0x0011) == 0x0011)
                        {
                            fix_flg = true;
                            sv_flg = true;
                        }
                    }
                    if (Write_data(2457, 0, true) != 0) return;	// vOIyp
                }
                else
                {
                    if (Write_data(2457, 1, true) != 0) return;	// vOIyp(Xebv)
                    for (int i = 1; i < 3; i++)
                    {
                        if (Read_data((short)(592 + i * 12), ref rd[0], 0, true) != 0) return;
                        if ((rd[0] & 0x0011) == 0x0011)
                        { fix_flg = true; spid_flg = true; }
                    }
                    if (Write_data(2457, 0, true) != 0) return;	// vOIyp
                }
            }
            else
            {
                // For m_sub other than 0, bit 0x01 of 260 sets exe_flg. Bit 0x10 locks prog_mode,
                // withdraws REM, and sets flw_flg when bit 0x8000 of 593 is set (read between
                // writes of 1 and 0 to 2457).
                if (Read_data(260, ref rd[0], 0, true) != 0) return;	// vOR}h
                if ((rd[0] & 0x01) != 0) exe_flg = true;
                if ((rd[0] & 0x10) != 0)
                {
                    fix_flg = true;
                    rem_flg = false;
                    if (Write_data(2457, 1, true) != 0) return;	// vOIyp(}j
                    if (Read_data(593, ref rd[0], 0, true) != 0) return;
                    if ((rd[0] & 0x8000) != 0) flw_flg = true;
                    if (Write_data(2457, 0, true) != 0) return;	// vOIyp
                }
            }
            // ptn_cnt, taken straight from the device, is the divisor here, so it is expected to
            // be 1 or 2, the values cmb_ptncnt offers. For example, 32 / 2 = 16.
            STEP_MAX = (short)(STEP_INI_MAX / ptn_cnt);
            if (exe_flg != true)
            {
                // Writing uses the same gate. When it fails, the arrays keep their defaults.
                if (m_sub == 2 || ((m_sub == 0 || m_sub == 1) && !cas_flg))
                {
                    int step_index = 0;
                    for (int j = 0; j < ptn_cnt; j++)
                    {
                        step_index = j * STEP_MAX;
                        // Each pattern owns a 128-address block: info at 2178 + j * 128, events 1
                        // to 3 at +7 and events 4 to 6 at +10.
                        if (Read_data((short)(2178 + j * 128), ref rd[0], 5, true) != 0) return;	// pattern info
                        end_step[j] = rd[0]; exec_cnt[j] = rd[1]; start_sv[j] = rd[2]; gua_zone[j] = rd[3]; pv_start[j] = rd[5];
                        if (Read_data((short)(2185 + j * 128), ref rd[0], 2, true) != 0) return;	// pattern event
                        ptn_ev1[j] = rd[0]; ptn_ev2[j] = rd[1]; ptn_ev3[j] = rd[2];
                        if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1000000) != 0)
                        {
                            if (Read_data((short)(2188 + j * 128), ref rd[0], 2, true) != 0) return;
                            ptn_ev4[j] = rd[0]; ptn_ev5[j] = rd[1]; ptn_ev6[j] = rd[2];
                        }
                        // Only the first end_step[j] slots of the pattern are read; the rest keep
                        // their earlier values.
                        for (int i = 0; i < end_step[j]; i++)	// Xebvf[^
                        {
                            // Steps sit 16 to a 128-address block, 4 addresses apart, from 2208.
                            // For example, step_index 17 gives 2208 + 1*128 + 1*4 = 2340, and
                            // rd[0..2] are its SV, time and PID.
                            if (Read_data((short)(2208 + (step_index / 16 * 128) + ((step_index % 16) * 4)), ref rd[0], 2, true) != 0) return;
                            step_sv[step_index] = rd[0]; step_tm[step_index] = rd[1]; step_pid[step_index] = rd[2];
                            step_index++;
                        }
                    }
                }
            }
        }

        //---------------------------------------------
        // f[^
        //---------------------------------------------
        public override void Writing()
        {
            // Same gate as Reading. Pattern, event and step values are compared with a fresh read
            // and written only when they differ. The header values str_ptn, sv_no, progend_fix,
            // ptn_cnt and prog_mode are written directly. Any nonzero return stops the remaining
            // writes.
            short[] rd = new short[20];
            if (exe_flg != true)
            {
                if (m_sub == 2 || ((m_sub == 0 || m_sub == 1) && !cas_flg))
                {
                    // With prun_flg or flw_flg set, the start pattern and pattern count on the
                    // device are left as they are.
                    if (prun_flg != true && flw_flg != true)
                        if (Write_data(2050, str_ptn, true) != 0) return;		// guSpcCbg
                    if (sv_flg != true)
                        if (Write_data(384, sv_no, true) != 0) return;	// guPIDIDԍ
                    if (Write_data(2069, progend_fix, true) != 0) return;	// vO
                    if (prun_flg != true && flw_flg != true)
                    {
                        // After the pattern count is written, the calling thread sleeps 2000 ms
                        // before any further writes.
                        if (Write_data(2072, ptn_cnt, true) != 0) return;	// guSspcǵ
                        System.Threading.Thread.Sleep(2000);
                    }
                    if (fix_flg != true)
                        if (Write_data(2048, prog_mode, true) != 0) return;	// vOClJn

                    if (sv_flg != true)
                    {
                        // The three fixed SVs are read back together, and each one that differs is
                        // written to 768 + j.
                        if (Read_data(768, ref rd[0], 2, true) != 0) return;
                        for (int j = 0; j < 3; j++)
                        {
                            if (rd[j] != fix_sv[j])
                                if (Write_data((short)(768 + j), fix_sv[j], true) != 0) return;	// guSV1,2,3Abvf[^
                        }
                    }

                    int step_index = 0;
                    for (int i = 0; i < ptn_cnt; i++)
                    {
                        // Same slot layout as Reading, so end_step[i] above STEP_MAX would run
                        // into the next pattern's slots.
                        step_index = i * STEP_MAX;
                        if (Read_data((short)(2178 + i * 128), ref rd[0], 5, true) != 0) return;	// pattern info
                        // flw_flg or spid_flg skips the pattern info. Events are skipped only
                        // under flw_flg.
                        if (flw_flg != true && spid_flg != true)
                        {
                            if (rd[0] != end_step[i])
                            { if (Write_data((short)(2178 + i * 128), end_step[i], true) != 0) return; System.Threading.Thread.Sleep(200); }
                            if (rd[1] != exec_cnt[i]) if (Write_data((short)(2179 + i * 128), exec_cnt[i], true) != 0) return;
                            if (rd[2] != start_sv[i]) if (Write_data((short)(2180 + i * 128), start_sv[i], true) != 0) return;
                            if (rd[3] != gua_zone[i]) if (Write_data((short)(2181 + i * 128), gua_zone[i], true) != 0) return;
                            // pv_start is compared with rd[5] and written at offset 5 (2183),
                            // where Reading took it from.
                            if (rd[5] != pv_start[i]) if (Write_data((short)(2183 + i * 128), pv_start[i], true) != 0) return;
                        }
                        if (flw_flg != true)
                        {
                            if (Read_data((short)(2185 + i * 128), ref rd[0], 2, true) != 0) return;	// pattern event
                            if (rd[0] != ptn_ev1[i]) if (Write_data((short)(2185 + i * 128), ptn_ev1[i], true) != 0) return;
                            if (rd[1] != ptn_ev2[i]) if (Write_data((short)(2186 + i * 128), ptn_ev2[i], true) != 0) return;
                            if (rd[2] != ptn_ev3[i]) if (Write_data((short)(2187 + i * 128), ptn_ev3[i], true) != 0) return;
                            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1000000) != 0)
                            {
                                if (Read_data((short)(2188 + i * 128), ref rd[0], 2, true) != 0) return;
                                if (rd[0] != ptn_ev4[i]) if (Write_data((short)(2188 + i * 128), ptn_ev4[i], true) != 0) return;
                                if (rd[1] != ptn_ev5[i]) if (Write_data((short)(2189 + i * 128), ptn_ev5[i], true) != 0) return;
                                if (rd[2] != ptn_ev6[i]) if (Write_data((short)(2190 + i * 128), ptn_ev6[i], true) != 0) return;
                            }
                        }

                        // SV and time (offsets 0 and 1) are skipped under flw_flg or spid_flg. The
                        // PID number (offset 2) is skipped only under spid_flg.
                        for (int j = 0; j < end_step[i]; j++)	// Xebvf[^
                        {
                            if (Read_data((short)(2208 + (step_index / 16 * 128) + ((step_index % 16) * 4)), ref rd[0], 2, true) != 0) return;
                            if (flw_flg != true && spid_flg != true)
                            {
                                if (rd[0] != step_sv[step_index]) if (Write_data((short)(2208 + (step_index / 16 * 128) + ((step_index % 16) * 4)), step_sv[step_index], true) != 0) return;
                                if (rd[1] != step_tm[step_index]) if (Write_data((short)(2209 + (step_index / 16 * 128) + ((step_index % 16) * 4)), step_tm[step_index], true) != 0) return;
                            }
                            if (spid_flg != true)
                                if (rd[2] != step_pid[step_index]) if (Write_data((short)(2210 + (step_index / 16 * 128) + ((step_index % 16) * 4)), step_pid[step_index], true) != 0) return;
                            step_index++;
                        }
                    }
                }
            }
        }

        //---------------------------------------------
        // [h      
        //---------------------------------------------
        private void MR33_PROG_Load(object sender, EventArgs e)
        {
            // ComExec(0) runs first, so the controls show the fields as they stand once it
            // returns.
            ComExec(0);
            ViewInit();
        }

        //---------------------------------------------
        //  ViewInit
        //---------------------------------------------
        private void ViewInit()
        {
            // Runs on load, after read_save_data and after the parameters dialog, and rebuilds the
            // combo items each time. It only disables controls, except cmb_ptncnt and cmb_strptn,
            // which it sets either way.
            parent_form.make_progmode_cmb(ref cmb_prog);
            cmb_prog.SelectedValue = prog_mode;
            // progend_fix is used directly as an index into cmb_prgfix's two items.
            cmb_prgfix.SelectedIndex = (int)progend_fix;
            if (fix_flg == true)
                cmb_prog.Enabled = false;

            cmb_ptncnt.Items.Clear();
            for (int i = 1; i <= 2; i++)
                cmb_ptncnt.Items.Add(i.ToString());
            // ptn_cnt 1 or 2 selects item "1" or "2".
            cmb_ptncnt.SelectedIndex = ptn_cnt - 1;
            if (prun_flg != true && flw_flg != true)
                cmb_ptncnt.Enabled = true;
            else
                cmb_ptncnt.Enabled = false;

            parent_form.make_FP23strptn_cmb(ref cmb_strptn, ptn_cnt);
            cmb_strptn.SelectedValue = str_ptn;
            if (prun_flg != true && flw_flg != true)
                cmb_strptn.Enabled = true;
            else
                cmb_strptn.Enabled = false;

            txt_sv1.Text = parent_form.text_change(fix_sv[0], 99);
            txt_sv2.Text = parent_form.text_change(fix_sv[1], 99);
            txt_sv3.Text = parent_form.text_change(fix_sv[2], 99);
            cmb_svno.Items.Clear();
            for (int i = 0; i < 3; i++)
                cmb_svno.Items.Add((i + 1).ToString());
            // Item index 3 ("REM") exists only with rem_flg, so an sv_no of 4 can be shown only
            // then.
            if (rem_flg == true)
                cmb_svno.Items.Add("REM");
            cmb_svno.SelectedIndex = sv_no - 1;

            btn_disp_check();

            if (m_sub == 0 || m_sub == 1)
            {
                if (cas_flg == true)
                {
                    btn_p1.Enabled = false;
                    btn_p2.Enabled = false;
                    btn_setdisp.Enabled = false;
                }
            }

            if (sv_flg == true)
            {
                cmb_svno.Enabled = false;
                txt_sv1.Enabled = false;
                txt_sv2.Enabled = false;
                txt_sv3.Enabled = false;
            }
            // This block runs last, so exe_flg overrides the enables set above.
            if (exe_flg == true)
            {
                cmb_prog.Enabled = false;
                cmb_ptncnt.Enabled = false;
                cmb_strptn.Enabled = false;
                cmb_prgfix.Enabled = false;
                groupBox2.Enabled = false;
                btn_p1.Enabled = false;
                btn_p2.Enabled = false;
                btn_setdisp.Enabled = false;
            }
        }

        //---------------------------------------------
        // Kp[^ݒ^sύX{^
        //---------------------------------------------
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Gathers every control into the fields and then calls ComExec(1). btn_ok's
            // DialogResult of OK closes the dialog afterwards.
            prog_mode = (short)cmb_prog.SelectedValue;
            ptn_cnt = (short)(cmb_ptncnt.SelectedIndex + 1);
            progend_fix = (short)cmb_prgfix.SelectedIndex;
            str_ptn = (short)cmb_strptn.SelectedValue;
            // Index 3 ("REM") gives 4.
            sv_no = (short)(cmb_svno.SelectedIndex + 1);
            // Parsed from the text again, without the vol_check range step applied on Leave.
            fix_sv[0] = (short)parent_form.vol_change(txt_sv1.Text, 99);
            fix_sv[1] = (short)parent_form.vol_change(txt_sv2.Text, 99);
            fix_sv[2] = (short)parent_form.vol_change(txt_sv3.Text, 99);
            ComExec(1);
        }

        //---------------------------------------------
        // vOsύX{bNXK
        //---------------------------------------------
        private void cmb_prog_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // prog_mode follows the combo at once; btn_ok reads it again on OK.
            prog_mode = (short)cmb_prog.SelectedValue;
        }

        //---------------------------------------------
        // pI{bNXύX
        //---------------------------------------------
        private void cmb_ptncnt_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Changing the count discards all pattern and step edits. str_ptn returns to 1,
            // STEP_MAX is recomputed (32 / 2 = 16), and every pattern and step is reset to its
            // defaults.
            ptn_cnt = (short)(cmb_ptncnt.SelectedIndex + 1);

            str_ptn = 1;
            parent_form.make_FP23strptn_cmb(ref cmb_strptn, ptn_cnt);
            cmb_strptn.SelectedValue = (short)1;
            STEP_MAX = (short)(STEP_INI_MAX / ptn_cnt);
            for (short i = 0; i < PTN_INI_MAX; i++)
                ptn_info_ini(i);
            for (short i = 0; i < STEP_INI_MAX; i++)
                step_info_ini(i);

            btn_disp_check();
        }

        //---------------------------------------------
        // pu^vŊmF{^
        //---------------------------------------------
        public void btn_disp_check()
        {
            // ptn_cnt 1 keeps btn_p1 and disables btn_p2; ptn_cnt 0 disables both.
            btn_p1.Enabled = btn_p2.Enabled = true;

            if (ptn_cnt < 1)
                btn_p1.Enabled = false;
            if (ptn_cnt < 2)
                btn_p2.Enabled = false;
        }

        //---------------------------------------------
        // pattern ݒʕ\{^
        //---------------------------------------------
        public void pattern_set()
        {
            // Opens MR33_Pattern modally and passes it this form, so ptn_index must be set first.
            // Any exception from the dialog is swallowed.
            using (MR33_Pattern fm = new MR33_Pattern(parent_form, this))
            {
                try
                {
                    fm.ShowDialog();
                }
                catch
                { }
            }
        }

        private void btn_p1_Click(object sender, EventArgs e)
        {
            // Set before pattern_set, since the dialog works on the pattern this index names.
            ptn_index = 0;
            pattern_set();
        }

        private void btn_p2_Click(object sender, EventArgs e)
        {
            ptn_index = 1;
            pattern_set();
        }

        //---------------------------------------------
        // Ԍ`Ԃ`FbN^`󎚏Ԃ̕ϊ
        //---------------------------------------------
        public bool TimeChk(ref string str, int flg = 1, short keta = 0)
        {
            // Three characters, "d:d". With keta 0, "1:5" becomes "01:50"; with a nonzero keta it
            // becomes "001:05".
            if (str.Length == 3)
            {
                if (str[1] == ':' || str[1] == '.')
                {
                    if (str[0] < '0' || str[0] > '9') return false;
                    if (str[2] < '0' || str[2] > '9') return false;

                    if (keta == 0) { str = "0" + str; str = str.Insert(4, "0"); }
                    else { str = "00" + str; str = str.Insert(4, "0"); }
                }
                else
                {
                    return false;
                }
            }
            else if (str.Length == 4)
            {
                // "d:dd" requires the first digit after the separator to be 0 to 5. "1:30" becomes
                // "01:30", or "001:30" with a nonzero keta.
                if (str[1] == ':' || str[1] == '.')
                {
                    if (str[0] < '0' || str[0] > '9')
                        return false;
                    if (str[2] < '0' || str[2] > '5')
                        return false;
                    if (str[3] < '0' || str[3] > '9')
                        return false;

                    if (keta == 0)
                        str = "0" + str;
                    else
                        str = "00" + str;
                }
                else if (str[2] == ':' || str[2] == '.')
                {
                    // "dd:d": "12:5" becomes "12:50", but with keta exactly 1 it becomes "012:05".
                    if (str[0] < '0' || str[0] > '9')
                        return false;
                    if (str[1] < '0' || str[1] > '9')
                        return false;
                    if (str[3] < '0' || str[3] > '9')
                        return false;

                    if (keta == 1) str = "0" + str;
                    str = str.Insert(4, "0");
                }
                else
                {
                    return false;
                }
            }
            else if (str.Length == 5)
            {
                // "dd:dd" with a 0 to 5 digit after the separator. "12:34" stays as it is, or
                // becomes "012:34" when keta is 1.
                if (str[2] == ':' || str[2] == '.')
                {
                    if (str[0] < '0' || str[0] > '9')
                        return false;

                    if (str[1] < '0' || str[1] > '9')
                        return false;

                    if (str[3] < '0' || str[3] > '5')
                        return false;

                    if (str[4] < '0' || str[4] > '9')
                        return false;

                    if (keta == 1) str = "0" + str;
                }
                else if (str[3] == ':' || str[3] == '.')
                {
                    // "ddd:d" is accepted only with a nonzero keta and a first digit of 0 to 3.
                    // "123:4" becomes "123:04".
                    if (keta == 0) return false;
                    if (str[0] < '0' || str[0] > '3')
                        return false;

                    if (str[1] < '0' || str[1] > '9')
                        return false;

                    if (str[2] < '0' || str[2] > '9')
                        return false;

                    if (str[4] < '0' || str[4] > '9')
                        return false;

                    str = str.Insert(4, "0");
                }
                else
                {
                    return false;
                }
            }
            else if (str.Length == 6)
            {
                // Six characters are accepted only with a nonzero keta, as "ddd:dd". Any value
                // starting with 3 is replaced by "300:00", e.g. "345:10".
                if (keta == 0) return false;
                if (str[3] == ':' || str[3] == '.')
                {
                    if (str[0] < '0' || str[0] > '3')
                        return false;

                    if (str[1] < '0' || str[1] > '9')
                        return false;

                    if (str[2] < '0' || str[2] > '9')
                        return false;

                    if (str[4] < '0' || str[4] > '5')
                        return false;

                    if (str[5] < '0' || str[5] > '9')
                        return false;

                    if (str[0] == '3') str = "300:00";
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

            // Dots become colons last, so "1.30" returns "01:30".
            str = str.Replace('.', ':');
            return true;
        }

        //---------------------------------------------
        // SV͗ʃ`FbN^快
        //---------------------------------------------
        public short txt_sv_check(System.Windows.Forms.TextBox txt_sv)
        {
            // Parses the box with vol_change and passes the result by reference to vol_check with
            // sv_l and sv_h. It then rewrites the box from the resulting value and clears the
            // range hint that sv_hint showed on Enter.
            int dat = parent_form.vol_change(txt_sv.Text, 99);
            parent_form.vol_check(ref dat, sv_l, sv_h);
            txt_sv.Text = parent_form.text_change((short)dat, 99);
            parent_form.Para_Rang_Label("");
            return (short)dat;
        }

        //---------------------------------------------
        // SV^sIʒu\
        //---------------------------------------------
        private void sv_hint()
        {
            // Shows the raw bounds: sv_l 0 and sv_h 400 give "SV (0 - 400 Unit)".
            parent_form.Para_Rang_Label("SV (" + sv_l.ToString() + " - " + sv_h.ToString() + " Unit)");
        }

        //---------------------------------------------
        // SV `FbN^˗{^
        //---------------------------------------------
        // Ͳޗ1
        private void txt_sv1_Leave(object sender, EventArgs e)
        {
            // Stores the checked value at once, so fix_sv is current before OK.
            fix_sv[0] = txt_sv_check(txt_sv1);
        }

        // Ͳޗ1g
        private void txt_sv1_Enter(object sender, EventArgs e)
        {
            sv_hint();
        }

        // Ͳޗ2
        private void txt_sv2_Leave(object sender, EventArgs e)
        {
            fix_sv[1] = txt_sv_check(txt_sv2);
        }

        // Ͳޗ2
        private void txt_sv2_Enter(object sender, EventArgs e)
        {
            sv_hint();
        }

        // Ͳޗ3
        private void txt_sv3_Leave(object sender, EventArgs e)
        {
            fix_sv[2] = txt_sv_check(txt_sv3);
        }

        // Ͳޗ3
        private void txt_sv3_Enter(object sender, EventArgs e)
        {
            sv_hint();
        }

        //---------------------------------------------
        // pattern parameter ݒ
        //---------------------------------------------
        private void btn_setdisp_Click(object sender, EventArgs e)
        {
            // Opens MR33_PatternParameters with this form, then ViewInit refreshes the controls
            // from the fields. If ShowDialog throws, the exception is swallowed and ViewInit is
            // skipped.
            using (MR33_PatternParameters fm = new MR33_PatternParameters(parent_form, this))
            {
                try
                {
                    fm.ShowDialog();
                    ViewInit();
                }
                catch
                { }
            }
        }

        //---------------------------------------------
        // SpcOJn ݒύX
        //---------------------------------------------
        private void cmb_strptn_SelectionChangeCommitted(object sender, EventArgs e)
        {
            str_ptn = (short)cmb_strptn.SelectedValue;
        }

        //---------------------------------------------
        // pID^ԍpbN ݒύX
        //---------------------------------------------
        private void cmb_pidno_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when ViewInit sets SelectedIndex; index 3 ("REM") gives 4.
            sv_no = (short)(cmb_svno.SelectedIndex + 1);
        }

        /// <summary>
        /// Sums end_step over the patterns before ptn_inx: with end_step {5, 8}, pattern 1 starts
        /// at 5. This packed offset differs from the j * STEP_MAX slots used by Reading and
        /// Writing.
        /// </summary>
        public short get_step_index(int ptn_inx)
        {
            short index = 0;
            for (int i = 0; i < ptn_inx; i++)
                index += end_step[i];

            return index;
        }

        /// <summary>
        /// STEP_MAX minus the end steps of the other active patterns. For example, STEP_MAX 16,
        /// ptn_cnt 2, end_step {5, 8} and ptn_inx 0 give 16 - 8 = 8.
        /// </summary>
        public short get_step_rest(int ptn_inx)
        {
            short index = 0;
            for (int i = 0; i < ptn_cnt; i++)
            {
                if (i != ptn_inx)
                    index += end_step[i];
            }
            return (short)(STEP_MAX - index);
        }
        /// <summary>
        /// Runs TimeChk with keta 0. Valid text is replaced by its normalised form ("7.5" becomes
        /// "07:50"), and anything else by "00:00".
        /// </summary>
        public void ts_time_check(ref System.Windows.Forms.TextBox txt)
        {
            string str = txt.Text;
            if (TimeChk(ref str))
                txt.Text = str;
            else
                txt.Text = "00:00";
        }
        private void cmb_prgfix_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The plain item index, 0 or 1.
            progend_fix = (short)cmb_prgfix.SelectedIndex;
        }
    }
}
