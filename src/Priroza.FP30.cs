using System;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// FP30 setting buttons, in the form of SR23_Button: the fp33_btn_info entries whose option
		/// bits are 0 or shared with the controller's, GROUP_SIZE wide, wrapping past x 1010, disabled
		/// under the access lock.
		/// </summary>
		public void FP30_Button( int x, int y )
		{
			int x0 = x, y0 = y;
			uint op_flg = m_machine_type[m_sel_index].m_op_flg;
			int i, j = 0;

			// Indexed by the table position: same order as fp33_btn_info
			msg_func[] botton_msg = { fp33_EV_Click, fp33_REM_Click, fp33_ANA_Click, fp33_ACT_Click,
									  fp33_CT_Click, fp33_RANGE_Click, fp33_EXEC_Click, fp33_SQPM_Click };

			for( i = 0;i < fp33_btn_info.Length;i++ ) {
				if( fp33_btn_info[i].op_inf == 0 || (fp33_btn_info[i].op_inf & op_flg) != 0 ) { j++; }
			}
			fp33_button = new Button[j];
			for( i = 0, j = 0;i < fp33_btn_info.Length;i++ ) {
				if( fp33_btn_info[i].op_inf == 0 || (fp33_btn_info[i].op_inf & op_flg) != 0 ) {
					fp33_button[j] = new Button();
					fp33_button[j].Location = new Point( x, y );
					fp33_button[j].Size = new Size( GROUP_SIZE, 23 );
					fp33_button[j].Text = fp33_btn_info[i].md_str;
					fp33_button[j].Font = new Font( "MS UI Gothic", int.Parse( Properties.Resources.BTN_FONT_SIZE ) );
					fp33_button[j].TextAlign = ContentAlignment.MiddleCenter;
					splitContainer2.Panel2.Controls.Add( fp33_button[j] );
					if( (m_acc_lock & 1) == 1 ) { fp33_button[j].Enabled = false; }
					fp33_button[j].Click += botton_msg[i].Invoke;
					x += 101;
					if( x > 1010 ) { x = x0; y = y0 + 28; }
					j++;
				}
			}
		}

		/// <summary>
		/// Event setting (FP33_Event: EV1..EV3, EV4 where the model has it)
		/// </summary>
		private void fp33_EV_Click( object sender, EventArgs e )
		{
			using( FP33_Event form = new FP33_Event( this ) ) { try { form.ShowDialog(); Para_Rang_Label( "" ); } catch { } }
		}
	}
}
