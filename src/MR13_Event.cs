using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Event setting of MR13 EV1..EV3 (n 0..2). MR13 has no event registers of its own in the code;
	/// this follows its sibling MR33, whose MR33_PROG.cs reads the event modes at 1280/1288/1296 as
	/// the low byte of the word, and the block layout SR23_Default.cs w_ev and FP33_Event.cs give
	/// for every family: at 1280 + 8n the mode word (high byte kept as read), level, differential,
	/// delay count and delay time. Modes from make_mr13ev_cmb, delay counts from SR80's list, the
	/// level inside the scale limits of MR13's range dialog (SR80_Range: -1999 - 9999).
	/// </summary>
	public class MR13_Event : BaseSetForm
	{
		private short adr;                          // first register of the event
		private short[] ev = new short[5];          // mode word, level, differential, count, delay
		private ComboBox cmb_md;
		private ComboBox cmb_wt;
		private TextBox[] txt = new TextBox[3];     // level, differential, delay

		public MR13_Event( Priroza fm, int n ) : base( fm )
		{
			adr = (short)(1280 + 8 * n);
			this.Text = n == 0 ? Properties.Resources.MSG_EV1_SET : n == 1 ? Properties.Resources.MSG_EV2_SET : Properties.Resources.MSG_EV3_SET;
			this.Load += new EventHandler( MR13_Event_Load );
		}

		public override void Reading()
		{
			Read_data( adr, ref ev[0], 4, true, false, false, 1 );
		}

		public override void Writing()
		{
			for( int i = 0; i < ev.Length; i++ ) {
				if( Write_data( (short)(adr + i), ev[i], true, false, false, 1 ) != 0 ) return;
			}
		}

		private void MR13_Event_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			cmb_md = add_cmb( "Mode" );
			parent_form.make_mr13ev_cmb( ref cmb_md );
			cmb_set( cmb_md, ev[0] & 0xff );
			txt[0] = add_num( "Level", -1999, 9999, 99 );
			txt[1] = add_num( "Differential", 1, 9999, 99 );
			cmb_wt = add_cmb( "Delay count" );
			parent_form.make_SR80evwait_cmb( ref cmb_wt );
			cmb_set( cmb_wt, ev[3] );
			txt[2] = add_num( "Delay (Sec)", 0, 9999 );
			txt[0].Text = parent_form.text_change( ev[1], 99 );
			txt[1].Text = parent_form.text_change( ev[2], 99 );
			txt[2].Text = parent_form.text_change( ev[4], 0 );
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			ev[0] = (short)((ev[0] & 0xff00) | cmb_get( cmb_md ));
			ev[1] = (short)parent_form.vol_change( txt[0].Text, 99 );
			ev[2] = (short)parent_form.vol_change( txt[1].Text, 99 );
			ev[3] = cmb_get( cmb_wt );
			ev[4] = (short)parent_form.vol_change( txt[2].Text, 0 );
			ComExec( 1, true );
		}
	}
}
