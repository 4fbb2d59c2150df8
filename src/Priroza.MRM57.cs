using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class Priroza : Form
    {
        /// <summary>
        /// MRM57 button row, in the form of SR23_Button (built by button_row, Priroza.MR33.cs). It
        /// opens the MRM57 dialogs the code holds: MRM57_Controller and the cascade and
        /// switch-over dialogs of mrm57_CASCADE_Click and mrm57_SWOVER_Click (Priroza.MRM57_SRM10_MR13.cs).
        /// </summary>
        public void MRM57_Button(int x, int y)
        {
            // Indexed by the table position: same order as mrm57_btn_info.
            msg_func[] botton_msg = new msg_func[] { new msg_func(mrm57_CONTROLLER_Click), new msg_func(mrm57_CASCADE_Click), new msg_func(mrm57_SWOVER_Click) };

            mrm57_button = button_row(mrm57_btn_info, botton_msg, x, y);
        }

        private void mrm57_CONTROLLER_Click(object sender, EventArgs e) { show_dlg(new MRM57_Controller(this)); }
    }
}
