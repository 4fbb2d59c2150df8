namespace priroza
{
	/// <summary>
	/// MRH57 MISC2 button (mrh57_MISC2_Click). It shares its layout with MR33_Misc,
	/// the MISC2 dialog of the other program controllers (MR13_Misc2 = MR33_Misc),
	/// with the cascade word 0x327 of the second loop (m_sub 2, MR33_Misc.Reading), so this name
	/// only opens that form.
	/// </summary>
	public class MRH57_Misc : MR33_Misc
	{
		public MRH57_Misc( Priroza fm ) : base( fm )
		{
		}
	}
}
