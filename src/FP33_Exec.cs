using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Execution setting of FP30/SRP30: the six registers FP33_Default.w_exec (SRP30_Default's
	/// "操作モード") clears, 0x0805..0x080A, laid out as in FP23_Exec: the repeat count, then link
	/// words holding two pattern numbers each (odd slot in the high byte). The lists offer OFF and
	/// the patterns up to the count at 0x0818 (FP33_Default writes 9 there and fills 9 patterns;
	/// MR33_Controller reads it as the pattern count; make_fp33link_cmb goes to 9). Bit 0 of
	/// 0x0104 locks the dialog, as in FP23_Exec and FP33_REM.
	/// </summary>
	public class FP33_Exec : FP33_Form
	{
		private short[] dat = new short[6];         // repeat count, links 1_2 .. 9_10
		private short ptncnt;
		private bool exe_flg;
		private TextBox txt_rep;
		private ComboBox[] cmb_lnk = new ComboBox[10];

		public FP33_Exec( Priroza fm ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_EXEC_SET;
			this.Load += new EventHandler( FP33_Exec_Load );
		}

		public override void Reading()
		{
			short run = 0;

			if( Read_data( 0x0805, ref dat[0], 5, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 0x0818, ref ptncnt, 0, true, false, false, 1 ) != 0 ) return;
			if( Read_data( comadr[hcomid.ev_on_off], ref run, 0, true, false, false, 1 ) != 0 ) return;
			exe_flg = (run & bit0) != 0;
		}

		public override void Writing()
		{
			if( exe_flg ) return;
			for( int i = 0;i < dat.Length;i++ ) {
				if( Write_data( (short)(0x0805 + i), dat[i], true, false, false, 1 ) != 0 ) return;
			}
		}

		private void FP33_Exec_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			ptncnt = Math.Max( (short)0, Math.Min( ptncnt, (short)9 ) );
			txt_rep = add_num( "PLREP", 0, 9999, 0 );
			txt_rep.Text = parent_form.text_change( dat[0], 0 );
			txt_rep.Enabled = !exe_flg;
			for( int i = 0;i < cmb_lnk.Length;i++ ) {
				ComboBox cmb = cmb_lnk[i] = add_cmb( "LINK" + (i + 1) );

				parent_form.make_fp33link_cmb( ref cmb, ptncnt );
				cmb_set( cmb, (i % 2 == 0) ? (dat[i / 2 + 1] >> 8) & 0xFF : dat[i / 2 + 1] & 0xFF );
				cmb.Enabled = !exe_flg;
			}
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			dat[0] = (short)parent_form.vol_change( txt_rep.Text, 0 );
			for( int i = 0;i < cmb_lnk.Length;i += 2 ) {
				dat[i / 2 + 1] = (short)((cmb_get( cmb_lnk[i] ) << 8) | (cmb_get( cmb_lnk[i + 1] ) & 0xFF));
			}
			ComExec( 1, true );
		}
	}
}
