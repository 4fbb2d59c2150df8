namespace priroza
{
	/// <summary>
	/// MRH57 input range. SR23_Range is this dialog: it works the input block 1796..1801 (unit,
	/// range, -, decimal point, Sc_L, Sc_H) that MRH57_SwOver.Reading reads as the MRH57 input 1, and
	/// finds each range's row by its code, so it takes the MRH57 range sets, whose rows follow
	/// MRH57_SwOver.range_inxget. This name only opens that form.
	/// </summary>
	public class MRH57_Range : SR23_Range
	{
		public MRH57_Range( Priroza fm, range_set_tbl[] r_tbl ) : base( fm, r_tbl )
		{
		}
	}
}
