namespace priroza
{
	/// <summary>
	/// SRS10A output dialog. It shares its layout with SRM10_OutPut (the manual/auto output
	/// of the 0x01xx block: state 0x0104, mode 0x0185, values 0x0182/0x0183, the block whose AT
	/// srs10a_AT_Click toggles at 0x0104/0x0184), so this name only opens that form.
	/// </summary>
	public class SRS10A_OutPut : SRM10_OutPut
	{
		public SRS10A_OutPut( Priroza fm ) : base( fm )
		{
		}
	}
}
