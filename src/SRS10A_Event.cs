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
			: base( fm, n == 0 ? Properties.Resources.MSG_EV1_SET : n == 1 ? Properties.Resources.MSG_EV2_SET : Properties.Resources.MSG_EV3_SET )
		{
			int adr = 1280 + 8 * n;
			string ev = "EV" + (n + 1);

			cmb( adr, ev + " Mode", c => parent_form.make_SRS10Aevdo_cmb( ref c ) );
			num( adr + 1, ev + " Level", -1999, 9999, 99 );
			num( adr + 2, "Differential", 1, 9999, 99 );
			cmb( adr + 3, "Delay count", c => parent_form.make_SRM10evwait_cmb( ref c ) );
			num( adr + 4, "Delay", 0, 9999 );
		}
	}
}
