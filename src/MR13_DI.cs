namespace priroza
{
	/// <summary>
	/// DI function setting of MR13. It shares its layout with MR33_DI: the one DI at
	/// 1408 with the unit mask in its high byte, gated on the DI option that mr13_DI_Click tests
	/// (Md.DAT_DI), and the DI that MR13_Controller (MR33_Controller) reads for its locks.
	/// </summary>
	public class MR13_DI : MR33_DI
	{
		public MR13_DI( Priroza fm ) : base( fm )
		{
		}
	}
}
