namespace priroza
{
	/// <summary>
	/// SRM10 latch release. It shares its layout with MR33_Latch (latch state read at 269,
	/// release written at 408), as for SD16A_Latch and SRS10A_Latch, so this name only opens that form.
	/// </summary>
	public class SRM10_Latch : MR33_Latch
	{
		public SRM10_Latch( Priroza fm ) : base( fm )
		{
		}
	}
}
