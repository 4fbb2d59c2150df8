using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// SRS10A fixed-value (FIX) setting: SV No. at 384 and SV1..SV3 at 768..770, kept inside the SV
	/// limits 778/779. SRS10A has no SV registers of its own in the code, so this follows SR23
	/// (SR23_Default.cs w_fix: SV No. 384 and the SV bank from 768) with the three SVs of MR33
	/// (MR33_PROG.cs and MR33_Controller.cs), which write the SV No. before the SVs.
	/// </summary>
	public class SRS10A_SV : BaseSetForm
	{
		private short svno;
		private short[] sv = new short[3];          // SV1..SV3
		private short[] sv_lim = new short[2];      // SV_L, SV_H
		private ComboBox cmb_svno;
		private TextBox[] txt_sv = new TextBox[3];

		public SRS10A_SV( Priroza fm ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_SV_SET;
			this.Load += new EventHandler( SRS10A_SV_Load );
		}

		public override void Reading()
		{
			if( Read_data( 778, ref sv_lim[0], 1, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 384, ref svno, 0, true, false, false, 1 ) != 0 ) return;
			Read_data( 768, ref sv[0], 2, true, false, false, 1 );
		}

		public override void Writing()
		{
			if( Write_data( 384, svno, true, false, false, 1 ) != 0 ) return;
			for( int i = 0; i < sv.Length; i++ ) {
				if( Write_data( (short)(768 + i), sv[i], true, false, false, 1 ) != 0 ) return;
			}
		}

		private void SRS10A_SV_Load( object sender, EventArgs e )
		{
			struct_cmbbox[] tbl = new struct_cmbbox[sv.Length];

			ComExec( 0, true );
			cmb_svno = add_cmb( Properties.Resources.MSG_SV_NO );
			for( int i = 0; i < sv.Length; i++ ) {
				tbl[i] = new struct_cmbbox( i + 1, Properties.Resources.MSG_SV + (i + 1) );
			}
			parent_form.make_cmb( ref cmb_svno, tbl );
			cmb_set( cmb_svno, svno );
			for( int i = 0; i < sv.Length; i++ ) {
				txt_sv[i] = add_num( "SV" + (i + 1), sv_lim[0], sv_lim[1], 99 );
				txt_sv[i].Text = parent_form.text_change( sv[i], 99 );
			}
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			svno = cmb_get( cmb_svno );
			for( int i = 0; i < sv.Length; i++ ) {
				sv[i] = (short)parent_form.vol_change( txt_sv[i].Text, 99 );
			}
			ComExec( 1, true );
		}
	}
}
