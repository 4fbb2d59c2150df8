namespace priroza
{
	/// <summary>
	/// MRH57 latch release. It shares its layout with MR33_Latch (whose designer names it
	/// "MRH57_Latch" and reads MRH57_Latch's resources), so this name only opens that form.
	/// </summary>
	public class MRH57_Latch : MR33_Latch
	{
		public MRH57_Latch( Priroza fm ) : base( fm )
		{
		}
	}
}
