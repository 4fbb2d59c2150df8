using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// CT (heater break) setting of SR90, SR80, SR23 and FP23. SR90 has no CT registers of its own
	/// in the code, so this follows SR23 (SR23_Default.cs w_ct clears the CT group 1424..1426 and
	/// 1431 for CT models): the break levels Hb1/Hb2 (the "Hb" event of make_SR90ev_cmb) at
	/// 1424/1425, in tenths.
	/// </summary>
	public class SR90_CT : BaseSetForm
	{
		private short[] hb = new short[2];
		private TextBox[] txt_hb = new TextBox[2];

		public SR90_CT( Priroza fm ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_CT_SET;
			this.Load += new EventHandler( SR90_CT_Load );
		}

		public override void Reading()
		{
			Read_data( 1424, ref hb[0], 1, true, false, false, 1 );
		}

		public override void Writing()
		{
			for( int i = 0; i < hb.Length; i++ ) {
				if( Write_data( (short)(1424 + i), hb[i], true, false, false, 1 ) != 0 ) return;
			}
		}

		private void SR90_CT_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			for( int i = 0; i < hb.Length; i++ ) {
				txt_hb[i] = add_num( "Hb" + (i + 1), 0, 9999, 1 );
				txt_hb[i].Text = parent_form.text_change( hb[i], 1 );
			}
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			for( int i = 0; i < hb.Length; i++ ) {
				hb[i] = (short)parent_form.vol_change( txt_hb[i].Text, 1 );
			}
			ComExec( 1, true );
		}
	}
}
