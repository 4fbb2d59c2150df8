namespace priroza
{
	/// <summary>
	/// SRS10A range setting. It shares its layout with SD16A_Range (it takes the same two
	/// range_set_tbl entries from the button handler, and sr90_RANGE_Click opens it directly; for
	/// SRS models it reads and writes the range block 0x0704..0x070A), so this name only opens that
	/// form.
	/// </summary>
	public class SRS10A_Range : SD16A_Range
	{
		public SRS10A_Range( Priroza fm, range_set_tbl[] r_tbl ) : base( fm, r_tbl )
		{
		}
	}
}
