namespace priroza
{
	/// <summary>
	/// MRH57 program settings. SRS10A_PROG is this dialog: the pattern count 2072 and start pattern
	/// 2050 MRH57_Controller.Reading reads, and the end-fix 2069 of the MR33 program registers
	/// (MR33_PROG.cs), so this name only opens that form.
	/// </summary>
	public class MRH57_PROG : SRS10A_PROG
	{
		public MRH57_PROG( Priroza fm ) : base( fm )
		{
		}
	}
}
