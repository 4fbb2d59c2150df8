using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Output settings: auto/manual and the manual output values, as the sibling SRM10_OutPut does
    /// it on the command block this family shares (AT and STBY write 0x184 and 0x186 and read bits
    /// 0 and 2 of 260, Priroza.FP33_SR23_SD24.cs): mode at 389 (0x185), manual outputs 1 and 2 at 386 and 387
    /// (0x182/0x183, 0.1 %), present outputs read at 258 (0x102), manual shown by bit 1 of 260.
    /// Output 2 with option bit 0; read-only while AT or STBY is on.
    /// </summary>
    public class SR23_OutPut : BaseSetForm
    {
        private short out_mode;
        private short[] out_vol = new short[2];
        private bool exe_flg;
        private bool out2;
        private ComboBox cmb_mode;
        private TextBox[] txt_out = new TextBox[2];

        public SR23_OutPut(Priroza fm)
            : base(fm)
        {
            out2 = (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) != 0;
            this.Text = Properties.Resources.MSG_OUT_SET;
            this.Load += SR23_OutPut_Load;
        }

        public override void Reading()
        {
            short dt = 0;

            if (Read_data(260, ref dt, 0, true) != 0) return;
            exe_flg = (dt & 5) != 0;
            out_mode = (short)((dt & 2) != 0 ? 1 : 0);
            Read_data(258, ref out_vol[0], 1, true);
        }

        public override void Writing()
        {
            if (exe_flg) return;
            if (Write_data(389, out_mode, true) != 0) return;
            if (out_mode != 1) return;
            if (Write_data(386, out_vol[0], true) != 0) return;
            if (out2) Write_data(387, out_vol[1], true);
        }

        private void SR23_OutPut_Load(object sender, EventArgs e)
        {
            ComExec(0, true);
            cmb_mode = add_cmb("MODE");
            parent_form.make_cmb(ref cmb_mode, new struct_cmbbox[] { new struct_cmbbox(0, "AUTO"), new struct_cmbbox(1, "MAN") });
            cmb_set(cmb_mode, out_mode);
            for (int i = 0; i < (out2 ? 2 : 1); i++)
            {
                txt_out[i] = add_num("OutPut" + (i + 1), 0, 1000, 1);
                txt_out[i].Text = parent_form.text_change(out_vol[i], 1);
            }
            cmb_mode.SelectedIndexChanged += delegate { mask(); };
            mask();
            add_ok_cancel(btn_ok_Click);
        }

        private void mask()
        {
            cmb_mode.Enabled = !exe_flg;
            foreach (TextBox txt in txt_out)
            {
                if (txt != null) txt.Enabled = !exe_flg && cmb_get(cmb_mode) == 1;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            out_mode = cmb_get(cmb_mode);
            for (int i = 0; i < 2; i++)
            {
                if (txt_out[i] != null) out_vol[i] = (short)parent_form.vol_change(txt_out[i].Text, 1);
            }
            ComExec(1, true);
        }
    }
}
