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
	/// The block is read in one transfer.
	/// </summary>
	public class FP93_Event : RegListForm
	{
		public FP93_Event( Priroza fm, int ev_inx, int md ) : base( fm, ev_title( ev_inx ) )
		{
			batch = 5;
			ev_rows( ev_inx, new[] { "Mode", "E_L", "E_d", "E_W", "E_dL (Sec)" }, c => fm.make_SR90ev_cmb( ref c ), -25000, 25000, c => fm.make_SR80evwait_cmb( ref c ), true );
		}
	}
}
