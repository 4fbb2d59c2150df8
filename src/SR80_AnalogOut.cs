using System;

namespace priroza
{
	/// <summary>
	/// Analog output setting of SR80 (SR23_Default.cs w_ana writes it for the linear output option
	/// 0xC000) with the sources of make_sr80ana_cmb: 0 PV, 1 SV, 2 dEV, 3 OUT1, 4 OUT2. PV and SV
	/// span the PV scale (SR80_Range's Sc_L/Sc_H), dEV (PV - SV) plus or minus that span.
	/// </summary>
	public class SR80_AnalogOut : AnalogOutForm
	{
		public SR80_AnalogOut( Priroza fm ) : base( fm, c => fm.make_sr80ana_cmb( ref c ) )
		{
		}

		protected override int[] lim( short src )
		{
			int d = Math.Abs( sc[1] - sc[0] );

			return src >= 3 ? new int[] { 0, 1000, 1 } : src == 2 ? new int[] { -d, d, 99 } : new int[] { Math.Min( sc[0], sc[1] ), Math.Max( sc[0], sc[1] ), 99 };
		}
	}
}
