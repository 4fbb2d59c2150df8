namespace priroza
{
	/// <summary>
	/// SRM10 MISC setting. SRM10 has no MISC registers of its own in the code, so this follows SR90
	/// (and SR80, whose button row SRM10 shares): FP93_Misc, the SV limits at 778/779 inside the PV
	/// scale.
	/// </summary>
	public class SRM10_Misc : FP93_Misc
	{
		public SRM10_Misc( Priroza fm ) : base( fm )
		{
		}
	}
}
