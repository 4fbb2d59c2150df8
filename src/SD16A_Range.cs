/*
 * Reads and edits a device's range, unit, decimal point, low and high scaling values,
 * decimal-shift flag and cold-junction mode, branching on the first two or three letters of the
 * selected model's type name. Load copies the model record from the parent form, issues ComExec(0,
 * true) and pushes the fields into the controls; Reading fills those fields from the device. The
 * OK button copies the controls back into the same fields and issues ComExec(1, true); Writing
 * sends the fields to device addresses. The combo and text handlers keep scl, sch, dp and dp_yn in
 * line with the range_tbl row picked by the unit and range indexes. Ranges of 71 and above allow
 * typed scaling and decimal point and lock the unit to its first entry.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SD16A_Range : BaseSetForm
    {
        /// <summary>
        /// Copy of the parent's entry for the selected model; Writing changes its display settings
        /// and stores it back into parent_form.m_machine_type at m_sel_index.
        /// </summary>
        private m_infomation w_infomation;                      //機種情報
        /// <summary>
        /// Every branch compares only its first two or three characters, so the name must be at
        /// least three characters long or Substring(0, 3) throws.
        /// </summary>
        private string type;                                    //機種
        /// <summary>
        /// Read_data fills it from index 0; the count passed is one less than the entries Reading
        /// then uses (5 for indices 0 to 5, 6 for 0 to 6, 0 for index 0), so seven slots cover the
        /// longest read.
        /// </summary>
        short[] r_data = new short[7];                          //設定値格納配列
        /// <summary>
        /// Also the SelectedValue of cmb_range; 71 and above is the typed-scaling group everywhere
        /// in this class.
        /// </summary>
        short range;                                            //レンジ
        /// <summary>
        /// Index into both cmb_unit and range_tbl.
        /// </summary>
        short unit;                                             //単位
        short dp;                                               //小数点位置
        short scl;                                              //下限値
        short sch;                                              //上限値
        /// <summary>
        /// Picks column 0 or 1 of a range_tbl mnmx row and is the index of cmb_dpyn; only the last
        /// branch of Reading loads it, from r_data[6].
        /// </summary>
        short dp_yn;                                                //10倍小数点移動フラグ
        /// <summary>
        /// Taken from r_data[2] for FP and SR9 models, but written back only for SR9.
        /// </summary>
        short cj;                                                   //DCL冷却モード
        /// <summary>
        /// Position of the chosen entry in cmb_range; set only by the OK click and used by Writing
        /// to find the table row.
        /// </summary>
        short range_inx;                                            //レンジインデックス
        /// <summary>
        /// Set when bit 0 of address 0x104 is 1 on SR9 models; while set, Load disables every input
        /// and Writing sends nothing.
        /// </summary>
        bool exe_flg;                                               //実行中フラグ
        /// <summary>
        /// One entry per unit index, each holding the item list for cmb_range and a mnmx grid
        /// indexed by range position and dp_yn column that gives min, max and dp.
        /// </summary>
        private range_set_tbl[] range_tbl;                          //レンジ情報

        public SD16A_Range()
        {
            InitializeComponent();
        }
		/// <summary>
		/// SD16Aレンジ設定画面のコンストラクタ
		/// </summary>
		/// <param name="fm">親画面</param>
		/// <param name="r_tbl">レンジ情報</param>
        public SD16A_Range(Priroza fm, range_set_tbl[] r_tbl)
            : base(fm)
        {
            // Kept before the controls are built; Load reads it for the range list.
            range_tbl = r_tbl;
            InitializeComponent();
        }
		/// <summary>
		/// 読み込み処理を行う
		/// </summary>
        public override void Reading()
        {
            type = w_infomation.m_type_name;
            // FP9 and FP3 read from 0x110 in the order unit, range, cj, dp, low, high; Load shows
            // them read-only and Writing skips these models.
            if (type.Substring(0, 3) == "FP9" || type.Substring(0, 3) == "FP3")
            {
                if (Read_data(0x110, ref r_data[0], 5, true) != 0) return;
                unit = r_data[0];
                range = r_data[1];
                cj = r_data[2];
                dp = r_data[3];
                scl = r_data[4];
                sch = r_data[5];
            }
            else if (type.Substring(0, 3) == "SR9")
            {
                // r_data position plus 0x704 gives the address Writing later uses for the same
                // value (0x704 unit, 0x705 range, 0x706 cj, 0x707 dp, 0x708 low, 0x709 high, 0x70A
                // shift flag).
                if (Read_data(0x704, ref r_data[0], 5, true) != 0) return;
                //データセット
                unit = r_data[0];
                range = r_data[1];
                cj = r_data[2];
                dp = r_data[3];
                scl = r_data[4];
                sch = r_data[5];
                // Reuses r_data[0], whose value is already copied into unit; a read value of 3 has
                // bit 0 set and so sets exe_flg.
                if (Read_data(0x104, ref r_data[0], 0, true) != 0) return;
                if ((r_data[0] & 0x0001) == 0x0001)
                {
                    exe_flg = true;
                }
            }
            else
            {
                // Other models use count 6 and take dp_yn from r_data[6]; r_data[2] is not copied,
                // so cj keeps its previous value.
                if (Read_data(0x704, ref r_data[0], 6, true) != 0) return;
                //データセット
                unit = r_data[0];
                range = r_data[1];
                dp = r_data[3];
                scl = r_data[4];
                sch = r_data[5];
                dp_yn = r_data[6];
            }
        }
		/// <summary>
		/// 書き込み処理を行う
		/// </summary>
        public override void Writing()
        {
            // Each Write_data result is checked and any nonzero result stops the rest of the
            // sequence, so later addresses keep their old values.
            if (!this.exe_flg && type.Substring(0, 3) != "FP9" && type.Substring(0, 3) != "FP3")
            {
                // Range is sent first, followed by a 200 ms pause before the next write.
                if (Write_data(0x705, range, true) != 0) return;
                System.Threading.Thread.Sleep(200);
                // Records whether the range is in the typed-scaling group; after each display
                // change the record is saved into the parent's list and IniTypeWrite is called.
                if (range >= 71)
                {
                    w_infomation.m_disp_rang = true;
                }
                else
                {
                    w_infomation.m_disp_rang = false;
                }
                parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
                parent_form.IniTypeWrite();
                if (type.Substring(0, 3) == "SR9")
                {
                    // SR9 ranges 15 to 18 get no unit write at all.
                    if (range >= 15 && range <= 18)
                    {
                    }
                    else
                    {
                        if (Write_data(0x704, unit, true) != 0) return;
                    }
                }
                else if (type.Substring(0, 2) == "SD")
                {
                    // Models starting with neither SR9 nor SD also skip the unit write.
                    if (Write_data(0x704, unit, true) != 0) return;
                }
                // Display unit is unit plus one for 0 and 1, and 3 otherwise: unit 1 gives 2.
                // Ranges of 71 and above keep their previous display unit.
                if (range < 71)
                {
                    if (unit == 0) w_infomation.m_disp_unit = 1;
                    else if (unit == 1) w_infomation.m_disp_unit = 2;
                    else w_infomation.m_disp_unit = 3;
                }
                parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
                parent_form.IniTypeWrite();
                if (type.Substring(0, 3) == "SR9")
                {
                    // Cold-junction mode goes only to SR9, at 0x706.
                    if (Write_data(0x706, cj, true) != 0) return;
                }
                if (range >= 71)
                {
                    // Typed-scaling ranges send dp, low and high to 0x707, 0x708 and 0x709 in that
                    // order, recording dp for display before the limits.
                    if (Write_data(0x707, dp, true) != 0) return;
                    w_infomation.m_disp_dp = dp;
                    parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
                    parent_form.IniTypeWrite();
                    if (Write_data(0x708, scl, true) != 0) return;
                    if (Write_data(0x709, sch, true) != 0) return;
                }
                else
                {
                    w_infomation.m_disp_dp = dp;
                    parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
                    parent_form.IniTypeWrite();
                    // Fixed ranges send no dp or limits; SD models send only the shift flag, and
                    // only when the row's column-0 dp is nonzero, the same test that enables
                    // cmb_dpyn. A table dp of 0 returns without writing 0x70A.
                    if (type.Substring(0, 2) == "SD")
                    {
                        short w_dp = range_tbl[unit].mnmx[range_inx, 0].dp;
                        if (w_dp == 0)
                        {
                            return;
                        }
                        if (Write_data(0x70A, dp_yn, true) != 0) return;
                    }
                }
            }
        }
		/// <summary>
		/// 画面ロード
		/// </summary>
        private void SD16A_Range_Load(object sender, EventArgs e)
        {
            // Must be set before ComExec, because Reading takes the model name from it.
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            //コマンド実行
            ComExec(0, true);
            if (unit == 2) unit = 0;
            //レンジ設定
            parent_form.make_cmb(ref cmb_range, range_tbl[unit].cmb);
            //小数点位置
            parent_form.make_cmb_dp(ref cmb_dp, 3);
            // The designer's five unit items are replaced with two, which is why a stored unit of
            // 2 is turned into 0 before SelectedIndex is set.
            cmb_unit.Items.Clear();
            cmb_unit.Items.Add("C");
            cmb_unit.Items.Add("F");
            // Selections made in code do not raise SelectionChangeCommitted, so these assignments
            // keep the device values instead of reloading limits from the table.
            cmb_range.SelectedValue = range;
            cmb_unit.SelectedIndex = unit;
            cmb_dpyn.SelectedIndex = dp_yn;
            cmb_dp.SelectedValue = dp;
            cmb_cj.SelectedIndex = cj;
            // Cold-junction selector stays visible only for SR9 and FP3.
            if (type.Substring(0, 3) != "SR9" && type.Substring(0, 3) != "FP3")
            {
                cmb_cj.Visible = false; ;
                label7.Visible = false;
            }
            //下限値
            txt_scl.Text = parent_form.text_change(scl, dp);
            //上限値
            txt_sch.Text = parent_form.text_change(sch, dp);
            //表示非表示制御
            if (type.Substring(0, 3) == "FP9" || type.Substring(0, 3) == "FP3")
            {
                cmb_range.Enabled = false;
                cmb_unit.Enabled = false;
                cmb_dp.Enabled = false;
                cmb_dpyn.Enabled = false;
                txt_scl.Enabled = false;
                txt_sch.Enabled = false;
                cmb_cj.Enabled = false;
                cmb_dpyn.Visible = false;
                label6.Visible = false;
            }
            else
            {
                // Reads the combo's current value, so it must run after cmb_range.SelectedValue is
                // set above.
                range_change_mask(range);
                if (type.Substring(0, 3) == "SR9")
                {
                    cmb_dpyn.Visible = false;
                    label6.Visible = false;
                }
            }
            //測定中は操作不可
            if (exe_flg)
            {
                // Runs last so it overrides the enabling done by range_change_mask.
                cmb_range.Enabled = false;
                cmb_unit.Enabled = false;
                cmb_dp.Enabled = false;
                txt_scl.Enabled = false;
                txt_sch.Enabled = false;
                cmb_dpyn.Enabled = false;
                cmb_cj.Enabled = false;
            }
        }
		/// <summary>
		/// レンジ設定を行う
		/// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Direct casts need a selected range and decimal point; with no selection
            // SelectedValue is null and the unboxing cast throws.
            range = (short)cmb_range.SelectedValue;
            unit = (short)cmb_unit.SelectedIndex;
            cj = (short)cmb_cj.SelectedIndex;
            dp = (short)cmb_dp.SelectedValue;
            // Limits are parsed with the dp just chosen, so text and dp agree.
            scl = (short)parent_form.vol_change(txt_scl.Text, dp);
            sch = (short)parent_form.vol_change(txt_sch.Text, dp);
            dp_yn = (short)cmb_dpyn.SelectedIndex;
            // Stored for Writing, which pairs it with unit to find the table row.
            range_inx = (short)cmb_range.SelectedIndex;
            //コマンド実行
            ComExec(1, true);
        }
		/// <summary>
		/// 画面更新
		/// </summary>
		/// <param name="range">レンジ</param>
        private void range_change_mask(short range)
        {
            // The test uses the combo's value; the parameter is only used to reselect the range
            // after the list is rebuilt.
            if ((short)cmb_range.SelectedValue >= 71)
            {
                // Typed-scaling ranges force the unit combo to its first entry and lock it, then
                // rebuild the range list from table 0 and reselect the range. The unit field is
                // not updated here; the OK click reads the combo instead.
                cmb_unit.SelectedIndex = 0;
                cmb_unit.Enabled = false;
                parent_form.make_cmb(ref cmb_range, range_tbl[0].cmb);
                cmb_range.SelectedValue = range;
                cmb_dpyn.Enabled = false;
                cmb_dp.Enabled = true;
                txt_scl.Enabled = true;
                txt_sch.Enabled = true;
            }
            else
            {
                // Fixed ranges take limits and dp from the table, so they cannot be typed; the
                // shift flag is offered only when the row's column-0 dp is above zero.
                cmb_unit.Enabled = true;
                cmb_dp.Enabled = false;
                txt_scl.Enabled = false;
                txt_sch.Enabled = false;
                short w_dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, 0].dp;
                if (w_dp > 0)
                {
                    cmb_dpyn.Enabled = true;
                }
                else
                {
                    cmb_dpyn.Enabled = false;
                }
            }
        }
		/// <summary>
		/// レンジコンボレベル変更後のイベント
		/// </summary>
        private void cmb_range_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The mask runs before the table lookups because for ranges of 71 and above it moves
            // the unit to index 0 and rebuilds the range list, and the lookups must use those
            // indexes. Typed limits are replaced by column 0 of the row.
            range = (short)cmb_range.SelectedValue;
            range_change_mask((short)cmb_range.SelectedValue);
            dp_yn = 0;
            scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].min;
            sch = (short)range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].max;
            dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].dp;
            cmb_dpyn.SelectedIndex = dp_yn;
            txt_scl.Text = parent_form.text_change(scl,dp);
            txt_sch.Text = parent_form.text_change(sch, dp);
            // cmb_dp is selected by index using the table's dp.
            cmb_dp.SelectedIndex = dp;
        }
		/// <summary>
		/// 単位コンボレベル変更後のイベント
		/// </summary>
        private void cmb_unit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            unit = (short)cmb_unit.SelectedIndex;
            // Range list is swapped for the new unit's table, then the previous range value is
            // reselected before the limits are reloaded as for a range change.
            parent_form.make_cmb(ref cmb_range, range_tbl[unit].cmb);
            cmb_range.SelectedValue = range;
            range_change_mask((short)cmb_range.SelectedValue);
            dp_yn = 0;
            scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].min;
            sch = (short)range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].max;
            dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].dp;
            cmb_dpyn.SelectedIndex = dp_yn;
            txt_scl.Text = parent_form.text_change(scl,dp);
            txt_sch.Text = parent_form.text_change(sch, dp);
            cmb_dp.SelectedIndex = dp;
        }
		/// <summary>
		/// 小数点移動コンボレベル変更後のイベント
		/// </summary>
        private void cmb_dpyn_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Flag 0 or 1 picks the row's column, whose min, max and dp replace the current
            // values.
            dp_yn = (short)cmb_dpyn.SelectedIndex;
            scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].min;
            sch = (short)range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].max;
            dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, dp_yn].dp;
            txt_scl.Text = parent_form.text_change(scl,dp);
            txt_sch.Text = parent_form.text_change(sch, dp);
            cmb_dp.SelectedIndex = dp;
        }
		/// <summary>
		/// 小数点位置コンボレベル変更後のイベント
		/// </summary>
        private void cmb_dp_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // For fixed ranges, dp 0 picks column 1 and any other dp picks column 0, then dp is
            // replaced by that column's dp. For 71 and above the stored scl and sch are only
            // reformatted with the new dp.
            dp = (short)cmb_dp.SelectedIndex;
            if (range < 71)
            {
                short w_yn = 0;
                if (dp == 0) w_yn = 1;
                scl = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, w_yn].min;
                sch = (short)range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, w_yn].max;
                dp = range_tbl[cmb_unit.SelectedIndex].mnmx[cmb_range.SelectedIndex, w_yn].dp;
            }
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);
        }
		/// <summary>
		/// 下限値設定 画面からフォーカスがはずれた時のイベント
		/// </summary>
        private void txt_scl_Leave(object sender, EventArgs e)
        {
            short w_min, w_max;
            // Both texts are parsed with the current dp so the pair can be compared in the same
            // units.
            int w_scl = parent_form.vol_change(txt_scl.Text, (short)cmb_dp.SelectedValue);
            int w_sch = parent_form.vol_change(txt_sch.Text, (short)cmb_dp.SelectedValue);
            //最大値設定
            if (type.Substring(0,3) == "SD2")
            {
                w_min = -9999;
                w_max = 30000;
            }
            else if (type.Substring(0, 3) == "SD1")
            {
                w_min = -1999;
                w_max = 9999;
            }
            else
            {
                w_min = -1999;
                w_max = 9989;

            }
            //チェック
            parent_form.vol_check(ref w_scl, w_min, w_max);
            txt_scl.Text = parent_form.text_change((short)w_scl, (short)cmb_dp.SelectedValue);
            //対になる設定値のチェック
            if (type.Substring(0,3) == "SD2" || type.Substring(0,3) == "SD1")
            {
                // SD1 and SD2 allow low above high; only a gap under 10 either way moves high to
                // low plus 10, and if that exceeds the maximum, to low minus 10. SD1 low 9995,
                // high 9999: high becomes 10005, above 9999, so 9985.
                if (w_scl >= w_sch)
                {
                    if (10 > (w_scl - w_sch))
                    {
                        w_sch = w_scl + 10;
                    }
                }
                else
                {
                    if (10 > (w_sch - w_scl))
                    {
                        w_sch = w_scl + 10;
                    }
                }
                if (w_sch > w_max)
                {
                    w_sch = w_scl - 10;
                }
            }
            else
            {
                // Other models keep high at least 10 above low and at most 5000 above; low 100,
                // high 6000 becomes high 5100. Only high moves here.
                if (w_scl >= w_sch - 10)
                {
                    w_sch = w_scl + 10;
                }
                else if ((w_sch - w_scl) > 5000)
                {
                    w_sch = w_scl + 5000;
                }
            }
            txt_sch.Text = parent_form.text_change((short)w_sch, (short)cmb_dp.SelectedValue);
            // Clears the range hint shown on Enter.
            parent_form.Para_Rang_Label("");
        }
		/// <summary>
		/// 下限値設定 テキストフィールドにフォーカスが入った時のイベント
		/// </summary>
        private void txt_scl_Enter(object sender, EventArgs e)
        {
            if (type.Substring(0, 3) == "SD2")
            {
                parent_form.Para_Rang_Label("Sc_L (-9999 - 30000 Unit)");
            }
            else if (type.Substring(0, 3) == "SD1")
            {
                parent_form.Para_Rang_Label("Sc_L (-1999 - 9999 Unit)");
            }
            else
            {
                parent_form.Para_Rang_Label("Sc_L (-1999 - 9989 Unit)");
            }
        }
		/// <summary>
		/// 上限値設定 テキストフィールドから抜けた時のイベント
		/// </summary>
        private void txt_sch_Leave(object sender, EventArgs e)
        {
            short w_min, w_max;
            int w_scl = parent_form.vol_change(txt_scl.Text, (short)cmb_dp.SelectedValue);
            int w_sch = parent_form.vol_change(txt_sch.Text, (short)cmb_dp.SelectedValue);
            //最大値設定
            if (type.Substring(0, 3) == "SD2")
            {
                w_min = -9999;
                w_max = 30000;
            }
            else if (type.Substring(0, 3) == "SD1")
            {
                w_min = -1999;
                w_max = 9999;
            }
            else
            {
                // For other models the high minimum follows the current low, plus 10.
                w_min = (short)(w_scl + 10);
                w_max = 9999;
            }
            //チェック
            parent_form.vol_check(ref w_sch, w_min, w_max);
            txt_sch.Text = parent_form.text_change((short)w_sch, (short)cmb_dp.SelectedValue);
            //対になる設定値のチェック
            if (type.Substring(0, 3) == "SD2" || type.Substring(0, 3) == "SD1")
            {
                // Mirror of the low-side rule: a gap under 10 moves low to high minus 10, and if
                // that falls below the minimum, to high plus 10. SD1 high -1995, low -1999: low
                // becomes -2005, below -1999, so -1985.
                if (w_scl >= w_sch)
                {
                    if (10 > (w_scl - w_sch))
                    {
                        w_scl = w_sch - 10;
                    }
                }
                else
                {
                    if (10 > (w_sch - w_scl))
                    {
                        w_scl = w_sch - 10;
                    }
                }
                if (w_scl < w_min)
                {
                    w_scl = w_sch + 10;
                }
            }
            else
            {
                int w_s;
                // Other models only cap the span: high 7000 with low 1000 moves low to 2000.
                if ((w_s = ((int)(w_sch - w_scl))) > 5000)
                {
                    w_scl = w_sch - 5000;
                }
            }
            txt_scl.Text = parent_form.text_change((short)w_scl, (short)cmb_dp.SelectedValue);
            parent_form.Para_Rang_Label("");
        }
		/// <summary>
		/// 上限値設定 テキストフィールドにフォーカスが入った時のイベント
		/// </summary>
        private void txt_sch_Enter(object sender, EventArgs e)
        {
            // Hint's lower bound for other models is the parsed low plus 10, the same minimum
            // txt_sch_Leave applies.
            int w_min = parent_form.vol_change(txt_scl.Text, (short)cmb_dp.SelectedValue) + 10;
            if (type.Substring(0, 3) == "SD2")
            {
                parent_form.Para_Rang_Label("Sc_H (-9999 - 30000 Unit)");
            }
            else if (type.Substring(0, 3) == "SD1")
            {
                parent_form.Para_Rang_Label("Sc_H (-1999 - 9999 Unit)");
            }
            else
            {
                parent_form.Para_Rang_Label("Sc_H (" + w_min.ToString() + " - 9999 Unit)");
            }
        }
    }
}
