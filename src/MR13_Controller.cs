namespace priroza
{
	/// <summary>
	/// Controller (run/reset, fixed/program, SV No., start pattern, hold/advance) of MR13, shown on
	/// unit 1. It shares its layout with MR33_Controller. MR13 and MR33 share their
	/// register map (the same status rows in Machine_info.ini, and MR33_Misc is MR13's MISC2 with
	/// the same unit-2 cascade), and MR33_Controller reads the program option, the DI at 0x0580 and
	/// the remote SV with the bits MR13's buttons use (Tables.MR13.cs), so this name opens it.
	/// </summary>
	public class MR13_Controller : MR33_Controller
	{
		public MR13_Controller( Priroza fm ) : base( fm )
		{
		}
	}
}
