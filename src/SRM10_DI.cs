namespace priroza
{
	/// <summary>
	/// SRM10 DI function setting: the DI assignments at 0x0580.. that SRM10_OutPut.cs reads, two on
	/// SRM12, three with option 0x00C00000, else five. The code has no SRM10 function list, so the
	/// SR external switch list make_SR80di_cmb names them.
	/// </summary>
	public class SRM10_DI : RegListForm
	{
		public SRM10_DI( Priroza fm ) : base( fm, Properties.Resources.MSG_DI_SET )
		{
			m_infomation mi = fm.m_machine_type[fm.m_sel_index];
			int di_max = mi.m_type_name == "SRM12" ? 2 : (mi.m_op_flg & 0x00C00000) != 0 ? 3 : 5;

			for( int i = 0; i < di_max; i++ ) {
				cmb( 0x0580 + i, Properties.Resources.MSG_DI + (i + 1), c => parent_form.make_SR80di_cmb( ref c ) );
			}
		}
	}
}
