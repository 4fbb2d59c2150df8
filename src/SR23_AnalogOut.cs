/*
 * Dialog for the two analog outputs of the selected instrument: for each output, an output mode
 * plus a lower and an upper limit. Reading fills the fields with the scale ranges, decimal points,
 * control mode, the current output settings and the running and blocked flags. Load captures the
 * type name and option bits, calls ComExec(0, true), then turns those fields into combo selections
 * and formatted limit text. Enter shows a range hint, Leave clamps one limit and keeps the pair
 * apart, and a mode change refills both limits with that mode's full span. OK parses the boxes
 * back into fields and calls ComExec(1, true); Writing sends them. The bits 0xC000 and 0x3000 in
 * op enable output 1 and output 2 throughout.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SR23_AnalogOut : priroza.SR23_Form
    {
        // 機種タイプ(AD,AA SUB 60,62)
        string type;

        // 機種タイプ
        UInt32 op_type;

        // 出力信号種類1(AD)
        short ao_m1;

        // 信号下限1(AD)
        int ao_l1;

        // 信号上限1(AD)
        int ao_h1;
        
        // 出力信号種類2(AD)
        short ao_m2;

        // 信号下限2(AD)
        int ao_l2;

        // 信号上限2(AD)
        int ao_h2;

        // 制御モード(常時M_PV)
        short pv_m;

        // PV下限値(PV,AD)
        int sc_l1;

        // PV上限値(PV,AD)
        int sc_h1;

        // 補助PV下限値(SUB,AD)
        int sc_l2;

        // 補助PV上限値(SUB,AD)
        int sc_h2;

        // 動作中
        bool exe_flg;

        // アナログ出力不可フラグ
        bool ana_exe;

        // オプション
        UInt16 op;

        // 補助入力出力演算設定flg
        short sfb;

        /// <summary>
        /// Designer-only constructor; op stays 0, so both output groups end up disabled by Load and
        /// nothing is read or written for either output.
        /// </summary>
        public SR23_AnalogOut()
        {
            // Builds the controls and wires the Enter, Leave, SelectionChangeCommitted, Click and
            // Load handlers defined below.
            InitializeComponent();
        }
        /// <summary>
        /// Runtime constructor: fm becomes the base form's parent and ana_flg becomes op, the bit
        /// set that decides which output channels exist.
        /// </summary>
        public SR23_AnalogOut(priroza.Priroza fm, UInt16 ana_flg)
            : base(fm)
        {
            // op is set before InitializeComponent, so it is already in place when the Load
            // handler first reads it.
            op = ana_flg;
            InitializeComponent();
        }

        #region オーバーライド

        /// <summary>
        /// オペレータからデータを読み込むメソッド
        /// </summary>
        public override void Reading()
        {

            // One ten-element buffer is reused by every read below, so each read overwrites the
            // values the previous one left at its start.
            short[] read_Bf = new Int16[10];

            // op_type holds only the top three bits of the machine's option flags; the values
            // 0x40000000 and 0x60000000 need both scale sets, and any other value reads only the
            // first set.
            if( (op_type == 0x40000000 ||
                op_type == 0x60000000))
            {
                // m_no is the selected machine's number; it is stepped by one below to reach the
                // neighbouring entry that holds the other scale set.
                short m_no = parent_form.m_machine_type[parent_form.m_sel_index].m_no;

                // When m_com_pro is 1 or more, reads go through Read_data_machine with an explicit
                // machine number instead of Read_data with a set index.
                if (parent_form.m_com_pro >= 1)
                {
                    // With m_sub equal to 1, the selected machine supplies set 1 and m_no + 1
                    // supplies set 2; otherwise the selected machine supplies set 2 and m_no - 1
                    // supplies set 1. The order of steps keeps the buffer contents matched to the
                    // right fields.
                    if (parent_form.m_machine_type[parent_form.m_sel_index].m_sub == 1)
                    {
                        if (Read_data_machine(  m_no, 
                                                273, 
                                                ref read_Bf[0], 
                                                4, 
                                                2) 
                                                != 0) { return; }

                        // From each scale read only buffer elements 0, 2, 3 and 4 are used, giving
                        // range, decimal point, scale low and scale high; element 1 is ignored.
                        range1 = read_Bf[0];
                        dp1 = read_Bf[2];
                        sc_l1 = read_Bf[3];
                        sc_h1 = read_Bf[4];

                        // Moves to the next machine number so the second read returns the other
                        // set.
                        m_no++;

                        if (Read_data_machine(  m_no, 
                                                273, 
                                                ref read_Bf[0], 
                                                4, 
                                                2) 
                                                != 0) { return; }

                        range2 = read_Bf[0];
                        dp2 = read_Bf[2];
                        sc_l2 = read_Bf[3];
                        sc_h2 = read_Bf[4];
                    }
                    else
                    {
                        if (Read_data_machine(  m_no, 
                                                273, 
                                                ref read_Bf[0], 
                                                4, 
                                                2) 
                                                != 0) { return; }

                        // Here the selected machine's own values go into the set 2 fields.
                        range2 = read_Bf[0];
                        dp2 = read_Bf[2];
                        sc_l2 = read_Bf[3];
                        sc_h2 = read_Bf[4];

                        // Steps back to the previous machine number for set 1.
                        m_no--;

                        if (Read_data_machine( m_no, 
                                                273, 
                                                ref read_Bf[0], 
                                                4, 
                                                2) 
                                                != 0) { return; }

                        range1 = read_Bf[0];
                        dp1 = read_Bf[2];
                        sc_l1 = read_Bf[3];
                        sc_h1 = read_Bf[4];
                    }
                }
                else
                {
                    // Without machine-number access, the last argument picks the set: 1 here and 2
                    // in the next call, each filling the matching range, dp and scale fields.
                    if (Read_data(  273, 
                                    ref read_Bf[0], 
                                    4, 
                                    true, 
                                    false, 
                                    true, 
                                    1)
                                    != 0) { return; }

                    range1 = read_Bf[0];
                    dp1 = read_Bf[2];
                    sc_l1 = read_Bf[3];
                    sc_h1 = read_Bf[4];

                    if (Read_data(  273, 
                                    ref read_Bf[0], 
                                    4, 
                                    true, 
                                    false, 
                                    true, 
                                    2)
                                    != 0) { return; }

                    range2 = read_Bf[0];
                    dp2 = read_Bf[2];
                    sc_l2 = read_Bf[3];
                    sc_h2 = read_Bf[4];
                }
            }
            else
            {
                // Other option types fetch only set 1; range2, dp2, sc_l2 and sc_h2 are left as
                // they were, and the masking and mode handling below still consult them.
                if (Read_data(  273,
                                ref read_Bf[0],
                                4,
                                true,
                                false,
                                false,
                                1)
                                != 0) { return; }

                range1 = read_Bf[0];
                dp1 = read_Bf[2];
                sc_l1 = read_Bf[3];
                sc_h1 = read_Bf[4];
            }

            // Only op_type 0x80000000 or 0xA0000000 reads the control mode here; for other types
            // pv_m keeps its previous value, 0 on a new form.
            if (op_type == 0x80000000 ||
                op_type == 0xA0000000)
            {

                // Substring(0, 4) needs type to be at least four characters long, otherwise it
                // throws ArgumentOutOfRangeException; every name starting with those four
                // characters takes this branch.
                if (type.Substring(0, 4) == "SR23")
                {
                    // 読込データの制御モードを取得
                    if (type == "SR23")
                    {
                        // For the exact name, the word at 260 is tested for the 4 bit before the
                        // control mode may be read.
                        if (Read_data(  260,
                                        ref read_Bf[0],
                                        0,
                                        true,
                                        false,
                                        false,
                                        1)
                                        != 0) { return; }

                        // With the bit set, 1 is written to 2457, pv_m is read from 1806, and 0 is
                        // written back to 2457, so the read happens between the two writes.
                        if ((read_Bf[0] & 4) == 4)
                        {
                            if (Write_data( 2457,
                                            1,
                                            true,
                                            false,
                                            false,
                                            1)
                                            != 0) { return; }

                            if (Read_data(  1806,
                                            ref pv_m,
                                            0,
                                            false,
                                            false,
                                            false,
                                            1)
                                            != 0) { return; }

                            if (Write_data( 2457,
                                            0,
                                            true,
                                            false,
                                            false,
                                            1)
                                            != 0) { return; }
                        }
                        else
                        {
                            // Bit clear: pv_m is not read and ana_exe is set, which later disables
                            // both output groups and skips both write blocks.
                            ana_exe = true;
                        }
                    }
                    else
                    {
                        // Longer names with the same prefix read pv_m directly from 270 with no
                        // bit check.
                        if (Read_data(  270,
                                        ref pv_m,
                                        0,
                                        false,
                                        false,
                                        false,
                                        1)
                                        != 0) { return; }
                    }
                }
                else if (type == "FP23")
                {
                    // For this type the test is on bit 0 of the word at 288, and the sense is
                    // reversed: bit clear allows the 1806 read, bit set blocks output.
                    if (Read_data(  288,
                                    ref read_Bf[0],
                                    0,
                                    true,
                                    false,
                                    false,
                                    1)
                                    != 0) { return; }
                    // Same 2457 write, 1806 read, 2457 reset order as the other type, gated on bit
                    // 0 being clear.
                    if ((read_Bf[0] & 1) == 0)

                    {
                        if (Write_data( 2457,
                                        1,
                                        true,
                                        false,
                                        false,
                                        1)
                                        != 0) { return; }

                        if (Read_data(  1806, ref pv_m,
                                        0,
                                        false, false, false, 1)
                                        != 0) { return; }

                        if (Write_data( 2457,
                                        0,
                                        true, false, false, 1)
                                        != 0) { return; }
                    }
                    else
                    {
                        // Bit 0 set: output is marked as blocked and pv_m is left unread.
                        ana_exe = true;
                    }
                }
                else
                {
                    // Any other type name reads the control mode straight from 270.
                    if (Read_data(  270, ref pv_m,
                                    0,
                                    false, false, false, 1)
                                   != 0) { return; }
                }
            }
            
            // For range 59 or 60, and only while pv_m is not 3, the scale limits keep just their
            // low 16 bits. A word read as the short -1 sign-extends to int -1; masking with 0xFFFF
            // turns it into 65535.
            if (range1 == 59 ||
                range1 == 60)
            {
                if (pv_m != 3)
                { 
                    sc_l1 &= 0x0000FFFF;
                    sc_h1 &= 0x0000FFFF;
                }
            }

            // Same 16-bit widening for set 2, with the same two range values and the same
            // control-mode condition.
            if ((range2 == 59 ||
                range2 == 60) &&
                pv_m != 3)
            {
                sc_l2 &= 0x0000FFFF;
                sc_h2 &= 0x0000FFFF;
            }

            // Output 1 exists only if a bit in 0xC000 is set in op; its mode, lower and upper
            // limit come from buffer elements 0 to 2 of the read at 1440.
            if( (op & 0xC000)!=0)
            {
                // アナログ信号の読込
                if (Read_data(  1440,
                                ref read_Bf[0],
                                2,
                                true,
                                false,
                                false,
                                1)
                                != 0) { return; }

                ao_m1 = read_Bf[0];
                ao_l1 = read_Bf[1];
                ao_h1 = read_Bf[2];

                // Modes 0 and 1 follow set 1 and modes 4 and 5 follow set 2, matching the dp
                // choice in Load, so the limits are widened to 16 bits under the same rule as that
                // set's scale. Other modes keep the sign-extended value.
                if (ao_m1 >= 0 && ao_m1 <= 1)
                {
                    if ((range1 == 59 ||
                        range1 == 60) &&
                        pv_m != 3)
                    {
                        ao_l1 &= 0x0000FFFF;
                        ao_h1 &= 0x0000FFFF;
                    }
                }
                else if(ao_m1 >= 4 &&
                        ao_m1 <= 5)
                {
                    if (range2 == 59 ||
                        range2 == 60)
                    {
                        if (pv_m != 3)
                        {
                            ao_l1 &= 0x0000FFFF;
                            ao_h1 &= 0x0000FFFF;
                        }
                    }
                }
            }

            // Output 2 is gated by bits 0x3000 and read from 1444; the widening rules are the same
            // as for output 1.
            if ((op & 0x3000) != 0)
            {
                // アナログ信号の読込
                if (Read_data(  1444,
                                ref read_Bf[0],
                                2, 
                                true, 
                                false, 
                                false, 
                                1)
                                != 0) { return; }

                ao_m2 = read_Bf[0];
                ao_l2 = read_Bf[1];
                ao_h2 = read_Bf[2];

                if (ao_m2 >= 0 && ao_m2 <= 1)
                {
                    if ((range1 == 59 ||
                        range1 == 60) &&
                        pv_m != 3)
                    {
                        ao_l2 &= 0x0000FFFF;
                        ao_h2 &= 0x0000FFFF;
                    }
                }
                else if (ao_m2 >= 4 &&
                        ao_m2 <= 5)
                {
                    if (range2 == 59 ||
                        range2 == 60)
                    {
                        if (pv_m != 3)
                        {
                            ao_l2 &= 0x0000FFFF;
                            ao_h2 &= 0x0000FFFF;
                        }
                    }
                }
            }


            // PVスケール範囲
            if (pv_m == 3)
            {
                if (range1 == 59 ||
                    range1 == 60)
                {
                    sc_l1 = -25000;
                    sc_h1 = 25000;
                }
                else
                {
                    parent_form.sr23_abs( ref sc_l1,
                                     ref sc_h1);
                }
            }

            // 補助入力使用モードを取得（補助入力出力演算設定）
            if (op_type == 0xC0000000 &&
                Read_data(  1617,
                            ref sfb, 
                            0,
                            true,
                            false,
                            false,
                            1)
                            != 0) { return; }

            // The word at 260 is read again for its bit 0. exe_flg is only ever set to true in
            // this class, so once set it stays set for the life of the form.
            if (Read_data(  260,
                            ref read_Bf[0],
                            0,
                            true,
                            false,
                            false,
                            1)
                            != 0) { return; }

            // 動作中踏んでるかチェック
            if ((read_Bf[0] & 1) != 0)
            {
                exe_flg = true;
            }
        }

        /// <summary>
        /// オペレータへデータを書き込むメソッド
        /// </summary>
        public override void Writing()
        {
            // 動作中でない、アナログ信号出力禁止でない
            if (!exe_flg)
            {
                // The write blocks run only if the option bit for that output exists and Reading
                // did not set ana_exe; with exe_flg set, the whole method does nothing.
                if ((op & 0xC000) != 0 && !ana_exe)
                {
                    // Both branches send ao_m1 to 1440 in the same way, so the mode is written
                    // whatever the type and option bits are.
                    if(type == "SR23" &&
                        (op_type & 0x60000000) != 0)
                    {
                        if (Write_data( 1440, ao_m1, true, false, false, 1) 
                            != 0) { return; }
                    }
                    else
                    {
                        if (Write_data( 1440, ao_m1, true, false, false, 1) 
                            != 0) { return; }
                    }

                    // Limits are kept as int but sent as short, so the cast drops the high bits:
                    // 65535, the widened form of a 16-bit word, goes out as -1, the same word it
                    // was read from.
                    if (Write_data( 1441, (short)ao_l1, true, false, false, 1) 
                        != 0) { return; }

                    if (Write_data( 1442, (short)ao_h1, true, false, false, 1) 
                        != 0) { return; }
                }

                // Output 2 follows the same pattern at 1444 to 1446; any failed write returns at
                // once, so the words after it are not sent.
                if ((op & 0x3000) != 0 && !ana_exe)
                {
                    
                    if(type == "SR23" &&
                        (op_type & 0x60000000) != 0)
                    {
                        if (Write_data( 1444, ao_m2, true, false, false, 1) 
                            != 0) { return; }
                    }
                    else
                    {
                        if (Write_data( 1444, ao_m2, true, false, false, 1) 
                            != 0) { return; }
                    }

                    if (Write_data( 1445, (short)ao_l2, true, false, false, 1) 
                        != 0) { return; }

                    // The last write's result is not checked, because nothing follows it.
                    Write_data( 1446, (short)ao_h2, true, false, false, 1);
                }
            }
        }
        #endregion

        #region イベント

        /// <summary>
        /// Load時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SR23_AnalogOut_Load(object sender, EventArgs e)
        {
            // オペレータタイプ
            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;
            // Masking with 0xE0000000 keeps the top three option bits, giving the values compared
            // in Reading, such as 0x40000000 or 0xC000000.
            op_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xE0000000;

            // All fields used below (ao_m1, ao_m2, dp1, dp2, sfb, ana_exe, exe_flg) are set only
            // by Reading in this class, so they hold their defaults unless that has run before
            // this point.
            ComExec(0, true);

            short dp;
            
            // オプションがアナログ出力
            if ((op & 0xC000) != 0)
            {
                // コンボボックス生成
                parent_form.make_sr23ana_cmb(ref cmb_aom1, sfb);
                // Selecting by value requires the combo, filled by make_sr23ana_cmb using sfb, to
                // hold a matching value for ao_m1; otherwise there is no matching item.
                cmb_aom1.SelectedValue = ao_m1;

                
                // SR23で補助入力使用だったらonlyに
                if (type == "SR23" && (op_type & 0x60000000) != 0)
                {
                    // For an SR23 with any of the 0x60000000 option bits, the mode stays as read
                    // and only the limits can be edited.
                    cmb_aom1.Enabled = false;
                }

                // 入力方法によって参照信号が違う
                if (ao_m1 < 2)
                {
                    // The decimal point follows the mode: below 2 use dp1, 2 to 3 use 1, 4 to 5
                    // use dp2, 6 to 7 use 1, 8 and above use 0. Example: ao_m1 = 5 gives dp2, so
                    // the limits are shown with set 2's decimal point.
                    dp = dp1;
                }
                else if (ao_m1 < 4)
                {
                    dp = 1;
                }
                else if (ao_m1 < 6)
                {
                    dp = dp2;
                }
                else if (ao_m1 < 8)
                {
                    dp = 1;
                }
                else
                {
                    dp = 0;
                }

                // 下限
                txt_aol1.Text = parent_form.text_32bit_change(ao_l1, dp);

                // 上限
                txt_aoh1.Text = parent_form.text_32bit_change(ao_h1, dp);

                // アナログ信号出力不可
                if (ana_exe)
                {
                    // Blocked output keeps the values visible but uneditable; Writing also skips
                    // them.
                    grpB_ana1.Enabled = false;
                }
            }
            else
            {
                // No channel-1 option bit: the group is disabled, and btn_ok_Click and Writing
                // skip channel 1 by the same bit test.
                grpB_ana1.Enabled = false;
            }


            // オプションがアナログ出力
            if ((op & 0x3000) != 0)
            {
                // コンボボックス生成
                parent_form.make_sr23ana_cmb(ref cmb_aom2, sfb);
                // Channel 2 repeats the channel 1 setup, with its own combo and the same sfb.
                cmb_aom2.SelectedValue = ao_m2;

                // SR23で補助入力使用だったらonlyに
                if (type == "SR23" && (op_type & 0x60000000) != 0)
                {
                    cmb_aom2.Enabled = false;
                }

                // 入力方法によって参照信号が違う
                if (ao_m2 < 2)
                {
                    dp = dp1;
                }
                else if (ao_m2 < 4)
                {
                    dp = 1;
                }
                else if (ao_m2 < 6)
                {
                    dp = dp2;
                }
                else if (ao_m2 < 8)
                {
                    dp = 1;
                }
                else
                {
                    dp = 0;
                }

                // 下限
                txt_aol2.Text = parent_form.text_32bit_change(ao_l2, dp);

                // 上限
                txt_aoh2.Text = parent_form.text_32bit_change(ao_h2, dp);

                // アナログ信号出力不可
                if (ana_exe)
                {
                    grpB_ana2.Enabled = false;
                }
            }
            else
            {
                grpB_ana2.Enabled = false;
            }

            // 動作中
            if (exe_flg)
            {
                // A running instrument disables both groups whatever the option bits are; Writing
                // also sends nothing in this state.
                grpB_ana1.Enabled = false;
                grpB_ana2.Enabled = false;
            }
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Both channels use the same dp table as Load, so the text is parsed back with the
            // same decimal point it was shown with.
            short dp;

            if((op & 0xC000)!=0)
            {
                // The unboxing cast needs the selected value to be a boxed Int16; a value of
                // another numeric type would throw InvalidCastException.
                ao_m1 = (Int16)cmb_aom1.SelectedValue;

                if (ao_m1 < 2)
                {
                    dp = dp1;
                }
                else if (ao_m1 < 4)
                {
                    dp = 1;
                }
                else if (ao_m1 < 6)
                {
                    dp = dp2;
                }
                else if (ao_m1 < 8)
                {
                    dp = 1;
                }
                else
                {
                    dp = 0;
                }

                // vol_change turns the box text back into an integer using dp; the result is
                // stored in the field that Writing casts to short.
                ao_l1 = parent_form.vol_change(txt_aol1.Text, dp);
                ao_h1 = parent_form.vol_change(txt_aoh1.Text, dp);
            }

            if ((op & 0x3000) != 0)
            {
                ao_m2 = (Int16)cmb_aom2.SelectedValue;

                if (ao_m2 < 2)
                {
                    dp = dp1;
                }
                else if (ao_m2 < 4)
                {
                    dp = 1;
                }
                else if (ao_m2 < 6)
                {
                    dp = dp2;
                }
                else if (ao_m2 < 8)
                {
                    dp = 1;
                }
                else
                {
                    dp = 0;
                }

                ao_l2 = parent_form.vol_change(txt_aol2.Text, dp);
                ao_h2 = parent_form.vol_change(txt_aoh2.Text, dp);
            }

            // The fields are filled before ComExec(1, true) is called, and Writing reads them; a
            // disabled channel keeps the values from Reading.
            ComExec(1, true);
        }

        /// <summary>
        /// Fires only on a user commit. Re-selecting the current mode changes nothing, so limits
        /// the user has typed are kept.
        /// </summary>
        private void cmb_aom1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ao_m1 != (Int16)cmb_aom1.SelectedValue)
            {
                // ao_m1 is updated at once, so the Enter and Leave handlers use the new mode
                // before OK is pressed.
                ao_m1 = (Int16)cmb_aom1.SelectedValue;

                short dp;
                int sc_l,
                    sc_h;
                
                // Each mode resets both limits to its full span. Example: mode 2 gives -1000 to
                // 1000 with dp 1; mode 3 gives 0 to 1000; modes 6 and 7 repeat those two spans; 8
                // and above give 0 to 100 with dp 0.
                if (ao_m1 < 2)
                {
                    dp = dp1;
                    // Modes 0 and 1 take the set 1 scale read by Reading, which is the fixed
                    // ±25000 span when pv_m is 3 and the range is 59 or 60.
                    sc_l = sc_l1;
                    sc_h = sc_h1;
                }
                else if (ao_m1 < 3)
                {
                    dp = 1;
                    sc_l = -1000;
                    sc_h = 1000;
                }
                else if (ao_m1 < 4)
                {
                    dp = 1;
                    sc_l = 0;
                    sc_h = 1000;
                }
                else if (ao_m1 < 6)
                {
                    dp = dp2;
                    sc_l = sc_l2;
                    sc_h = sc_h2;
                }
                else if (ao_m1 < 7)
                {
                    dp = 1; 
                    sc_l = -1000;
                    sc_h = 1000;
                }
                else if (ao_m1 < 8)
                {
                    dp = 1;
                    sc_l = 0;
                    sc_h = 1000;
                }
                else
                {
                    dp = 0;
                    sc_l = 0;
                    sc_h = 100;
                }

                // Both boxes are rewritten with the new mode's dp, so the text a Leave handler
                // later parses uses the matching scale.
                txt_aol1.Text = parent_form.text_32bit_change(sc_l, dp);
                txt_aoh1.Text = parent_form.text_32bit_change(sc_h, dp);
            }
        }

        /// <summary>
        /// Channel 2 version of the mode change, with the same mode table, writing into the channel
        /// 2 boxes.
        /// </summary>
        private void cmb_aom2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ao_m2 != (Int16)cmb_aom2.SelectedValue)
            {
                ao_m2 = (Int16)cmb_aom2.SelectedValue;
                short dp;
                int sc_l,
                    sc_h;
                if (ao_m2 < 2)
                {
                    dp = dp1;
                    sc_l = sc_l1;
                    sc_h = sc_h1;
                }
                else if (ao_m2 < 3)
                {
                    dp = 1;
                    sc_l = -1000;
                    sc_h = 1000;
                }
                else if (ao_m2 < 4)
                {
                    dp = 1;
                    sc_l = 0;
                    sc_h = 1000;
                }
                else if (ao_m2 < 6)
                {
                    dp = dp2;
                    sc_l = sc_l2;
                    sc_h = sc_h2;
                }
                else if (ao_m2 < 7)
                {
                    dp = 1;
                    sc_l = -1000;
                    sc_h = 1000;
                }
                else if (ao_m2 < 8)
                {
                    dp = 1;
                    sc_l = 0;
                    sc_h = 1000;
                }
                else
                {
                    dp = 0;
                    sc_l = 0;
                    sc_h = 100;
                }

                txt_aol2.Text = parent_form.text_32bit_change(sc_l, dp);
                txt_aoh2.Text = parent_form.text_32bit_change(sc_h, dp);
            }
        }

        /// <summary>
        /// Leaving the lower box clamps the lower value against the mode's limits and then keeps
        /// the pair from being equal by moving the upper value one step. The upper value is
        /// compared but never clamped here.
        /// </summary>
        private void txt_aol1_Leave(object sender, EventArgs e)
        {
            int aol,aoh;
            short dp;
            if (ao_m1 < 2)
            {
                dp = dp1;
                // For modes 0 and 1, both boxes are parsed with 99 as vol_change's second
                // argument, while the result is shown with dp1.
                aol = parent_form.vol_change(txt_aol1.Text,99);
                parent_form.vol_check(ref aol, sc_l1, sc_h1);

                aoh = parent_form.vol_change(txt_aoh1.Text, 99);
                // Equal pair: if the lower value sits at the set's top limit the upper value steps
                // down, otherwise it steps up. Example: sc_h1 = 500 and both boxes at 500 give an
                // upper value of 499.
                if(aoh == aol)
                {
                    if(sc_h1==aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }
            else if(ao_m1 < 3)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol1.Text, 1);
                aoh = parent_form.vol_change(txt_aoh1.Text, 1);

                // vol_check gets the lower value by reference with the mode's span. Example for
                // mode 2: both 1000 leaves the upper value at 999; both 300 gives 301.
                parent_form.vol_check(  ref aol, 
                                        -1000,
                                        1000);

                if (aoh == aol)
                {
                    if (1000 == aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }
            else if (ao_m1 < 4)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol1.Text, 1);
                aoh = parent_form.vol_change(txt_aoh1.Text, 1);

                parent_form.vol_check(  ref aol,
                                        0,
                                        1000);

                if (aoh == aol)
                {
                    if (1000 == aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }
            else if (ao_m1 < 6)
            {
                // Modes 4 and 5 parse with dp2 and check against the set 2 scale, nudging against
                // sc_h2 instead of sc_h1.
                dp = dp2;
                aol = parent_form.vol_change(txt_aol1.Text,dp);
                parent_form.vol_check(ref aol, sc_l2, sc_h2);

                aoh = parent_form.vol_change(txt_aoh1.Text, dp);
                if (aoh == aol)
                {
                    if (sc_h2 == aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }
            else if (ao_m1 < 7)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol1.Text, 1);
                aoh = parent_form.vol_change(txt_aoh1.Text, 1);

                parent_form.vol_check(  ref aol, 
                                        -1000,
                                        1000);

                if (aoh == aol)
                {
                    if (1000 == aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }
            else if (ao_m1 < 8)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol1.Text, 1);
                aoh = parent_form.vol_change(txt_aoh1.Text, 1);

                parent_form.vol_check(  ref aol, 
                                        0,
                                        1000);

                if (aoh == aol)
                {
                    if (1000 == aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }
            else
            {
                // Modes 8 and above use whole numbers from 0 to 100: both at 100 leaves the upper
                // value at 99, both at 40 gives 41.
                dp = 0;
                aol = parent_form.vol_change(txt_aol1.Text, 0);
                aoh = parent_form.vol_change(txt_aoh1.Text, 0);

                parent_form.vol_check(  ref aol,
                                        0,
                                        100);

                if (aoh == aol)
                {
                    if (100 == aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }

            // Both boxes are rewritten even if only one value changed, so the text is reformatted
            // with dp. Clearing the label removes the hint that Enter showed.
            txt_aol1.Text = parent_form.text_32bit_change(aol, dp);
            txt_aoh1.Text = parent_form.text_32bit_change(aoh, dp);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Shows the valid span for the current mode. Modes 0 to 1 and 4 to 5 print the raw integer
        /// scale with no decimal point applied; the other modes print fixed percent texts.
        /// </summary>
        private void txt_aol1_Enter(object sender, EventArgs e)
        {
            if(ao_m1 < 2)
            {
                parent_form.Para_Rang_Label("Ao1_L (" + sc_l1.ToString() + " - " + sc_h1.ToString() + " Unit)");
            }
            else if(ao_m1 < 3)
            {
                parent_form.Para_Rang_Label("Ao1_L (-100.0 - 100.0 %)");
            }
            else if (ao_m1 < 4)
            {
                parent_form.Para_Rang_Label("Ao1_L (0.0 - 100.0 %)");
            }
            else if(ao_m1 < 6)
            {
                parent_form.Para_Rang_Label("Ao1_L (" + sc_l2.ToString() + " - " + sc_h2.ToString() + " Unit)");
            }
            else if (ao_m1 < 7)
            {
                parent_form.Para_Rang_Label("Ao1_L (-100.0 - 100.0 %)");
            }
            else if (ao_m1 < 8)
            {
                parent_form.Para_Rang_Label("Ao1_L (0.0 - 100.0 %)");
            }
            else
            {
                parent_form.Para_Rang_Label("Ao1_L (0 - 100 %)");
            }
        }

        /// <summary>
        /// Channel 2 lower-limit Leave, with the same per-mode parsing, clamp and one-step
        /// separation as channel 1, using the channel 2 boxes.
        /// </summary>
        private void txt_aol2_Leave(object sender, EventArgs e)
        {
            int aol, aoh;
            short dp;
            if (ao_m2 < 2)
            {
                dp = dp1;
                aol = parent_form.vol_change(txt_aol2.Text, 99);
                // Modes 0 and 1 of channel 2 also check against the set 1 scale, just as in the
                // combo handler.
                parent_form.vol_check(ref aol, sc_l1, sc_h1);

                aoh = parent_form.vol_change(txt_aoh2.Text, 99);
                if (aoh == aol)
                {
                    if (sc_h1 == aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }
            else if (ao_m2 < 3)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol2.Text, 1);
                aoh = parent_form.vol_change(txt_aoh2.Text, 1);

                parent_form.vol_check(  ref aol,
                                        -1000,
                                        1000);

                if (aoh == aol)
                {
                    if (1000 == aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }
            else if (ao_m2 < 4)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol2.Text, 1);
                aoh = parent_form.vol_change(txt_aoh2.Text, 1);

                parent_form.vol_check(  ref aol,
                                        0,
                                        1000);

                if (aoh == aol)
                {
                    if (1000 == aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }
            else if (ao_m2 < 6)
            {
                dp = dp2;
                aol = parent_form.vol_change(txt_aol2.Text, dp);
                parent_form.vol_check(ref aol, sc_l2, sc_h2);

                aoh = parent_form.vol_change(txt_aoh2.Text, dp);
                if (aoh == aol)
                {
                    if (sc_h2 == aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }
            else if (ao_m2 < 7)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol2.Text, 1);
                aoh = parent_form.vol_change(txt_aoh2.Text, 1);

                parent_form.vol_check(  ref aol, 
                                        -1000,
                                        1000);

                if (aoh == aol)
                {
                    if (1000 == aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }
            else if (ao_m2 < 8)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol2.Text, 1);
                aoh = parent_form.vol_change(txt_aoh2.Text, 1);

                parent_form.vol_check(  ref aol,
                                        0,
                                        1000);

                if (aoh == aol)
                {
                    if (1000 == aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }
            else
            {
                dp = 0;
                aol = parent_form.vol_change(txt_aol2.Text, 0);
                aoh = parent_form.vol_change(txt_aoh2.Text, 0);

                parent_form.vol_check(  ref aol, 
                                        0,
                                        100);

                if (aoh == aol)
                {
                    if (100 == aol)
                    {
                        aoh--;
                    }
                    else
                    {
                        aoh++;
                    }
                }
            }

            txt_aol2.Text = parent_form.text_32bit_change(aol, dp);
            txt_aoh2.Text = parent_form.text_32bit_change(aoh, dp);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Channel 2 lower-limit hint, built from the same per-mode texts with the Ao2_L prefix.
        /// </summary>
        private void txt_aol2_Enter(object sender, EventArgs e)
        {
            if (ao_m2 < 2)
            {
                parent_form.Para_Rang_Label("Ao2_L (" + sc_l1.ToString() + " - " + sc_h1.ToString() + " Unit)");
            }
            else if (ao_m2 < 3)
            {
                parent_form.Para_Rang_Label("Ao2_L (-100.0 - 100.0 %)");
            }
            else if (ao_m2 < 4)
            {
                parent_form.Para_Rang_Label("Ao2_L (0.0 - 100.0 %)");
            }
            else if (ao_m2 < 6)
            {
                parent_form.Para_Rang_Label("Ao2_L (" + sc_l2.ToString() + " - " + sc_h2.ToString() + " Unit)");
            }
            else if (ao_m2 < 7)
            {
                parent_form.Para_Rang_Label("Ao2_L (-100.0 - 100.0 %)");
            }
            else if (ao_m2 < 8)
            {
                parent_form.Para_Rang_Label("Ao2_L (0.0 - 100.0 %)");
            }
            else
            {
                parent_form.Para_Rang_Label("Ao2_L (0 - 100 %)");
            }
        }

        /// <summary>
        /// Mirror of the lower-limit handler: the upper value is clamped, and if the two are equal
        /// the lower value moves one step, up when it sits at the set's bottom limit and down
        /// otherwise. Example: sc_l1 = 0 and both at 0 give a lower value of 1.
        /// </summary>
        private void txt_aoh1_Leave(object sender, EventArgs e)
        {
            int aol, aoh;
            short dp;
            if (ao_m1 < 2)
            {
                dp = dp1;
                aoh = parent_form.vol_change(txt_aoh1.Text, 99);
                parent_form.vol_check(ref aoh, sc_l1, sc_h1);

                aol = parent_form.vol_change(txt_aol1.Text, 99);
                if (aoh == aol)
                {
                    if (sc_l1 == aol)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }
            else if (ao_m1 < 3)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol1.Text, 1);
                aoh = parent_form.vol_change(txt_aoh1.Text, 1);

                // Only the upper value goes through vol_check. For mode 2 with both at 500, the
                // lower value becomes 499.
                parent_form.vol_check(  ref aoh,
                                        -1000,
                                        1000);

                if (aol == aoh)
                {
                    if (-1000 == aol)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }
            else if (ao_m1 < 4)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol1.Text, 1);
                aoh = parent_form.vol_change(txt_aoh1.Text, 1);

                parent_form.vol_check(  ref aoh,
                                        0,
                                        1000);

                // For the 0 to 1000 span the test is on 0: both at 0 gives a lower value of 1;
                // both at 700 gives 699.
                if (aol == aoh)
                {
                    if (aol == 0)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }
            else if (ao_m1 < 6)
            {
                // Modes 4 and 5 use dp2 for parsing and clamp against sc_l2 and sc_h2.
                dp = dp2;
                aoh = parent_form.vol_change(txt_aoh1.Text, dp);
                parent_form.vol_check(ref aoh, sc_l2, sc_h2);

                aol = parent_form.vol_change(txt_aol1.Text, dp);
                if (aol == aoh)
                {
                    if (sc_l2 == aol)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }
            else if (ao_m1 < 7)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol1.Text, 1);
                aoh = parent_form.vol_change(txt_aoh1.Text, 1);

                parent_form.vol_check(  ref aoh,
                                        -1000,
                                        1000);

                if (aol == aoh)
                {
                    if (-1000 == aol)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }
            else if (ao_m1 < 8)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol1.Text, 1);
                aoh = parent_form.vol_change(txt_aoh1.Text, 1);

                parent_form.vol_check(  ref aoh,
                                        0,
                                        1000);

                if (aol == aoh)
                {
                    if (aol == 0)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }
            else
            {
                // Whole-percent modes: both at 0 gives a lower value of 1, both at 60 gives 59.
                dp = 0;
                aol = parent_form.vol_change(txt_aol1.Text, 0);
                aoh = parent_form.vol_change(txt_aoh1.Text, 0);

                parent_form.vol_check(  ref aoh, 
                                        0, 
                                        100);

                if (aol == aoh)
                {
                    if (aol == 0)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }

            // Rewrites both boxes with the chosen dp and clears the range hint, as in the
            // lower-limit handler.
            txt_aol1.Text = parent_form.text_32bit_change(aol, dp);
            txt_aoh1.Text = parent_form.text_32bit_change(aoh, dp);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Upper-limit hint for channel 1; same spans as the lower hint, with the Ao1_H prefix.
        /// </summary>
        private void txt_aoh1_Enter(object sender, EventArgs e)
        {
            if (ao_m1 < 2)
            {
                parent_form.Para_Rang_Label("Ao1_H (" + sc_l1.ToString() + " - " + sc_h1.ToString() + " Unit)");
            }
            else if (ao_m1 < 3)
            {
                parent_form.Para_Rang_Label("Ao1_H (-100.0 - 100.0 %)");
            }
            else if (ao_m1 < 4)
            {
                parent_form.Para_Rang_Label("Ao1_H (0.0 - 100.0 %)");
            }
            else if (ao_m1 < 6)
            {
                parent_form.Para_Rang_Label("Ao1_H (" + sc_l2.ToString() + " - " + sc_h2.ToString() + " Unit)");
            }
            else if (ao_m1 < 7)
            {
                parent_form.Para_Rang_Label("Ao1_H (-100.0 - 100.0 %)");
            }
            else if (ao_m1 < 8)
            {
                parent_form.Para_Rang_Label("Ao1_H (0.0 - 100.0 %)");
            }
            else
            {
                parent_form.Para_Rang_Label("Ao1_H (0 - 100 %)");
            }
        }

        /// <summary>
        /// Channel 2 upper-limit Leave, the same steps as for channel 1 applied to the channel 2
        /// boxes and mode.
        /// </summary>
        private void txt_aoh2_Leave(object sender, EventArgs e)
        {
            int aol, aoh;
            short dp;
            if (ao_m2 < 2)
            {
                dp = dp1;
                aoh = parent_form.vol_change(txt_aoh2.Text, 99);
                // Modes 0 and 1 clamp the upper value against the set 1 scale and parse with 99,
                // as on the lower side.
                parent_form.vol_check(ref aoh, sc_l1, sc_h1);

                aol = parent_form.vol_change(txt_aol2.Text, 99);
                if (aoh == aol)
                {
                    if (sc_l1 == aol)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }
            else if (ao_m2 < 3)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol2.Text, 1);
                aoh = parent_form.vol_change(txt_aoh2.Text, 1);

                parent_form.vol_check(  ref aoh,
                                        -1000,
                                        1000);

                if (aol == aoh)
                {
                    if (-1000 == aol)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }
            else if (ao_m2 < 4)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol2.Text, 1);
                aoh = parent_form.vol_change(txt_aoh2.Text, 1);

                parent_form.vol_check(  ref aoh,
                                        0,
                                        1000);

                if (aol == aoh)
                {
                    if (aol == 0)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }
            else if (ao_m2 < 6)
            {
                dp = dp2;
                // Set 2 modes: parse with dp2, clamp to sc_l2 to sc_h2, and nudge the lower value
                // against sc_l2.
                aoh = parent_form.vol_change(txt_aoh2.Text, dp);
                parent_form.vol_check(ref aoh, sc_l2, sc_h2);

                aol = parent_form.vol_change(txt_aol2.Text, dp);
                if (aol == aoh)
                {
                    if (sc_l2 == aol)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }
            else if (ao_m2 < 7)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol2.Text, 1);
                aoh = parent_form.vol_change(txt_aoh2.Text, 1);

                parent_form.vol_check(  ref aoh,
                                        -1000,
                                        1000);

                if (aol == aoh)
                {
                    if (-1000 == aol)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }
            else if (ao_m2 < 8)
            {
                dp = 1;
                aol = parent_form.vol_change(txt_aol2.Text, 1);
                aoh = parent_form.vol_change(txt_aoh2.Text, 1);

                parent_form.vol_check(  ref aoh,
                                        0,
                                        1000);

                if (aol == aoh)
                {
                    if (aol == 0)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }
            else
            {
                dp = 0;
                aol = parent_form.vol_change(txt_aol2.Text, 0);
                aoh = parent_form.vol_change(txt_aoh2.Text, 0);

                parent_form.vol_check(  ref aoh,
                                        0,
                                        100);

                if (aol == aoh)
                {
                    if (aol == 0)
                    {
                        aol++;
                    }
                    else
                    {
                        aol--;
                    }
                }
            }

            txt_aol2.Text = parent_form.text_32bit_change(aol, dp);
            txt_aoh2.Text = parent_form.text_32bit_change(aoh, dp);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Channel 2 upper-limit hint, chosen from ao_m2 with the Ao2_H prefix.
        /// </summary>
        private void txt_aoh2_Enter(object sender, EventArgs e)
        {
            if (ao_m2 < 2)
            {
                parent_form.Para_Rang_Label("Ao2_H (" + sc_l1.ToString() + " - " + sc_h1.ToString() + " Unit)");
            }
            else if (ao_m2 < 3)
            {
                parent_form.Para_Rang_Label("Ao2_H (-100.0 - 100.0 %)");
            }
            else if (ao_m2 < 4)
            {
                parent_form.Para_Rang_Label("Ao2_H (0.0 - 100.0 %)");
            }
            else if (ao_m2 < 6)
            {
                parent_form.Para_Rang_Label("Ao2_H (" + sc_l2.ToString() + " - " + sc_h2.ToString() + " Unit)");
            }
            else if (ao_m2 < 7)
            {
                parent_form.Para_Rang_Label("Ao2_H (-100.0 - 100.0 %)");
            }
            else if (ao_m2 < 8)
            {
                parent_form.Para_Rang_Label("Ao2_H (0.0 - 100.0 %)");
            }
            else
            {
                parent_form.Para_Rang_Label("Ao2_H (0 - 100 %)");
            }
        }

        #endregion

    }
}
