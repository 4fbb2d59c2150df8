namespace priroza
{
	/// <summary>
	/// SRM10 range setting. It shares its layout with SD16A_Range (it takes the C/F pair of
	/// range_set_tbl that srm10_RANGE_Click builds, as sr90_RANGE_Click passes it, and reads and
	/// writes the range block 0x0704..0x070A for these models), so this name only opens that form.
	/// </summary>
	public class SRM10_Range : SD16A_Range
	{
		public SRM10_Range( Priroza fm, range_set_tbl[] r_tbl ) : base( fm, r_tbl )
		{
		}
	}
}
