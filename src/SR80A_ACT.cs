namespace priroza
{
	/// <summary>
	/// Control action setting of the SR80 "A" models. The code sets no register of it apart from
	/// the SR80 one, so this is SR80_ACT.
	/// </summary>
	public class SR80A_ACT : SR80_ACT
	{
		public SR80A_ACT( Priroza fm ) : base( fm )
		{
		}
	}
}
