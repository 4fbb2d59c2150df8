namespace priroza
{
	/// <summary>
	/// Event setting of SR80 EV1..EV3 (n = 0..2): the block at 1280 + 8n with FP93_Event's layout
	/// (SR23_Default.cs w_ev writes three such blocks): mode, level, hysteresis, wait count and
	/// delay time. The modes are make_SR80Aev_cmb's on the "A" models and make_SR80ev_cmb's on
	/// the others, the wait counts make_SR80evwait_cmb's.
	/// </summary>
	public class SR80_Event : RegListForm
	{
		public SR80_Event( Priroza fm, int n )
			: base( fm, n == 0 ? Properties.Resources.MSG_EV1_SET : n == 1 ? Properties.Resources.MSG_EV2_SET : Properties.Resources.MSG_EV3_SET )
		{
			int adr = 1280 + 8 * n;
			bool a = fm.m_machine_type[fm.m_sel_index].m_type_name.EndsWith( "A" );

			cmb( adr, "Mode", c => { if( a ) parent_form.make_SR80Aev_cmb( ref c ); else parent_form.make_SR80ev_cmb( ref c ); } );
			num( adr + 1, "E_L", -25000, 25000, 99 );
			num( adr + 2, "E_d", 1, 9999, 99 );
			cmb( adr + 3, "E_W", c => parent_form.make_SR80evwait_cmb( ref c ) );
			num( adr + 4, "E_dL (Sec)", 0, 9999 );
		}
	}
}
