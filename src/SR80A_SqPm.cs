using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Square-root setting of SR80A. SR80A has no such registers of its own in the code, so this
	/// follows SR23 (SR23_Default.cs w_sqr resets the group 1824..1848 and writes its last three
	/// registers as 0, 10, 0): the square-root mode at 1846 (OFF/ON) and its low cut at 1847, with
	/// the 0.0 - 5.0 % limits of FP33_REM.cs's square-root cut.
	/// </summary>
	public class SR80A_SqPm : BaseSetForm
	{
		private short[] sq = new short[2];          // mode, low cut
		private ComboBox cmb_sq;
		private TextBox txt_lc;

		public SR80A_SqPm( Priroza fm ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_SQPM_SET;
			this.Load += new EventHandler( SR80A_SqPm_Load );
		}

		public override void Reading()
		{
			Read_data( 1846, ref sq[0], 1, true, false, false, 1 );
		}

		public override void Writing()
		{
			if( Write_data( 1846, sq[0], true, false, false, 1 ) != 0 ) return;
			Write_data( 1847, sq[1], true, false, false, 1 );
		}

		private void SR80A_SqPm_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			cmb_sq = add_cmb( "SQ" );
			parent_form.make_stop_cmb( ref cmb_sq );        // 0 OFF, 1 ON
			cmb_set( cmb_sq, sq[0] );
			txt_lc = add_num( "SQ_LC (%)", 0, 50, 1 );
			txt_lc.Text = parent_form.text_change( sq[1], 1 );
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			sq[0] = cmb_get( cmb_sq );
			sq[1] = (short)parent_form.vol_change( txt_lc.Text, 1 );
			ComExec( 1, true );
		}
	}
}
