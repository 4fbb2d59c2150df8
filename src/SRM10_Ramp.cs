namespace priroza
{
	/// <summary>
	/// SRM10 ramp setting. SRM10 has no ramp registers of its own in the code, so this follows the
	/// ramp block of its siblings' MISC2 (MR33_Misc.cs at 0x30C..0x30F, SR23_Default.cs w_rmp at
	/// 780..783): rise and fall rate in PV units (0 is OFF), rate unit and ratio.
	/// </summary>
	public class SRM10_Ramp : RegListForm
	{
		public SRM10_Ramp( Priroza fm ) : base( fm, Properties.Resources.MSG_RAMP_SET )
		{
			num( 780, "rP_u", 0, 9999, 99 );
			num( 781, "rP_d", 0, 9999, 99 );
			cmb( 782, "rP_uni", "/sec", "/min" );
			cmb( 783, "rP_r", "x1", "x10" );
		}
	}
}
