namespace priroza
{
	/// <summary>
	/// SR90 output dialog. The first-commit SRM10_OutPut is this dialog (it loads through
	/// SR90_OutPut_Load), so this name only opens that form.
	/// </summary>
	public class SR90_OutPut : SRM10_OutPut
	{
		public SR90_OutPut( Priroza fm ) : base( fm )
		{
		}
	}
}
