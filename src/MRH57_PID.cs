namespace priroza
{
	/// <summary>
	/// MRH57 PID. The MRH57 code names no PID registers, so this follows SR23: SR23_PID is the PID
	/// dialog of the 1024 + 8n sets (SR23_Default.cs w_pid), one set shown at a time, the sets
	/// going with the SV numbers (MRH57 has nine, MRH57_Controller.FP93_Controller_Load; SRM10_OutPut reads the
	/// SV No. 384 as the set number) and a second bank at 1120 with option bit 0, the second
	/// output (as MRH57_OutPut takes it), so this name only opens that form.
	/// </summary>
	public class MRH57_PID : SR23_PID
	{
		public MRH57_PID( Priroza fm ) : base( fm )
		{
		}
	}
}
