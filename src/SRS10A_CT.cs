using System;

namespace priroza
{
	/// <summary>
	/// CT setting of SRS10A, and of FP33 with option bit 22 (fp33_CT_Click). The CT group starts at
	/// 0x0590 in every Default form (SR23_Default.cs w_ct 1424.., FP33_Default.cs and
	/// SRP30_Default.cs w_ct 0x0590/0x0591..); its first two words are the levels of the two heater
	/// currents HC1/HC2 (the events make_SRS10Aevdo_cmb offers with option 0x00040000), in tenths
	/// as SR90_CT has them.
	/// </summary>
	public class SRS10A_CT : RegListForm
	{
		public SRS10A_CT( Priroza fm )
			: base( fm, Properties.Resources.MSG_CT_SET )
		{
			num( 0x0590, "HC1", 0, 9999, 1 );
			num( 0x0591, "HC2", 0, 9999, 1 );
		}
	}
}
