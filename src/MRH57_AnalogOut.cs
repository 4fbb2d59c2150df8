namespace priroza
{
	/// <summary>
	/// MRH57 analog output. The MRH57 code names no analog-output registers, so this follows SR90:
	/// SR90_AnalogOut works Ao_M/Ao_L/Ao_H at 1440..1442 (SR23_Default.cs w_ana, mr33_analogout.cs)
	/// over the PV scale 1800/1801, the MRH57 input-1 scale (MRH57_SwOver.Reading), so this name only
	/// opens that form.
	/// </summary>
	public class MRH57_AnalogOut : SR90_AnalogOut
	{
		public MRH57_AnalogOut( Priroza fm ) : base( fm )
		{
		}
	}
}
