namespace priroza
{
	/// <summary>
	/// Event setting of MR13 EV1..EV3 (n 0..2). MR13 has no event registers of its own in the code;
	/// this follows its sibling MR33, whose MR33_PROG.cs reads the event modes at 1280/1288/1296 as
	/// the low byte of the word, and the block layout SR23_Default.cs w_ev and FP33_Event.cs give
	/// for every family (the high byte of the mode word kept as read). Modes from make_mr13ev_cmb,
	/// delay counts from SR80's list, the level inside the scale limits of MR13's range dialog
	/// (SR80_Range: -1999 - 9999). The block is read in one transfer.
	/// </summary>
	public class MR13_Event : RegListForm
	{
		public MR13_Event( Priroza fm, int n ) : base( fm, ev_title( n ) )
		{
			batch = 5;
			ev_rows( n, new[] { "Mode", "Level", "Differential", "Delay count", "Delay (Sec)" }, c => fm.make_mr13ev_cmb( ref c ), -1999, 9999, c => fm.make_SR80evwait_cmb( ref c ), true );
		}
	}
}
