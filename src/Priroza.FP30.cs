using System;
using System.Windows.Forms;

namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// FP30 setting buttons, in the form of SR23_Button (built by button_row, Priroza.MR33.cs):
		/// the fp33_btn_info entries whose option bits are 0 or shared with the controller's.
		/// </summary>
		public void FP30_Button( int x, int y )
		{
			// Indexed by the table position: same order as fp33_btn_info
			msg_func[] botton_msg = { fp33_EV_Click, fp33_REM_Click, fp33_ANA_Click, fp33_ACT_Click,
									  fp33_CT_Click, fp33_RANGE_Click, fp33_EXEC_Click, fp33_SQPM_Click };

			fp33_button = button_row( fp33_btn_info, botton_msg, x, y );
		}

		/// <summary>
		/// Event setting (FP33_Event: EV1..EV3, EV4 where the model has it)
		/// </summary>
		private void fp33_EV_Click( object sender, EventArgs e ) { show_dlg( new FP33_Event( this ) ); }
	}
}
