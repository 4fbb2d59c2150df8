namespace priroza
{
	/// <summary>
	/// MISC setting of MR13. MR13 has no MISC registers of its own in the code; its siblings SR80
	/// and SR90, with which it shares MISC2, REM, RANGE and SV, open FP93_Misc for MISC (the SV
	/// limits 778/779), so this name opens that dialog.
	/// </summary>
	public class MR13_Misc : FP93_Misc
	{
		public MR13_Misc( Priroza fm ) : base( fm )
		{
		}
	}
}
