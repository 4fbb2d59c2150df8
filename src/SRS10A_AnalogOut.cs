namespace priroza
{
	/// <summary>
	/// SRS10A analog output: make_srs10aana_cmb (0 PV, 1 SV, 2 OUT1, 3 OUT2).
	/// MR33_AnalogOut (which loads through SRS10A_AnalogOut_Load) is not this dialog: it lists the
	/// three MR33 units PV1..OUT3 and reads their scales behind the 2457 switch.
	/// </summary>
	public class SRS10A_AnalogOut : AnalogOutForm
	{
		public SRS10A_AnalogOut( Priroza fm ) : base( fm, c => fm.make_srs10aana_cmb( ref c ) )
		{
		}
	}
}
