namespace priroza
{
	/// <summary>
	/// Program setting of MR13, shown on unit 1. It shares its layout with MR33_PROG
	/// (patterns and steps from 2048, the three fixed SVs at 768, the event modes at 1280/1288/1296
	/// and a PID number per step, which MR13's program PID buttons set up), as for MR13_Controller.
	/// </summary>
	public class MR13_PROG : MR33_PROG
	{
		public MR13_PROG( Priroza fm ) : base( fm )
		{
		}
	}
}
