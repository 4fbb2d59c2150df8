namespace priroza
{
	/// <summary>
	/// SRM10 MISC2 setting. SRM10 has no MISC2 registers of its own in the code, so this follows
	/// SR90 (and SR80, SRS10A, MR13), whose MISC2 is MR13_Misc2 = MR33_Misc.
	/// </summary>
	public class SRM10_Misc2 : MR13_Misc2
	{
		public SRM10_Misc2( Priroza fm ) : base( fm )
		{
		}
	}
}
