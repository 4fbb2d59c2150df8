namespace priroza
{
	/// <summary>
	/// SR80 output dialog. It shares its layout with SRM10_OutPut (whose designer names it
	/// "SR80_OutPut", reads SR80_OutPut's resources and loads through SR90_OutPut_Load), so this
	/// name only opens that form.
	/// </summary>
	public class SR80_OutPut : SRM10_OutPut
	{
		public SR80_OutPut( Priroza fm ) : base( fm )
		{
		}
	}
}
