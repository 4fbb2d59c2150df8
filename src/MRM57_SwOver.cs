namespace priroza
{
	/// <summary>
	/// MRM57 switch-over dialog. It shares its layout with MRH57_SwOver (same constructor,
	/// the same switch-over point 817/818 and input blocks 1796/1856 of the two PVs, range sets
	/// indexed by the unit read), so this name only opens that form. It reads entries 0 and 1 of
	/// the range sets mrm57_SWOVER_Click passes (the PV1 pair) for both inputs.
	/// </summary>
	public class MRM57_SwOver : MRH57_SwOver
	{
		public MRM57_SwOver( Priroza fm, range_set_tbl[] r_tbl ) : base( fm, r_tbl )
		{
		}
	}
}
