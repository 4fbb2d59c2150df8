namespace priroza
{
	/// <summary>
	/// Control action setting of MR13. MR13 has no action registers of its own in the code; this
	/// is SR90's (SR90_ACT: 1536 the action, 1537/1540 the output cycles, OUT2 on option bit 0),
	/// the sibling whose SV dialog MR13 opens.
	/// </summary>
	public class MR13_ACT : SR90_ACT
	{
		public MR13_ACT( Priroza fm ) : base( fm )
		{
		}
	}
}
