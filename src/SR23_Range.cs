using System;
using System.Data;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Input range settings: unit, range code, cold junction, decimal point and scale low/high at
    /// 1796..1801, the block SD16A_Range and MRH57_SwOver read (SR23_DO2 falls back to 1800/1801 for
    /// the PV scale, SR23_Default.w_range writes 1798). Written as SD16A_Range does: the range, a
    /// 200 ms pause, the unit, and on the scaled ranges (71 and up) the decimal point and scale;
    /// the display settings are saved on the way. r_tbl[unit] holds the range list and
    /// mnmx[row, 0] its decimal point and the scale offered for a scaled row.
    /// </summary>
    public class SR23_Range : BaseSetForm
    {
        private range_set_tbl[] range_tbl;
        private m_infomation w_infomation;
        private short unit, range, cj, dp, scl, sch;
        private bool version;
        private bool exe_flg;
        private ComboBox cmb_unit, cmb_range, cmb_dp;
        private TextBox txt_scl, txt_sch, txt_cj;

        public SR23_Range(Priroza fm, range_set_tbl[] r_tbl)
            : base(fm)
        {
            range_tbl = r_tbl;
            this.Text = Properties.Resources.MSG_RANGE_SET;
            this.Load += SR23_Range_Load;
        }

        public override void Reading()
        {
            short[] buf = new short[6];

            if (Read_data(1796, ref buf[0], 5, true) != 0) return;
            unit = buf[0];
            range = buf[1];
            cj = buf[2];
            dp = buf[3];
            scl = buf[4];
            sch = buf[5];
            // The version test of SR23_Default.w_rmp; it lets rows 47 and 48 into the range list
            // (make_23rang_cmb).
            if (Read_data(68, ref buf[0], 0, true) != 0) return;
            version = (buf[0] & 0xff) == 50;
            if (Read_data(260, ref buf[0], 0, true) != 0) return;
            exe_flg = (buf[0] & 1) != 0;
        }

        public override void Writing()
        {
            if (exe_flg) return;
            if (Write_data(1797, range, true) != 0) return;
            System.Threading.Thread.Sleep(200);
            w_infomation.m_disp_rang = range >= 71;
            save();
            if (Write_data(1796, unit, true) != 0) return;
            if (range < 71) w_infomation.m_disp_unit = (short)(unit + 1);
            w_infomation.m_disp_dp = dp;
            save();
            if (Write_data(1798, cj, true) != 0) return;
            if (range >= 71)
            {
                if (Write_data(1799, dp, true) != 0) return;
                if (Write_data(1800, scl, true) != 0) return;
                Write_data(1801, sch, true);
            }
        }

        private void save()
        {
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
            parent_form.IniTypeWrite();
        }

        private void SR23_Range_Load(object sender, EventArgs e)
        {
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            ComExec(0, true);
            // As SD16A_Range: a unit other than C and F is taken as C.
            if (unit != 1) unit = 0;
            cmb_unit = add_cmb("Unit");
            parent_form.make_cmb(ref cmb_unit, new struct_cmbbox[] { new struct_cmbbox(0, "C"), new struct_cmbbox(1, "F") });
            cmb_set(cmb_unit, unit);
            cmb_range = add_cmb("Range");
            fill_range();
            cmb_dp = add_cmb("DP");
            parent_form.make_cmb_dp(ref cmb_dp, 3);
            cmb_set(cmb_dp, dp);
            txt_scl = add_row("Sc_L", new TextBox());
            txt_sch = add_row("Sc_H", new TextBox());
            show_sc();
            txt_cj = add_num("CJ", 0, 1);
            txt_cj.Text = cj.ToString();
            mask();
            cmb_unit.SelectionChangeCommitted += delegate { unit = cmb_get(cmb_unit); fill_range(); range_change(); };
            cmb_range.SelectionChangeCommitted += delegate { range_change(); };
            cmb_dp.SelectionChangeCommitted += delegate { dp = cmb_get(cmb_dp); show_sc(); };
            add_ok_cancel(btn_ok_Click);
        }

        /// <summary>
        /// The unit's range list; the range read is added when the list lacks it.
        /// </summary>
        private void fill_range()
        {
            parent_form.make_23rang_cmb(ref cmb_range, range_tbl[unit].cmb, version);
            DataTable dt = (DataTable)cmb_range.DataSource;
            if (dt.Select("ID = " + range).Length == 0) dt.Rows.Add(range, range.ToString());
            cmb_range.SelectedValue = range;
        }

        private void range_change()
        {
            range = cmb_get(cmb_range);
            for (int i = 0; i < range_tbl[unit].cmb.Length; i++)
            {
                if (range_tbl[unit].cmb[i].winx != range) continue;
                range_mnmx mm = range_tbl[unit].mnmx[i, 0];
                dp = mm.dp;
                if (range >= 71)
                {
                    scl = mm.min;
                    sch = (short)mm.max;
                }
            }
            cmb_set(cmb_dp, dp);
            show_sc();
            mask();
        }

        private void show_sc()
        {
            txt_scl.Text = parent_form.text_change(scl, dp);
            txt_sch.Text = parent_form.text_change(sch, dp);
        }

        /// <summary>
        /// The unit counts below 71, the decimal point and scale from 71 up.
        /// </summary>
        private void mask()
        {
            bool lin = range >= 71;

            cmb_unit.Enabled = !exe_flg && !lin;
            cmb_range.Enabled = !exe_flg;
            cmb_dp.Enabled = !exe_flg && lin;
            txt_scl.Enabled = !exe_flg && lin;
            txt_sch.Enabled = !exe_flg && lin;
            txt_cj.Enabled = !exe_flg;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            unit = cmb_get(cmb_unit);
            range = cmb_get(cmb_range);
            dp = cmb_get(cmb_dp);
            scl = (short)parent_form.vol_change(txt_scl.Text, dp);
            sch = (short)parent_form.vol_change(txt_sch.Text, dp);
            cj = (short)parent_form.vol_change(txt_cj.Text, 0);
            ComExec(1, true);
        }
    }
}
