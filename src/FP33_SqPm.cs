namespace priroza
{
	/// <summary>
	/// Square-root/PM settings of FP30/SRP30: the block FP33_Default.w_sqr (SRP30_Default's "Square
	/// Rootパラメータ") clears, 0x0720..0x0736. The first word takes the family's mode list
	/// make_fp33pmd_cmb (as SD24_SqPm gives the same first word make_fp23pmd_cmb; the code never
	/// says when LINI is offered, so the list has its default form); the code names none of the
	/// others, so they show raw under their address.
	/// </summary>
	public class FP33_SqPm : RegListForm
	{
		public FP33_SqPm( Priroza fm )
			: base( fm, Properties.Resources.MSG_SQPM_SET )
		{
			cmb( 0x0720, "PMD", cb => parent_form.make_fp33pmd_cmb( ref cb ) );
			for( int adr = 0x0721;adr <= 0x0736;adr++ ) {
				num( adr, "#" + adr, short.MinValue, short.MaxValue );
			}
		}
	}
}
