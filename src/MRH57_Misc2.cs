namespace priroza
{
	/// <summary>
	/// MRH57 MISC button (mrh57_MISC_Click). FP93_Misc is the MISC dialog SR80 and SR90 open (SV
	/// limits 778/779 inside the PV scale 1800/1801, which is the MRH57 input-1 scale read in
	/// MRH57_SwOver.Reading), so this name only opens that form.
	/// </summary>
	public class MRH57_Misc2 : FP93_Misc
	{
		public MRH57_Misc2( Priroza fm ) : base( fm )
		{
		}
	}
}
