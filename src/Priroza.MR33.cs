using System;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    public partial class Priroza : Form
    {
        /// <summary>
        /// MR33 button row, in the form of SR23_Button. It opens the MR33 dialogs the code holds:
        /// MR33_Controller, MR33_Latch, MR33_Misc, MR33_REM, MR33_PROG, MR33_DI and MR33_AnalogOut.
        /// </summary>
        public void MR33_Button(int x, int y)
        {
            // Indexed by the table position: same order as mr33_btn_info.
            msg_func[] botton_msg = new msg_func[] { new msg_func(mr33_CONTROLLER_Click), new msg_func(mr33_LCH_Click), new msg_func(mr33_MISC_Click),
                                                     new msg_func(mr33_REM_Click), new msg_func(mr33_PROG_Click), new msg_func(mr33_DI_Click),
                                                     new msg_func(mr33_ANA_Click)
                                                   };

            mr33_button = button_row(mr33_btn_info, botton_msg, x, y);
        }

        private void mr33_CONTROLLER_Click(object sender, EventArgs e) { show_dlg(new MR33_Controller(this)); }

        private void mr33_LCH_Click(object sender, EventArgs e) { show_dlg(new MR33_Latch(this)); }

        private void mr33_MISC_Click(object sender, EventArgs e) { show_dlg(new MR33_Misc(this)); }

        private void mr33_REM_Click(object sender, EventArgs e) { show_dlg(new MR33_REM(this)); }

        private void mr33_PROG_Click(object sender, EventArgs e) { show_dlg(new MR33_PROG(this)); }

        private void mr33_DI_Click(object sender, EventArgs e) { show_dlg(new MR33_DI(this)); }

        private void mr33_ANA_Click(object sender, EventArgs e) { show_dlg(new MR33_AnalogOut(this)); }

        /// <summary>
        /// The buttons of one row (MR33_Button, MRM57_Button, FP93_Button, FP30_Button), as SR23_Button places them: one for
        /// each entry whose op_inf is 0 or shares a bit with the selected controller's options,
        /// with the handler at the entry's position, BUTTON_WIDTH wide, 101 apart, wrapping past x
        /// 1010, disabled under the access lock (bit 0 of m_acc_lock).
        /// </summary>
        private Button[] button_row(sd16a_btn_tbl[] info, msg_func[] botton_msg, int x, int y)
        {
            int x0 = x; int y0 = y;

            UInt32 op_flg = m_machine_type[m_sel_index].m_op_flg;

            short i; short j = 0;

            for (i = 0; i < info.Length; i++)
            {
                if (info[i].op_inf == 0 || (info[i].op_inf & op_flg) != 0) { j++; }
            }

            Button[] button = new Button[j];

            for (i = 0, j = 0; i < info.Length; i++)
            {
                if (info[i].op_inf == 0 || (info[i].op_inf & op_flg) != 0)
                {
                    button[j] = new Button();

                    button[j].Location = new Point(x, y);

                    button[j].Size = new Size(BUTTON_WIDTH, 23);

                    button[j].Text = info[i].md_str;

                    button[j].Font = new Font("MS UI Gothic", int.Parse(Properties.Resources.BTN_FONT_SIZE));

                    button[j].TextAlign = ContentAlignment.MiddleCenter;

                    splitContainer2.Panel2.Controls.Add(button[j]);

                    if ((m_acc_lock & 1) == 1) { button[j].Enabled = false; }

                    button[j].Click += botton_msg[i].Invoke;

                    x += 101;

                    if (x > 1010) { x = x0; y = y0 + 28; }

                    j++;
                }
            }
            return button;
        }

        /// <summary>
        /// Shows a dialog of the row, then clears the range line, as the handlers of SR23_Button do.
        /// </summary>
        private void show_dlg(Form form)
        {
            using (form) { try { form.ShowDialog(); Para_Rang_Label(""); } catch { } }
        }
    }
}
