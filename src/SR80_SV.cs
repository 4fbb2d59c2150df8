namespace priroza
{
	/// <summary>
	/// SV setting of SR80: SV1 and SV2 at 768/769, the head of the SV bank that SR23_Default.cs
	/// w_fix clears with the SV No. at 384 (SR80 chooses it with its SVN button; its PID1/PID2
	/// and the "SV/SB" DI function of make_SR80di_cmb, "SV2" in make_SR80Adi_cmb, make two SVs),
	/// each inside the SV limits SV_L/SV_H at 778/779 (as SR90_SV).
	/// </summary>
	public class SR80_SV : SR23_Param
	{
		public SR80_SV( Priroza fm ) : base( fm, Properties.Resources.MSG_SV_SET )
		{
		}

		protected override uint more_rows()
		{
			return sv_rows( 2 );
		}
	}
}
