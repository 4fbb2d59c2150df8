/*
 * Shows EV1 to EV8 as check boxes over the one word at 1278, with each box standing for one of
 * bits 0 to 7. On load, ComExec(0, true) runs before the boxes take their state from ev_bit. OK
 * rebuilds the word from the boxes and calls ComExec(1, true).
 */
using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// MDM57 EV 直接出力: EV1～EV8 を 1 語のビット 0～7 で ON/OFF する。MDM57 のコードに
	/// レジスタは無いので、同じ番地を読んで書くイベント指令語 1278 (SR90 の STBY_EV、
	/// SRS10A の RESET_EV) に倣う。ビット 8 以上は読んだまま書き戻す。
	/// </summary>
	public class MDM57_EVDirect : BaseSetForm
	{
		private const short EV_ADR = 1278;
		private short ev_bit;
		private CheckBox[] chk = new CheckBox[8];

		public MDM57_EVDirect( Priroza fm ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_EVDIRECT;
			this.Load += delegate {
				ComExec( 0, true );
				for( int i = 0;i < chk.Length;i++ ) {
					chk[i] = add_row( "EV" + (i + 1), new CheckBox() );
					chk[i].Checked = (ev_bit & (1 << i)) != 0;
				}
				add_ok_cancel( btn_ok_Click );
			};
		}

		public override void Reading()
		{
			Read_data( EV_ADR, ref ev_bit, 0, true, false, false, 1 );
		}

		public override void Writing()
		{
			Write_data( EV_ADR, ev_bit, true, false, false, 1 );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			// Example: if 0x0305 was read and EV2 and EV3 are ticked, this keeps 0x0300 and the
			// loop adds 0x0006, giving 0x0306.
			int bit = ev_bit & ~0xff;

			for( int i = 0;i < chk.Length;i++ ) {
				if( chk[i].Checked ) bit |= 1 << i;
			}
			ev_bit = (short)bit;
			ComExec( 1, true );
		}
	}
}
