namespace priroza
{
	/// <summary>
	/// SR90 output dialog. It shares its layout with SRM10_OutPut (which loads through
	/// SR90_OutPut_Load), so this name only opens that form.
	/// </summary>
	public class SR90_OutPut : SRM10_OutPut
	{
		public SR90_OutPut( Priroza fm ) : base( fm )
		{
		}
	}
}
