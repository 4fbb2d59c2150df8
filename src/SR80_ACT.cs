namespace priroza
{
	/// <summary>
	/// Control action setting of SR80. The same dialog as SR90's (SR90_ACT: the action at 1536,
	/// the cycles at 1537 and, with the second output of option bit 0, 1540); SRM10_OutPut.cs,
	/// the SR80 OUT dialog, marks the second output with the same bit.
	/// </summary>
	public class SR80_ACT : SR90_ACT
	{
		public SR80_ACT( Priroza fm ) : base( fm )
		{
		}
	}
}
