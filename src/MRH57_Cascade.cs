namespace priroza
{
	/// <summary>
	/// MRH57 cascade settings. MRM57_Cascade is this dialog (the same constructor and range sets;
	/// the second input 1856.. that MRH57_SwOver.Reading reads, and the cascade scale 809/810 of
	/// SR23_Default.cs w_cas), so this name
	/// only opens that form.
	/// </summary>
	public class MRH57_Cascade : MRM57_Cascade
	{
		public MRH57_Cascade( Priroza fm, range_set_tbl[] r_tbl ) : base( fm, r_tbl )
		{
		}
	}
}
