namespace priroza
{
	/// <summary>
	/// SRM10 MISC3 setting. SRM10 has no such registers of its own in the code, so this follows
	/// SR80, whose button row SRM10 shares (SR80_SVNO serves both): its MISC3 dialog SR80_Misc2.
	/// </summary>
	public class SRM10_Misc3 : SR80_Misc2
	{
		public SRM10_Misc3( Priroza fm ) : base( fm )
		{
		}
	}
}
