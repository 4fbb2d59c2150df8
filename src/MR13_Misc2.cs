namespace priroza
{
	/// <summary>
	/// MISC2 dialog of MR13, SR80, SR90 and SRS10A. It shares its layout with MR33_Misc (which
	/// loads through MR13_Misc2_Load), so this name only opens that form.
	/// </summary>
	public class MR13_Misc2 : MR33_Misc
	{
		public MR13_Misc2( Priroza fm ) : base( fm )
		{
		}
	}
}
