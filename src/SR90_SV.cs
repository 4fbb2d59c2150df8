using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// SV setting of SR90 and MR13. SV1 is register 768 (SR23_Default.cs w_fix clears the SV bank
	/// 768..777 with the SV No. at 384), kept inside the SV limits at 778/779 (read as the SV
	/// scale in SR23_DO2.cs Reading).
	/// </summary>
	public class SR90_SV : BaseSetForm
	{
		private short sv;
		private short[] sv_lim = new short[2];      // SV_L, SV_H
		private TextBox txt_sv;

		public SR90_SV( Priroza fm ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_SV_SET;
			this.Load += new EventHandler( SR90_SV_Load );
		}

		public override void Reading()
		{
			if( Read_data( 778, ref sv_lim[0], 1, true, false, false, 1 ) != 0 ) return;
			Read_data( 768, ref sv, 0, true, false, false, 1 );
		}

		public override void Writing()
		{
			Write_data( 768, sv, true, false, false, 1 );
		}

		private void SR90_SV_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			txt_sv = add_num( "SV", sv_lim[0], sv_lim[1], 99 );
			txt_sv.Text = parent_form.text_change( sv, 99 );
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			sv = (short)parent_form.vol_change( txt_sv.Text, 99 );
			ComExec( 1, true );
		}
	}
}
