using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// MISC setting of SR90 and SR80: the SV limits SV_L/SV_H at 778/779 (SR23_DO2.cs reads them as
	/// the SV scale; SR23_Default.cs w_misc resets them to the PV scale), kept inside the PV scale
	/// at 1800/1801 (the range block SD16A_Range.cs reads for SR9).
	/// </summary>
	public class FP93_Misc : BaseSetForm
	{
		private short[] sv_lim = new short[2];      // SV_L, SV_H
		private short[] sc = new short[2];          // Sc_L, Sc_H
		private TextBox[] txt = new TextBox[2];

		public FP93_Misc( Priroza fm ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_MISC_SET;
			this.Load += new EventHandler( FP93_Misc_Load );
		}

		public override void Reading()
		{
			if( Read_data( 1800, ref sc[0], 1, true, false, false, 1 ) != 0 ) return;
			Read_data( 778, ref sv_lim[0], 1, true, false, false, 1 );
		}

		public override void Writing()
		{
			if( Write_data( 778, sv_lim[0], true, false, false, 1 ) != 0 ) return;
			Write_data( 779, sv_lim[1], true, false, false, 1 );
		}

		private void FP93_Misc_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			for( int i = 0; i < sv_lim.Length; i++ ) {
				txt[i] = add_num( i == 0 ? "SV_L" : "SV_H", Math.Min( sc[0], sc[1] ), Math.Max( sc[0], sc[1] ), 99 );
				txt[i].Text = parent_form.text_change( sv_lim[i], 99 );
			}
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			for( int i = 0; i < sv_lim.Length; i++ ) {
				sv_lim[i] = (short)parent_form.vol_change( txt[i].Text, 99 );
			}
			ComExec( 1, true );
		}
	}
}
