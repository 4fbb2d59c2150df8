namespace priroza
{
	/// <summary>
	/// SRM10 remote SV setting. The first-commit MR33_REM is this dialog (its designer loads it
	/// through SRM10_REM_Load), so this name only opens that form.
	/// </summary>
	public class SRM10_REM : MR33_REM
	{
		public SRM10_REM( Priroza fm ) : base( fm )
		{
		}
	}
}
