namespace priroza
{
	/// <summary>
	/// SRM10 SV setting: SV1..SV4 at 768..771 (the SV bank SR23_Default.cs w_fix clears), kept inside
	/// the SV limits 778/779. Four, as SRM10_OutPut.cs keeps four output sets chosen by the SV No. at
	/// 384 (0x180), which the SVN button sets; read and written as SR23_SV does.
	/// </summary>
	public class SRM10_SV : SR23_Param
	{
		public SRM10_SV( Priroza fm ) : base( fm, Properties.Resources.MSG_SV_SET )
		{
		}

		protected override uint more_rows()
		{
			return sv_rows( 4 );
		}
	}
}
