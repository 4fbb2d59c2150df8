using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// PID settings: ten sets of eight words from 1024 (8 apart) and, with a second output (option
    /// bit 0), a second bank from 1120 (SR23_Default.w_pid). Words 0..2 are P, I and D (P 0 is the
    /// ON/OFF action, SRM10_OutPut), words 5 and 6 the output limits (SRM10_OutPut reads them as a
    /// pair at 0x405 + 8 * n); the code names no others, so they show raw by their place in the set.
    /// One set is shown at a time; OK writes the words that changed in any set.
    /// </summary>
    public class SR23_PID : BaseSetForm
    {
        private const int PID_MAX = 10;
        private static readonly string[] cap = { "P", "I", "D", "[3]", "[4]", "OUT_L", "OUT_H", "[7]" };
        private static readonly short[] dp = { 1, 0, 0, 0, 0, 1, 1, 0 };
        private static readonly int[] min = { 0, 0, 0, short.MinValue, short.MinValue, 0, 0, short.MinValue };
        private static readonly int[] max = { 9999, 9999, 9999, short.MaxValue, short.MaxValue, 1000, 1000, short.MaxValue };

        private int banks;
        private short[, ,] val;             // [bank, set, word]
        private short[, ,] org;             // as read
        private bool exe_flg;
        private int cur;
        private ComboBox cmb_no;
        private TextBox[,] txt;

        public SR23_PID(Priroza fm)
            : base(fm)
        {
            banks = (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) != 0 ? 2 : 1;
            val = new short[banks, PID_MAX, 8];
            this.Text = Properties.Resources.MSG_PID_SET;
            this.Load += SR23_PID_Load;
        }

        public override void Reading()
        {
            short[] buf = new short[8];

            for (int b = 0; b < banks; b++)
            {
                for (int n = 0; n < PID_MAX; n++)
                {
                    if (Read_data((short)(1024 + 96 * b + 8 * n), ref buf[0], 7, true) != 0) return;
                    for (int w = 0; w < 8; w++) val[b, n, w] = buf[w];
                }
            }
            if (Read_data(260, ref buf[0], 0, true) != 0) return;
            exe_flg = (buf[0] & 1) != 0;
        }

        public override void Writing()
        {
            if (exe_flg) return;
            for (int b = 0; b < banks; b++)
            {
                for (int n = 0; n < PID_MAX; n++)
                {
                    for (int w = 0; w < 8; w++)
                    {
                        if (val[b, n, w] == org[b, n, w]) continue;
                        if (Write_data((short)(1024 + 96 * b + 8 * n + w), val[b, n, w], true) != 0) return;
                    }
                }
            }
        }

        private void SR23_PID_Load(object sender, EventArgs e)
        {
            struct_cmbbox[] no_tbl = new struct_cmbbox[PID_MAX];

            ComExec(0, true);
            org = (short[, ,])val.Clone();
            for (int n = 0; n < PID_MAX; n++) no_tbl[n] = new struct_cmbbox(n, (n + 1).ToString());
            cmb_no = add_cmb(Properties.Resources.MSG_PID_NO);
            parent_form.make_cmb(ref cmb_no, no_tbl);
            txt = new TextBox[banks, 8];
            for (int b = 0; b < banks; b++)
            {
                for (int w = 0; w < 8; w++)
                {
                    txt[b, w] = add_num(cap[w] + (b == 0 ? "" : " (OUT2)"), min[w], max[w], dp[w]);
                    txt[b, w].Enabled = !exe_flg;
                }
            }
            show(0);
            cmb_no.SelectedIndexChanged += delegate { keep(); show(cmb_no.SelectedIndex); };
            add_ok_cancel(btn_ok_Click);
        }

        private void show(int n)
        {
            cur = n;
            for (int b = 0; b < banks; b++)
            {
                for (int w = 0; w < 8; w++) txt[b, w].Text = parent_form.text_change(val[b, n, w], dp[w]);
            }
        }

        private void keep()
        {
            for (int b = 0; b < banks; b++)
            {
                for (int w = 0; w < 8; w++) val[b, cur, w] = (short)parent_form.vol_change(txt[b, w].Text, dp[w]);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            keep();
            ComExec(1, true);
        }
    }
}
