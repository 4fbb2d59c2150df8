namespace priroza
{
	/// <summary>
	/// MRH57 control action. The MRH57 code names no action registers, so this follows SR90:
	/// SR90_ACT works 1536/1537 and 1540 with option bit 0 as the second output, the bit
	/// MRH57_OutPut takes for OUT2 (after SRM10_OutPut), so this name only opens that form.
	/// </summary>
	public class MRH57_ACT : SR90_ACT
	{
		public MRH57_ACT( Priroza fm ) : base( fm )
		{
		}
	}
}
