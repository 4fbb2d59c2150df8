namespace priroza
{
	/// <summary>
	/// MRH57 fixed SVs: SV1..SV9 at 768..776, inside the SV limits 778/779. MRH57 selects nine SV
	/// numbers (MRH57_Controller.FP93_Controller_Load, SV No. 384); the MRH57 code names no SV registers, so this
	/// follows SR23 (SR23_Default.cs w_fix: the SV bank from 768 with the SV No. at 384) as
	/// SR90_SV/SRS10A_SV do, with their limits.
	/// </summary>
	public class MRH57_SV : RegListForm
	{
		public MRH57_SV( Priroza fm )
			: base( fm, Properties.Resources.MSG_SV_SET )
		{
		}

		protected override uint more_rows()
		{
			return sv_rows( 9 );
		}
	}
}
