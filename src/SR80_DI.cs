namespace priroza
{
	/// <summary>
	/// DI function setting of SR80: DI1 at 1408, DI2 at 1409 (SR80A_DI.di_count), the DI
	/// assignment block SR23_Default.cs w_di clears and SRM10_OutPut.cs (the SR80 OUT dialog)
	/// reads at 0x580; the functions are make_SR80di_cmb's.
	/// </summary>
	public class SR80_DI : RegListForm
	{
		public SR80_DI( Priroza fm ) : base( fm, Properties.Resources.MSG_DI_SET )
		{
			for( int i = 0; i < SR80A_DI.di_count( fm ); i++ ) {
				cmb( 1408 + i, "DI" + (i + 1), c => parent_form.make_SR80di_cmb( ref c ) );
			}
		}
	}
}
