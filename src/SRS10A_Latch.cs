namespace priroza
{
	/// <summary>
	/// SRS10A latch release. It shares its layout with MR33_Latch (latch state read at 269,
	/// release written at 408, events 1..3 always and 4..6 with option 0x01000000), so this name
	/// only opens that form.
	/// </summary>
	public class SRS10A_Latch : MR33_Latch
	{
		public SRS10A_Latch( Priroza fm ) : base( fm )
		{
		}
	}
}
