namespace priroza
{
	/// <summary>
	/// ACT settings of FP30/SRP30: the registers FP33_Default.w_act (SRP30_Default's "アラーム関連")
	/// writes, on the same option terms: 0x0600, 0x0601 (when bits 30/31 are 00 or 10), 0x0608,
	/// 0x0619, 0x061A; with output 2 (bit 0) also 0x0604 (when bits 27..29 are 001 or 011), 0x0607,
	/// 0x0609, 0x061D, 0x061E. The Default's comments give no name that holds for both of its
	/// branches, so each shows raw under its address, as SR23_ACT shows the same registers.
	/// </summary>
	public class FP33_ACT : RegListForm
	{
		public FP33_ACT( Priroza fm )
			: base( fm, Properties.Resources.MSG_ACT_SET )
		{
			uint op = fm.m_machine_type[fm.m_sel_index].m_op_flg;
			bool out2 = (op & 0x00000001) != 0;
			bool dv2 = (op & 0x38000000) == 0x08000000 || (op & 0x38000000) == 0x18000000;

			raw( 0x0600 );
			if( (op & 0xC0000000) == 0 || (op & 0xC0000000) == 0x80000000 ) raw( 0x0601 );
			if( out2 && dv2 ) raw( 0x0604 );
			if( out2 ) raw( 0x0607 );
			raw( 0x0608 );
			if( out2 ) raw( 0x0609 );
			raw( 0x0619 );
			raw( 0x061A );
			if( out2 ) raw( 0x061D );
			if( out2 ) raw( 0x061E );
		}

		private void raw( int adr )
		{
			num( adr, "#" + adr, short.MinValue, short.MaxValue );
		}
	}
}
