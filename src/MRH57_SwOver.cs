/*
 * Runs a dialog that reads two input channels' range settings and two values from device
 * addresses, lets the user edit the second input's range, scale and input span, and writes them
 * back. Reading fills the fields, and the Load handler builds the controls from them and from
 * range_tbl. scl_chk computes where the two inputs' scales overlap by at least 10 units. The Leave
 * handlers clamp each typed value, update the shared fields and recentre sw_p in that overlap
 * [ov_l, ov_h]. OK parses the text back into the fields and calls ComExec(1). When bit 0x04 of
 * address 260 is clear, the edit controls are disabled and Writing sends nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace priroza
{
    public partial class MRH57_SwOver : BaseSetForm
    {
        /// <summary>
        /// Set by scl_chk when the scales of input 1 (scl1..sch1) and input 2 (scl2..sch2) do not
        /// overlap by at least 10 units. Then ov_l and ov_h keep their previous values.
        /// </summary>
        private bool swp_flg = false;
        /// <summary>
        /// Value at address 817, shown with the 99 format code and clamped to ov_l..ov_h on entry.
        /// </summary>
        private short sw_p;
        /// <summary>
        /// Value read as the second word from address 817 and written to 818. It is clamped to
        /// 0..1000 on entry.
        /// </summary>
        private short sw_h;
        /// <summary>
        /// Input 1 fields come from the block at 1796 and are never written. They are used only to
        /// filter the range list and to bound input 2's scale.
        /// </summary>
        private short scl1;
        private short sch1;
        private short dp1;
        private short unit1;
        private short range1;
        /// <summary>
        /// Input 2 fields come from the block at 1856. Their buffer offsets match the write
        /// addresses used in Writing: range2 at 1857, scl2/sch2 at 1860/1861, inl2/inh2 at
        /// 1862/1863.
        /// </summary>
        private short scl2;
        private short sch2;
        private short dp2;
        private short unit2;
        private short range2;
        private short inl2;
        private short inh2;
        /// <summary>
        /// Overlap of the two scales as computed by scl_chk. The sw_p entry is clamped to this
        /// window, and sw_p is reset to its midpoint after a scale change.
        /// </summary>
        private short ov_l;
        private short ov_h;
        /// <summary>
        /// Input-span limits and decimal code for the current range2, set by in_set. They bound the
        /// in_L and in_H entries.
        /// </summary>
        private short sindp;
        private short sinl;
        private short sinh;

        /// <summary>
        /// Indexed by unit (0 or 1 as used here). Each entry supplies combo entries (cmb) and limit
        /// rows mnmx[rangeIndex, column] holding min, max and dp.
        /// </summary>
        private range_set_tbl[] range_tbl;
        /// <summary>
        /// True when bit 0x04 of address 260 reads as zero. Writing then returns at once, and Load
        /// disables the edit controls.
        /// </summary>
        private bool exe_flg = false;


        /// <summary>
        /// Calls only InitializeComponent; range_tbl and the base form reference are not set by
        /// this constructor.
        /// </summary>
        public MRH57_SwOver()
        {
            InitializeComponent();
        }

        public MRH57_SwOver(Priroza fm, range_set_tbl[] r_tbl)
            : base(fm)
        {
            // Kept before the controls exist because Load indexes range_tbl by unit to build the
            // range combo and decimal limits.
            range_tbl = r_tbl;

            InitializeComponent();
        }

        /// <summary>
        /// Each read is checked in turn. A non-zero result stops the method, leaving the later
        /// fields at their previous values.
        /// </summary>
        public override void Reading()
        {

            // Eight entries is enough for the largest block read below, which uses buf[0] through
            // buf[7].
            short[] buf = new short[8];

            // sw_p and sw_h are taken from buf[0] and buf[1], so this call fills at least two
            // words.
            if (Read_data(817, ref buf[0], 1, true) != 0) return;

            sw_p = buf[0];
            sw_h = buf[1];

            // buf[2] of this block is skipped, so offsets 1797 and 1799 hold range1 and dp1.
            if (Read_data(1796, ref buf[0], 5, true) != 0) return;

            unit1 = buf[0];
            range1 = buf[1];
            dp1 = buf[3];
            scl1 = buf[4];
            sch1 = buf[5];

            // This block is the longest read. buf[6] and buf[7] hold the input span (inl2, inh2).
            if (Read_data(1856, ref buf[0], 7, true) != 0) return;

            unit2 = buf[0];
            range2 = buf[1];
            dp2 = buf[3];
            scl2 = buf[4];
            sch2 = buf[5];
            inl2 = buf[6];
            inh2 = buf[7];

            if (Read_data(260, ref buf[0], 0, true) != 0) return;

            // exe_flg is only ever set here, never cleared. A later Reading that sees the bit set
            // does not re-enable writing.
            if ((buf[0] & 0x04) == 0) exe_flg = true;

        }

        /// <summary>
        /// Each write is checked, and the first non-zero result stops all remaining writes. The
        /// order is: range code, then scale or span, then sw_p and sw_h.
        /// </summary>
        public override void Writing()
        {
            if (exe_flg == true) return;
            // range2 is withheld only when input 1 has a non-default decimal position, range1 is
            // below 71, and range2 is also below 71. Every other combination writes range2 to
            // 1857.
            if (range_tbl[unit1].mnmx[range_inxget(range1), 0].dp != dp1)
            {
                if (range1 < 71)
                {
                    if (range2 >= 71)
                    {
                        if (Write_data(1857, range2, true) != 0) return;
                    }
                }
                else
                {
                    if (Write_data(1857, range2, true) != 0) return;
                }
            }
            else
            {
                if (Write_data(1857, range2, true) != 0) return;
            }

            // Ranges 71 and above take a free scale (scl2/sch2). Lower ranges take the input span
            // (inl2/inh2), which the in_L/in_H handlers also copy into scl2/sch2.
            if (range2 >= 71)
            {
                //付加機能
                if (Write_data(1860, scl2, true) != 0) return;
                if (Write_data(1861, sch2, true) != 0) return;
            }
            else
            {
                if (Write_data(1862, inl2, true) != 0) return;
                if (Write_data(1863, inh2, true) != 0) return;
            }

            // sw_h goes to 818 on its own, even though Reading fetched it together with sw_p from
            // 817.
            if (Write_data(817, sw_p, true) != 0) return;
            Write_data(818, sw_h, true);

        }

        /// <summary>
        /// The order matters: the range combo must hold range2 before range_change_mask reads
        /// SelectedValue. in_set(false) only derives sinl/sinh, so the stored span from the device
        /// survives.
        /// </summary>
        private void SD16A_Range_Load(object sender, EventArgs e)
        {

            // Called before anything is displayed, because every control below is filled from the
            // fields it reads.
            ComExec(0);

            txt_p.Text = parent_form.text_change(sw_p, 99);
            txt_h.Text = parent_form.text_change(sw_h, 99);

            // The unit combo below holds only "C" and "F", so unit code 2 is shown and indexed as
            // unit 0.
            if (unit2 == 2) unit2 = 0;

            // The list is built from input 2's unit table but filtered with input 1's unit,
            // decimals and scale.
            make_cmb_swover(ref cmb_range, range_tbl[unit2].cmb);

            //小数点位置コンボボックスの有効桁数決定
            if (unit2 == 0)
            {  //℃時
                // The digit count passed to make_cmb_dp depends on unit and range code. Ranges 71+
                // pass 4; °C 35/45 pass 3; °C 32–34/42–44 pass 2; other °C ranges pass 1.
                if (range2 >= 71)
                {
                    parent_form.make_cmb_dp(ref cmb_dp, 4);
                }
                else
                {
                    if (range2 == 35 || range2 == 45)
                    {  //%RH時
                        parent_form.make_cmb_dp(ref cmb_dp, 3);
                    }
                    else
                    {
                        if ((range2 >= 32 && range2 <= 34) || (range2 >= 42 && range2 <= 44))
                        {  //20-90-35℃時
                            parent_form.make_cmb_dp(ref cmb_dp, 2);
                        }
                        else
                        {  //その他時
                            parent_form.make_cmb_dp(ref cmb_dp, 1);
                        }
                    }
                }
            }
            else
            {  //℉時
                // For °F, ranges 1, 11 and 12 pass 0, and codes 32, 34, 35, 42, 44, 45 pass 2.
                // This matches the column choice in in_set.
                if (range2 >= 71)
                {
                    parent_form.make_cmb_dp(ref cmb_dp, 4);
                }
                else
                {
                    if (range2 == 1 || range2 == 11 || range2 == 12)
                    {  //-10-5-5°F時
                        parent_form.make_cmb_dp(ref cmb_dp, 0);
                    }
                    else
                    {
                        if (range2 == 32 || range2 == 34 || range2 == 35 ||
                            range2 == 42 || range2 == 44 || range2 == 45)
                        {  //20-90-35℉時
                            parent_form.make_cmb_dp(ref cmb_dp, 2);
                        }
                        else
                        {  //その他時
                            parent_form.make_cmb_dp(ref cmb_dp, 1);
                        }
                    }
                }
            }

            //単位コンボボックスの有効桁数決定
            cmb_unit.Items.Clear();
            // The designer's resource items are replaced, so SelectedIndex equals the unit code 0
            // or 1.
            cmb_unit.Items.Add("C");
            cmb_unit.Items.Add("F");


            // Works because the combo's ValueMember is the Int16 ID column, and range2 is a short.
            cmb_range.SelectedValue = range2;
            cmb_unit.SelectedIndex = unit2;
            cmb_dp.SelectedValue = dp2;
            txt_inscl.Text = parent_form.text_change(scl2, dp2);
            txt_insch.Text = parent_form.text_change(sch2, dp2);


            //レンジ変更マスク
            range_change_mask(range2);

            //入力設定
            in_set(false);
            txt_in_set();

            // Computes ov_l/ov_h from the stored scales, so the sw_p range label and clamp are
            // valid before any edit.
            scl_chk();

            if (exe_flg == true)
            {
                txt_p.Enabled = false;
                txt_h.Enabled = false;
                groupBox1.Enabled = false;
            }

        }

        //入力範囲コンボボックス設定
        private void make_cmb_swover(ref ComboBox cmb, struct_cmbbox[] cmb_box)
        {

            // Rows start at stt_inx, which is either 0 or 26. range_inxget maps codes 71 and above
            // to 26 and above, so starting at 26 limits the list to those ranges.
            int stt_inx = 0;
            short min, max;

            DataTable dt_r = new DataTable();

            dt_r.Columns.Add("ID", typeof(Int16));
            dt_r.Columns.Add("NAME", typeof(string));

            //入力1がPVでない場合
            if (range1 < 71)
            {
                //入力1の小数点位置がレンジ既定値と異なる場合
                if (range_tbl[unit1].mnmx[range_inxget(range1), 0].dp != dp1)
                {
                    // Only the ranges at index 26 and above are offered. The current range2 is
                    // added first when it is below 71, so the combo can still show the value read
                    // from the device.
                    stt_inx = 26;
                    if (range2 < 71)
                    {
                        DataRow dr = dt_r.NewRow();
                        dr["ID"] = cmb_box[range_inxget(range2)].winx;
                        dr["NAME"] = cmb_box[range_inxget(range2)].name;
                        dt_r.Rows.Add(dr);
                    }
                }
            }
            else
            {
                //入力1に設定のPVの小数点位置が2以上の場合
                if (dp1 >= 2) stt_inx = 26;
            }

            //コンボボックスデータ作成
            for (int i = stt_inx; i < cmb_box.GetLength(0); i++)
            {
                // Null names are table slots with no range and are skipped.
                if (cmb_box[i].name != null)
                {
                    // Indexes 14 and 15 never pass this test, so those entries are never added for
                    // any unit or decimal setting.
                    if (i < 14 || i > 15)
                    {  //工学単位以外の時
                        if (unit1 == 0)
                        {  //℃の時
                            // Each case drops a fixed set of indexes from 0..25 according to input
                            // 1's decimals. A dp1 of 0, or any value above 3, drops all of 0..25
                            // for °C. Indexes 26 and up are never dropped by this switch.
                            switch (dp1)
                            {
                                case 0:
                                    //非表示タイプ1

                                    if ((i >= 0 && i <= 25)) continue;
                                    break;
                                case 1:
                                    //非表示タイプ2
                                    if ((i >= 17 && i <= 20)) continue;
                                    if ((i >= 22 && i <= 25)) continue;
                                    break;
                                case 2:
                                    //非表示タイプ3
                                    if ((i >= 0 && i <= 15)) continue;
                                    if (i == 16) continue;
                                    if (i == 20) continue;
                                    if (i == 21) continue;
                                    if (i == 25) continue;

                                    break;
                                case 3:
                                    //非表示タイプ4
                                    if ((i >= 0 && i <= 15)) continue;
                                    if ((i >= 16 && i <= 19)) continue;
                                    if ((i >= 21 && i <= 24)) continue;

                                    break;
                                default:
                                    if (i >= 0 && i <= 25) continue;

                                    break;
                            }
                        }
                        else
                        {  //℉の時
                            // The °F hide lists differ from the °C ones. For example, dp1 = 0
                            // keeps indexes 0, 10 and 11, while dp1 = 3 or above hides all of
                            // 0..25.
                            switch (dp1)
                            {
                                case 0:
                                    //非表示タイプ1
                                    if (i >= 1 && i <= 9) continue;
                                    if (i >= 12 && i <= 25) continue;
                                    break;

                                case 1:
                                    //非表示タイプ2
                                    if (i == 0) continue;
                                    if (i == 10) continue;
                                    if (i == 11) continue;
                                    if (i == 17) continue;
                                    if (i == 19) continue;
                                    if (i == 20) continue;
                                    if (i == 22) continue;
                                    if (i == 24) continue;
                                    if (i == 25) continue;

                                    break;
                                case 2:
                                    //非表示タイプ3
                                    if ((i >= 0 && i <= 15)) continue;
                                    if (i == 16) continue;
                                    if (i == 18) continue;
                                    if (i == 21) continue;
                                    if (i == 23) continue;

                                    break;
                                case 3:
                                    //非表示タイプ4
                                    if ((i >= 0 && i <= 25)) continue;
                                    break;
                                default:
                                    if (i >= 0 && i <= 25) continue;
                                    break;
                            }
                        }

                        //範囲に入っているか確認
                        if (range_inxget(range2) != i)
                        {
                            // Candidate ranges use input 1's unit table at column 0. The currently
                            // selected range instead uses the scale already set for input 2.
                            min = range_tbl[unit1].mnmx[i, 0].min;
                            max = (short)(range_tbl[unit1].mnmx[i, 0].max);
                        }
                        else
                        {
                            min = scl2;
                            max = sch2;
                        }

                        // The same overlap test as scl_chk. A range is kept only if the two spans
                        // share at least 10 units. Example with scl1 = 0 and sch1 = 1000: a range
                        // of -200..500 is kept because 0 lies in -200..490, but a range of
                        // 1200..2000 is dropped.
                        if ((min >= scl1 && min <= sch1 - 10) ||
                            (scl1 >= min && scl1 <= max - 10))
                        { }
                        else
                        {
                            continue;
                        }

                        DataRow dr = dt_r.NewRow();
                        dr["ID"] = cmb_box[i].winx;
                        dr["NAME"] = cmb_box[i].name;
                        dt_r.Rows.Add(dr);
                    }
                }
            }

            // The table is used only as a binding source, so its rows are committed before
            // binding.
            dt_r.AcceptChanges();

            // ID is typed Int16, so SelectedValue later unboxes directly with a (short) cast.
            cmb.DataSource = dt_r;
            cmb.DisplayMember = "NAME";
            cmb.ValueMember = "ID";
        }

        //出力設定
        private void txt_out_set()
        {
            // The decimal code matches txt_in_set for each band: dp2 below 71, 0 for 71–80, and 1
            // for 81 and above. That keeps a value shown and re-read unchanged.
            if (range2 < 71)
            {
                inl2 = (short)parent_form.vol_change(txt_inl.Text, dp2);
                inh2 = (short)parent_form.vol_change(txt_inh.Text, dp2);
            }
            else if (range2 < 81)
            {
                inl2 = (short)parent_form.vol_change(txt_inl.Text, 0);
                inh2 = (short)parent_form.vol_change(txt_inh.Text, 0);
            }
            else
            {
                inl2 = (short)parent_form.vol_change(txt_inl.Text, 1);
                inh2 = (short)parent_form.vol_change(txt_inh.Text, 1);
            }
        }

        //入力表示設定
        private void txt_in_set()
        {
            if (range2 < 71)
            {
                txt_inl.Text = parent_form.text_change(inl2, dp2);
                txt_inh.Text = parent_form.text_change(inh2, dp2);
            }
            else if (range2 < 81)
            {
                txt_inl.Text = parent_form.text_change(inl2, 0);
                txt_inh.Text = parent_form.text_change(inh2, 0);
            }
            else
            {
                txt_inl.Text = parent_form.text_change(inl2, 1);
                txt_inh.Text = parent_form.text_change(inh2, 1);
            }
        }

        //レンジ変更マスク
        private void range_change_mask(short range)
        {
            // The state is taken from the combo's current value, not the argument. Ranges 71 and
            // above edit the scale boxes, and lower ranges edit the input span boxes.
            if ((short)cmb_range.SelectedValue >= 71)
            {
                txt_inscl.Enabled = true;
                txt_insch.Enabled = true;
                txt_inl.Enabled = false;
                txt_inh.Enabled = false;
            }
            else
            {
                txt_inscl.Enabled = false;
                txt_insch.Enabled = false;
                txt_inl.Enabled = true;
                txt_inh.Enabled = true;
                int nnn = range_tbl[cmb_unit.SelectedIndex].mnmx[range_inxget(range), 0].dp;
            }
        }

        //設定ボタン押下
        private void btn_ok_Click(object sender, EventArgs e)
        {  //(OK)ボタン

            // Text is parsed with the same 99 code used to display these fields. The Leave
            // handlers have already clamped them.
            sw_p = (short)parent_form.vol_change(txt_p.Text, 99);
            sw_h = (short)parent_form.vol_change(txt_h.Text, 99);
            // Copies the span text back into inl2/inh2 before ComExec(1) uses the fields. The
            // button's DialogResult then closes the dialog.
            txt_out_set();

            ComExec(1);

        }

        /// <summary>
        /// Finds the overlap of scl1..sch1 and scl2..sch2, requiring at least 10 units. For
        /// example, with 0..1000 and 500..1500, the first branch gives ov_l = 500 and ov_h =
        /// min(1500, 1000) = 1000. With scl2 = 995, neither branch holds, so swp_flg becomes true.
        /// </summary>
        private void scl_chk()
        {
            swp_flg = false;
            if (scl2 >= scl1 && scl2 <= sch1 - 10)
            {
                ov_l = scl2;
                if (sch2 > sch1)
                {
                    ov_h = sch1;
                }
                else
                {
                    ov_h = sch2;
                }
            }
            else if (scl1 >= scl2 && scl1 <= sch2 - 10)
            {
                ov_l = scl1;
                if (sch1 > sch2)
                {
                    ov_h = sch2;
                }
                else
                {
                    ov_h = sch1;
                }
            }
            else
            {
                swp_flg = true;
            }

        }

        //スイッチオーバ下限値
        private void txt_p_Leave(object sender, EventArgs e)
        {
            int vol = 0;

            // The typed value is forced into the current overlap before display, so sw_p can never
            // sit outside [ov_l, ov_h].
            vol = parent_form.vol_change(txt_p.Text, 99);
            parent_form.vol_check(ref vol, ov_l, ov_h);
            txt_p.Text = parent_form.text_change((short)vol, 99);
            //入力範囲ラベルに入力範囲表示
            parent_form.Para_Rang_Label("");
        }

        private void txt_p_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("sw_over (" + ov_l.ToString() + " - " + ov_h.ToString() + "Unit)");
        }

        //スイッチオーバヒステリシス値
        private void txt_h_Leave(object sender, EventArgs e)
        {
            int vol = 0;

            vol = parent_form.vol_change(txt_h.Text, 99);

            // The hysteresis entry is bounded to 0..1000 whatever the range.
            parent_form.vol_check(ref vol, 0, 1000);

            txt_h.Text = parent_form.text_change((short)vol, 99);
            //入力範囲ラベルに入力範囲表示
            parent_form.Para_Rang_Label("");
        }

        private void txt_h_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("sw_his (0 - 1000 Unit)");
        }

        //レンジコードからレンジテーブルのインデックスへ変換
        private short range_inxget(short range)
        {
            // Maps range codes to table rows. Codes 1–16 map to 0–15, 31–35 to 16–20, 41–45 to
            // 21–25, and 71–74 to 26–29. Any other code is shifted by 51, so 81 maps to 30 and 84
            // to 33. For example, code 33 maps to 18.
            short inx;
            if (range >= 1 && range <= 16)
            {
                inx = (short)(range - 1);
            }
            else if (range >= 31 && range <= 35)
            {
                inx = (short)(range - 15);
            }
            else if (range >= 41 && range <= 45)
            {
                inx = (short)(range - 20);
            }
            else if (range >= 71 && range <= 74)
            {
                inx = (short)(range - 45);
            }
            else
            {
                inx = (short)(range - 51);
            }
            return inx;

        }

        //レンジ
        private void cmb_range_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The combo only yields rows built by make_cmb_swover, so SelectedValue holds an Int16
            // range code.
            range2 = (short)cmb_range.SelectedValue;

            range_change_mask((short)cmb_range.SelectedValue);

            // A new range starts from its table limits (column 0) for the selected unit, replacing
            // the previous scale.
            scl2 = range_tbl[cmb_unit.SelectedIndex].mnmx[range_inxget(range2), 0].min;
            sch2 = (short)(range_tbl[cmb_unit.SelectedIndex].mnmx[range_inxget(range2), 0].max);

            scl_chk();
            // If a range of 71 or above has no 10-unit overlap with input 1, its scale is replaced
            // by input 1's scale. A second scl_chk then gives ov_l..ov_h equal to scl1..sch1.
            // Lower ranges keep swp_flg set and the old overlap.
            if (swp_flg)
            {
                if (range2 >= 71)
                {
                    scl2 = scl1;
                    sch2 = sch1;
                    scl_chk();
                }
            }

            //小数点位置
            dp2 = dp1;

            txt_inscl.Text = parent_form.text_change(scl2, dp2);
            txt_insch.Text = parent_form.text_change(sch2, dp2);

            //入力設定
            in_set();
            txt_in_set();

            if (unit2 == 0)
            {  //℃時
                if (range2 >= 71)
                {
                    parent_form.make_cmb_dp(ref cmb_dp, 4);
                }
                else
                {
                    if (range2 == 35 || range2 == 45)
                    {  //%RH時
                        parent_form.make_cmb_dp(ref cmb_dp, 3);
                    }
                    else
                    {
                        if ((range2 >= 32 && range2 <= 34) || (range2 >= 42 && range2 <= 44))
                        {  //20-90-35℃時
                            parent_form.make_cmb_dp(ref cmb_dp, 2);
                        }
                        else
                        {  //その他時
                            parent_form.make_cmb_dp(ref cmb_dp, 1);
                        }
                    }
                }
            }
            else
            {  //℉時
                if (range2 >= 71)
                {
                    parent_form.make_cmb_dp(ref cmb_dp, 4);
                }
                else
                {
                    if (range2 == 1 || range2 == 11 || range2 == 12)
                    {  //-10-5-5°F時
                        parent_form.make_cmb_dp(ref cmb_dp, 0);
                    }
                    else
                    {
                        if (range2 == 32 || range2 == 34 || range2 == 35 ||
                            range2 == 42 || range2 == 44 || range2 == 45)
                        {  //20-90-35℉時
                            parent_form.make_cmb_dp(ref cmb_dp, 2);
                        }
                        else
                        {  //その他時
                            parent_form.make_cmb_dp(ref cmb_dp, 1);
                        }
                    }
                }
            }

            //小数点位置表示
            cmb_dp.SelectedIndex = dp2;

            // Puts sw_p at the midpoint of the overlap using integer division, which truncates
            // toward zero. With 500..1000 this gives 750. With -5..0 it gives 5 / 2 = 2, plus -5,
            // which is -3.
            sw_p = (short)(((ov_h - ov_l) / 2) + ov_l);
            txt_p.Text = parent_form.text_change(sw_p, 99);
        }

        //入力(数値入力方式)設定
        private void in_set(bool set = true)
        {
            // Ranges 71 and above use fixed span limits: 71–74 use decimal code 0, and 81 and
            // above use 1. Any code other than 71–74 and 81–83 takes the -100..100 default.
            if (range2 >= 71)
            {
                switch (range2)
                {
                    case 71:
                        sinl = -10;
                        sinh = 10;
                        sindp = 0;
                        break;
                    case 72:
                        sinl = 0;
                        sinh = 20;
                        sindp = 0;
                        break;
                    case 73:
                        sinl = 0;
                        sinh = 50;
                        sindp = 0;
                        break;
                    case 74:
                        sinl = -100;
                        sinh = 100;
                        sindp = 0;
                        break;
                    case 81:
                        sinl = -10;
                        sinh = 10;
                        sindp = 1;
                        break;
                    case 82:
                        sinl = 0;
                        sinh = 20;
                        sindp = 1;
                        break;
                    case 83:
                        sinl = 0;
                        sinh = 50;
                        sindp = 1;
                        break;
                    default:
                        sinl = -100;
                        sinh = 100;
                        sindp = 1;
                        break;
                }
            }
            else
            {
                // dnt selects the mnmx column whose limits apply. It depends on unit, range group
                // and dp2; any combination not listed keeps column 0. For example, °C range 33
                // with dp2 = 1 gives dnt = 1 and row 18.
                short dnt = 0;
                if (unit2 == 0)
                {  //℃の時
                    if (range2 == 35 || range2 == 45)
                    {
                        //レンジコード35、45 %RH
                        if (dp2 == 0)
                            dnt = 3;      //小数点位置0
                        else if (dp2 == 1)
                            dnt = 2;      //小数点位置1
                        else if (dp2 == 2) dnt = 1;    //小数点位置2
                    }
                    else if ((range2 >= 32 && range2 <= 34) ||
                        (range2 >= 42 && range2 <= 44))
                    {
                        //レンジコード32〜34、42〜44   20-90-35℃
                        if (dp2 == 0)
                            dnt = 2;      //小数点位置0
                        else if (dp2 == 1)
                            dnt = 1;      //小数点位置1
                                          //小数点位置2以上は範囲外なので0のまま
                    }
                    else
                    {
                        //その他のレンジ
                        if (dp2 == 0)
                            dnt = 1;      //小数点位置0
                                          //小数点位置1以上は範囲外なので0のまま
                    }
                }
                else
                {  //℉の時
                    if (range2 == 32 || range2 == 34 || range2 == 35 ||
                        range2 == 42 || range2 == 44 || range2 == 45)
                    {
                        //レンジコード32、34、35、42、44、45   20-90-35℉
                        if (dp2 == 0)
                            dnt = 2;      //小数点位置0
                        else if (dp2 == 1) dnt = 1;    //小数点位置1

                    }
                    else if (!(range2 == 1 || range2 == 11 || range2 == 12))
                    {
                        //レンジコード1、11、12(-10-5-5℉)以外
                        if (dp2 == 0) dnt = 1;    //小数点位置0
                    }
                }
                sinl = range_tbl[unit2].mnmx[range_inxget(range2), dnt].min;
                sinh = (short)(range_tbl[unit2].mnmx[range_inxget(range2), dnt].max);
                // 99 is the same display code used for the sw values, and it marks this span as
                // table-based.
                sindp = 99;
            }

            // Load passes false so that the span read from the device is kept and only the limits
            // are refreshed.
            if (set)
            {
                inl2 = sinl;
                inh2 = sinh;

            }
        }

        //SL
        private void txt_inscl_Leave(object sender, EventArgs e)
        {
            bool flg = false;
            // Both scale values are parsed with the decimals shown in cmb_dp, so they match the
            // boxes' current display.
            int vol = parent_form.vol_change(txt_inscl.Text, (short)cmb_dp.SelectedValue);
            int vol1 = parent_form.vol_change(txt_insch.Text, (short)cmb_dp.SelectedValue);

            // Both branches bound SL to -32000..sch1-10. If the stored scales do not overlap, an
            // error is shown and the box reverts to scl2.
            if (scl2 >= scl1 && scl2 <= sch1 - 10)
            {
                flg = parent_form.vol_chk(ref vol, -32000, sch1 - 10);
            }
            else if (scl1 >= scl2 && scl1 <= sch2 - 10)
            {
                flg = parent_form.vol_chk(ref vol, -32000, sch1 - 10);
            }
            else
            {
                MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_inscl.Text = parent_form.text_change(scl2, (short)cmb_dp.SelectedValue);
                return;
            }

            // A true result from vol_chk restores the stored scl2 text instead of keeping the
            // typed value.
            if (flg)
            {
                txt_inscl.Text = parent_form.text_change(scl2, (short)cmb_dp.SelectedValue);
            }
            else
            {
                // SH is pushed up to keep at least 10 units above SL. For example, with SH 500 and
                // SL typed as 495, SH becomes 505. It is then bounded by the overlap case of the
                // new SL, and an out-of-range result reverts SL.
                if (vol >= (vol1 - 10))
                {
                    vol1 = vol + 10;

                    if (vol >= scl1 && vol <= sch1 - 10)
                    {
                        flg = parent_form.vol_chk(ref vol1, vol + 10, 32000);

                    }
                    else if (scl1 >= vol && scl1 <= sch2 - 10)
                    {
                        flg = parent_form.vol_chk(ref vol1, scl1 + 10, 32000);
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txt_inscl.Text = parent_form.text_change(scl2, (short)cmb_dp.SelectedValue);
                        return;
                    }

                    if (flg)
                    {
                        txt_inscl.Text = parent_form.text_change(scl2, (short)cmb_dp.SelectedValue);
                        return;
                    }
                }

                txt_inscl.Text = parent_form.text_change((short)vol, (short)cmb_dp.SelectedValue);
                txt_insch.Text = parent_form.text_change((short)vol1, (short)cmb_dp.SelectedValue);

                // The early return happens after both boxes are redrawn. An unchanged SL leaves
                // scl2/sch2 and sw_p as they were.
                if (scl2 == vol) return;

                scl2 = (short)vol;
                sch2 = (short)vol1;

                // A changed scale moves the overlap window, so the sw_p default is recomputed from
                // it.
                scl_chk();
                sw_p = (short)(((ov_h - ov_l) / 2) + ov_l);
                txt_p.Text = parent_form.text_change(sw_p, 99);

                //入力範囲ラベルに入力範囲表示
                parent_form.Para_Rang_Label("");
            }
        }

        /// <summary>
        /// The range hint is posted only when the scales overlap. Otherwise the label is left as it
        /// was.
        /// </summary>
        private void txt_inscl_Enter(object sender, EventArgs e)
        {
            if (scl2 >= scl1 && scl2 <= sch1 - 10)
            {
                parent_form.Para_Rang_Label("Sc_L (-32000 - " + (sch1 - 10).ToString() + " Unit)");
            }
            else if (scl1 >= scl2 && scl1 <= sch2 - 10)
            {
                parent_form.Para_Rang_Label("Sc_L (-32000 - " + (sch1 - 10).ToString() + " Unit)");
            }
        }

        //SH
        private void txt_insch_Leave(object sender, EventArgs e)
        {
            bool flg = false;
            int vol = parent_form.vol_change(txt_insch.Text, (short)cmb_dp.SelectedValue);

            // The lower bound of SH depends on which scale starts inside the other: scl2 + 10 or
            // scl1 + 10. The upper bound is always 32000.
            if (scl2 >= scl1 && scl2 <= sch1 - 10)
            {
                flg = parent_form.vol_chk(ref vol, scl2 + 10, 32000);
            }
            else if (scl1 >= scl2 && scl1 <= sch2 - 10)
            {
                flg = parent_form.vol_chk(ref vol, scl1 + 10, 32000);
            }
            else
            {
                MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_insch.Text = parent_form.text_change(sch2, (short)cmb_dp.SelectedValue);
                return;
            }

            if (flg)
            {
                txt_insch.Text = parent_form.text_change(sch2, (short)cmb_dp.SelectedValue);
            }
            else
            {
                txt_insch.Text = parent_form.text_change((short)vol, (short)cmb_dp.SelectedValue);
                // Storing happens only when SH actually changed. This avoids resetting sw_p on a
                // plain focus pass.
                if (sch2 == vol) return;

                sch2 = (short)vol;
                scl_chk();
                sw_p = (short)(((ov_h - ov_l) / 2) + ov_l);
                txt_p.Text = parent_form.text_change(sw_p, 99);

                //入力範囲ラベルに入力範囲表示
                parent_form.Para_Rang_Label("");
            }
        }

        private void txt_insch_Enter(object sender, EventArgs e)
        {
            if (scl2 >= scl1 && scl2 <= sch1 - 10)
            {
                parent_form.Para_Rang_Label("Sc_H (" + (scl2 + 10).ToString() + " - 32000 Unit)");
            }
            else if (scl1 >= scl2 && scl1 <= sch2 - 10)
            {
                parent_form.Para_Rang_Label("Sc_H (" + (scl1 + 10).ToString() + " - 32000 Unit)");
            }
        }

        //in_L
        private void txt_inl_Leave(object sender, EventArgs e)
        {
            // The span is parsed with dp2. This box is enabled only for ranges below 71, where
            // txt_in_set also uses dp2.
            int vol = parent_form.vol_change(txt_inl.Text, dp2);
            int vol1 = parent_form.vol_change(txt_inh.Text, dp2);

            // in_L is bounded from sinl up to 10 below the smaller of sinh and sch1. Without an
            // overlap, an error is shown and the stored inl2 is restored.
            if (scl2 >= scl1 && scl2 <= sch1 - 10)
            {
                if (sch1 >= sinh)
                {
                    parent_form.vol_check(ref vol, sinl, sinh - 10);
                }
                else
                {
                    parent_form.vol_check(ref vol, sinl, sch1 - 10);
                }
            }
            else if (scl1 >= scl2 && scl1 <= sch2 - 10)
            {
                if (sch1 >= sinh)
                {
                    parent_form.vol_check(ref vol, sinl, sinh - 10);
                }
                else
                {
                    parent_form.vol_check(ref vol, sinl, sch1 - 10);
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_inl.Text = parent_form.text_change(inl2, dp2);
                return;
            }

            txt_inl.Text = parent_form.text_change((short)vol, dp2);

            // in_H is raised to stay at least 10 above in_L. For example, in_L = 95 with in_H =
            // 100 gives in_H = 105.
            if (vol >= (vol1 - 10))
            {
                vol1 = vol + 10;
            }

            txt_inh.Text = parent_form.text_change((short)vol1, dp2);

            // The in_H box may already show a pushed value, but inh2 keeps its old value when in_L
            // is unchanged.
            if (inl2 == vol) return;

            inl2 = (short)vol;
            // For ranges below 71, the span doubles as the scale: the scale boxes and scl2/sch2
            // follow inl2/inh2, and the overlap and sw_p are recomputed.
            txt_inscl.Text = parent_form.text_change((short)vol, dp2);
            inh2 = (short)vol1;
            txt_insch.Text = parent_form.text_change((short)vol1, dp2);

            scl2 = inl2;
            sch2 = inh2;
            scl_chk();

            sw_p = (short)(((ov_h - ov_l) / 2) + ov_l);
            txt_p.Text = parent_form.text_change(sw_p, 99);

            //入力範囲ラベルに入力範囲表示
            parent_form.Para_Rang_Label("");

        }

        /// <summary>
        /// Shows the same upper bound that txt_inl_Leave enforces: sinh - 10 when sch1 reaches
        /// sinh, otherwise sch1 - 10.
        /// </summary>
        private void txt_inl_Enter(object sender, EventArgs e)
        {
            if (scl2 >= scl1 && scl2 <= sch1 - 10)
            {
                if (sch1 >= sinh)
                {
                    parent_form.Para_Rang_Label("in_L ( " + sinl.ToString() + " - " + (sinh - 10).ToString() + " Unit)");
                }
                else
                {
                    parent_form.Para_Rang_Label("in_L ( " + sinl.ToString() + " - " + (sch1 - 10).ToString() + " Unit)");
                }
            }
            else if (scl1 >= scl2 && scl1 <= sch2 - 10)
            {
                if (sch1 >= sinh)
                {
                    parent_form.Para_Rang_Label("in_L ( " + sinl.ToString() + " - " + (sinh - 10).ToString() + " Unit)");
                }
                else
                {
                    parent_form.Para_Rang_Label("in_L ( " + sinl.ToString() + " - " + (sch1 - 10).ToString() + " Unit)");
                }
            }
        }
        //in_H
        private void txt_inh_Leave(object sender, EventArgs e)
        {
            // Both boxes are parsed, but only vol1 (in_H) is bounded and stored here.
            int vol = parent_form.vol_change(txt_inl.Text, dp2);
            int vol1 = parent_form.vol_change(txt_inh.Text, dp2);

            // in_H runs from 10 above whichever scale start lies inside the other, up to sinh.
            if (scl2 >= scl1 && scl2 <= sch1 - 10)
            {
                parent_form.vol_check(ref vol1, scl2 + 10, sinh);
            }
            else if (scl1 >= scl2 && scl1 <= sch2 - 10)
            {
                parent_form.vol_check(ref vol1, scl1 + 10, sinh);
            }
            else
            {
                MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_inh.Text = parent_form.text_change(inh2, dp2);
                return;
            }

            txt_inh.Text = parent_form.text_change((short)vol1, dp2);

            if (inh2 == vol1) return;

            inh2 = (short)vol1;
            txt_insch.Text = parent_form.text_change((short)vol1, dp2);

            // Only the upper end changes. scl2 stays equal to inl2, and sch2 follows inh2 before
            // the overlap is recomputed.
            sch2 = inh2;
            scl_chk();

            sw_p = (short)(((ov_h - ov_l) / 2) + ov_l);
            txt_p.Text = parent_form.text_change(sw_p, 99);

            //入力範囲ラベルに入力範囲表示
            parent_form.Para_Rang_Label("");

        }

        /// <summary>
        /// Posts the same in_H bounds that txt_inh_Leave applies. The label is unchanged when the
        /// scales do not overlap.
        /// </summary>
        private void txt_inh_Enter(object sender, EventArgs e)
        {
            if (scl2 >= scl1 && scl2 <= sch1 - 10)
            {
                parent_form.Para_Rang_Label("in_H ( " + (scl2 + 10).ToString() + " - " + sinh.ToString() + " Unit)");
            }
            else if (scl1 >= scl2 && scl1 <= sch2 - 10)
            {
                parent_form.Para_Rang_Label("in_H ( " + (scl1 + 10).ToString() + " - " + sinh.ToString() + " Unit)");
            }
        }
    }
}
