namespace priroza
{
	/// <summary>
	/// Analog output setting of SR90: make_sr90ana_cmb (0 PV, 1 SV, 2 OUT1, 3 OUT2); the PV scale
	/// at 1800/1801 is the range block SD16A_Range.cs reads for SR9.
	/// </summary>
	public class SR90_AnalogOut : AnalogOutForm
	{
		public SR90_AnalogOut( Priroza fm ) : base( fm, c => fm.make_sr90ana_cmb( ref c ) )
		{
		}
	}
}
