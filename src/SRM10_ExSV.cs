namespace priroza
{
	/// <summary>
	/// SRM10 external (remote) SV setting. SRM10 has no such registers of its own in the code, so
	/// this follows the remote SV group of FP33_REM.cs (SR23_Default.cs w_rem) beyond what SRM10_REM
	/// (MR33_REM: 788..791, 793, 794) holds: tracking 792, ratio 799 (0.001 - 30.000), square root
	/// 802 and its low cut 803 (0.0 - 5.0 %).
	/// </summary>
	public class SRM10_ExSV : RegListForm
	{
		public SRM10_ExSV( Priroza fm ) : base( fm, Properties.Resources.MSG_EXTSV_SET )
		{
			cmb( 792, "REM_trac", "OFF", "ON" );
			num( 799, "REM_R", 1, 30000, 3 );
			cmb( 802, "REM_sq", "OFF", "ON" );
			num( 803, "RLcut (%)", 0, 50, 1 );
		}
	}
}
