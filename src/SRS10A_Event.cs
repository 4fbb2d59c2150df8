using System;

namespace priroza
{
	/// <summary>
	/// SRS10A EV1..EV3 setting (n 0..2). SRS10A has no event registers of its own in the code, so
	/// this follows SR23 (SR23_Default.cs w_ev, SR23_DO2.cs Reading): EV n is the block at
	/// 1280 + 8n with mode (make_SRS10Aevdo_cmb), level, differential, delay count and delay time
	/// in its first five words (FP33_Event.cs names the same order).
	/// </summary>
	public class SRS10A_Event : RegListForm
	{
		public SRS10A_Event( Priroza fm, int n )
			: base( fm, ev_title( n ) )
		{
			string ev = "EV" + (n + 1);

			ev_rows( n, new[] { ev + " Mode", ev + " Level", "Differential", "Delay count", "Delay" }, c => fm.make_SRS10Aevdo_cmb( ref c ), -1999, 9999, c => fm.make_SRM10evwait_cmb( ref c ) );
		}
	}
}
