using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Event setting of SR90 EV1/EV2 (ev_inx 0, 1). Event ev_inx+1 is the eight-register block at
	/// 1280 + 8 ev_inx, laid out as SR23_Default.cs w_ev writes it and FP33_Event.cs reads it: the
	/// mode in the low byte of the first register (SR23 keeps its sub-address in the high byte,
	/// kept here as read), the level (SR23 resets it to +/-25000, taken as its span), the
	/// hysteresis d (FP33_Event's 1 - 9999 Unit), the wait count and the delay time (FP33_Event's
	/// OFF, 1 - 9999 Sec). The modes are make_SR90ev_cmb's, the wait counts make_SR80evwait_cmb's.
	/// md: the event list; every caller passes 1, the SR90 list, the only one the code has.
	/// </summary>
	public class FP93_Event : BaseSetForm
	{
		private static readonly string[] cap = { "Mode", "E_L", "E_d", "E_W", "E_dL (Sec)" };

		private short adr;                          // first register of the event
		private short[] ev = new short[5];          // mode word, level, d, wait, delay
		private ComboBox cmb_md;
		private ComboBox cmb_wt;
		private TextBox[] txt = new TextBox[3];     // level, d, delay

		public FP93_Event( Priroza fm, int ev_inx, int md ) : base( fm )
		{
			adr = (short)(1280 + 8 * ev_inx);
			this.Text = ev_inx == 0 ? Properties.Resources.MSG_EV1_SET : Properties.Resources.MSG_EV2_SET;
			this.Load += new EventHandler( FP93_Event_Load );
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

		private void FP93_Event_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			cmb_md = add_cmb( cap[0] );
			parent_form.make_SR90ev_cmb( ref cmb_md );
			cmb_set( cmb_md, ev[0] & 0xff );
			txt[0] = add_num( cap[1], -25000, 25000, 99 );
			txt[1] = add_num( cap[2], 1, 9999, 99 );
			cmb_wt = add_cmb( cap[3] );
			parent_form.make_SR80evwait_cmb( ref cmb_wt );
			cmb_set( cmb_wt, ev[3] );
			txt[2] = add_num( cap[4], 0, 9999, 0 );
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
