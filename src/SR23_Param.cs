using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Shared shape of the settings dialogs that are a list of single registers (SR23_Misc,
    /// SR23_Misc2, SR23_ACT, SR23_Zone, SR23_Servo, SD24_SqPm). Each row is one register, shown as
    /// a number or as a choice. Rows are added by the constructor, or by more_rows when they depend
    /// on a value read first. Reading reads each run of consecutive rows in one transfer (at most
    /// ten words); Writing writes every row in order and stops at the first failure. Bit 0 of 260
    /// (AT running, as SR23_DO2 and SR23_AnalogOut test it) makes the dialog read-only.
    /// </summary>
    public class SR23_Param : BaseSetForm
    {
        protected const int SC_L = int.MinValue;    // limit: PV scale low (276, else 1800)
        protected const int SC_H = int.MaxValue;    // limit: PV scale high (277, else 1801)

        private class row
        {
            public string cap;
            public short adr;
            public int min, max;
            public short dp;
            public Action<ComboBox> fill;           // null: a number
            public short val;
            public Control ctl;
        }

        private List<row> rows = new List<row>();
        private bool exe_flg;
        private short sc_l, sc_h;

        public SR23_Param(Priroza fm, string title)
            : base(fm)
        {
            this.Text = title;
            this.Load += SR23_Param_Load;
        }

        protected uint op_flg
        {
            get { return parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg; }
        }

        protected void num(string cap, int adr, int min = short.MinValue, int max = short.MaxValue, short dp = 0)
        {
            rows.Add(new row { cap = cap, adr = (short)adr, min = min, max = max, dp = dp });
        }

        /// <summary>
        /// A register the code names no meaning for: its address as caption, the raw word as value.
        /// </summary>
        protected void raw(int adr)
        {
            num("#" + adr, adr);
        }

        protected void sel(string cap, int adr, Action<ComboBox> fill)
        {
            rows.Add(new row { cap = cap, adr = (short)adr, fill = fill });
        }

        /// <summary>
        /// Adds the rows that depend on a value read first. Nonzero (a failed read) stops Reading.
        /// </summary>
        protected virtual uint more_rows()
        {
            return 0;
        }

        public override void Reading()
        {
            short[] buf = new short[10];

            if (more_rows() != 0) return;
            if (rows.Exists(r => r.min == SC_L || r.max == SC_H))
            {
                // PV scale as SR23_DO2 reads it: 276/277, and 1800/1801 where that read fails.
                if (Read_data(276, ref buf[0], 1, false) != 0 && Read_data(1800, ref buf[0], 1, true) != 0) return;
                sc_l = buf[0];
                sc_h = buf[1];
            }
            for (int i = 0, n; i < rows.Count; i += n)
            {
                for (n = 1; i + n < rows.Count && n < 10 && rows[i + n].adr == rows[i].adr + n; n++) ;
                if (Read_data(rows[i].adr, ref buf[0], n - 1, true) != 0) return;
                for (int j = 0; j < n; j++) rows[i + j].val = buf[j];
            }
            if (Read_data(260, ref buf[0], 0, true) != 0) return;
            exe_flg = (buf[0] & 1) != 0;
        }

        public override void Writing()
        {
            if (exe_flg) return;
            foreach (row r in rows)
            {
                if (Write_data(r.adr, r.val, true) != 0) return;
            }
        }

        private void SR23_Param_Load(object sender, EventArgs e)
        {
            ComExec(0, true);
            foreach (row r in rows)
            {
                if (r.fill != null)
                {
                    ComboBox cmb = add_cmb(r.cap);
                    r.fill(cmb);
                    cmb_set(cmb, r.val);
                    r.ctl = cmb;
                }
                else
                {
                    r.ctl = add_num(r.cap, r.min == SC_L ? sc_l : r.min, r.max == SC_H ? sc_h : r.max, r.dp);
                    r.ctl.Text = parent_form.text_change(r.val, r.dp);
                }
                r.ctl.Enabled = !exe_flg;
            }
            add_ok_cancel(btn_ok_Click);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            foreach (row r in rows)
            {
                r.val = r.fill != null ? cmb_get((ComboBox)r.ctl) : (short)parent_form.vol_change(r.ctl.Text, r.dp);
            }
            ComExec(1, true);
        }
    }
}
