using System;

namespace priroza
{
	/// <summary>
	/// SRS10A MISC setting. SRS10A has no MISC registers of its own in the code, so this follows
	/// SR23 (SR23_Default.cs w_misc resets the SV limits 778/779 to the PV scale; SR23_DO2.cs reads
	/// them as the SV scale), within the scale span SD16A_Range.cs allows (-1999 - 9999).
	/// </summary>
	public class SRS10A_Misc : RegListForm
	{
		public SRS10A_Misc( Priroza fm )
			: base( fm, Properties.Resources.MSG_MISC_SET )
		{
			num( 778, "SV_L", -1999, 9999, 99 );
			num( 779, "SV_H", -1999, 9999, 99 );
		}
	}
}
