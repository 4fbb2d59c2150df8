namespace priroza
{
	/// <summary>
	/// SRM10 remote SV setting. It shares its layout with MR33_REM (whose designer loads it
	/// through SRM10_REM_Load), so this name only opens that form.
	/// </summary>
	public class SRM10_REM : MR33_REM
	{
		public SRM10_REM( Priroza fm ) : base( fm )
		{
		}
	}
}
