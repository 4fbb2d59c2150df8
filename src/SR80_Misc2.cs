namespace priroza
{
	/// <summary>
	/// MISC3 setting of SR80 (sr80_MISC3_Click). The code names no register of it, so it follows
	/// SR23's misc group (SR23_Default.cs w_misc, shown raw as in SR23_Misc) without what SR80
	/// sets elsewhere (SV_L/SV_H: its MISC) or ties to SR23's I/O modes (814, 1812..1814): 815,
	/// 1456, 1552, 1553, 1792 on the scaled ranges (273 at 71 or more), 1793, 1794.
	/// </summary>
	public class SR80_Misc2 : SR23_Param
	{
		public SR80_Misc2( Priroza fm ) : base( fm, Properties.Resources.MSG_MISC3_SET )
		{
		}

		protected override uint more_rows()
		{
			short range = 0;
			uint ret = Read_data( 273, ref range, 0, true );

			if( ret != 0 ) return ret;
			raw( 815 );
			raw( 1456 );
			raw( 1552 );
			raw( 1553 );
			if( range >= 71 ) raw( 1792 );
			raw( 1793 );
			raw( 1794 );
			return 0;
		}
	}
}
