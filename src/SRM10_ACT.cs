namespace priroza
{
	/// <summary>
	/// SRM10 control action setting. SRM10 has no action registers of its own in the code, so this
	/// follows SR90: SR90_ACT (1536 action, 1537/1540 output cycles) with its OUT2 test on option
	/// bit 0x01, which is SRM10's own two-output bit (SRM10_OutPut.cs, make_srm10ana_cmb).
	/// </summary>
	public class SRM10_ACT : SR90_ACT
	{
		public SRM10_ACT( Priroza fm ) : base( fm )
		{
		}
	}
}
