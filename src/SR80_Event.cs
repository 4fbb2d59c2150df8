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
			: base( fm, ev_title( n ) )
		{
			bool a = fm.m_machine_type[fm.m_sel_index].m_type_name.EndsWith( "A" );

			ev_rows( n, new[] { "Mode", "E_L", "E_d", "E_W", "E_dL (Sec)" }, c => { if( a ) fm.make_SR80Aev_cmb( ref c ); else fm.make_SR80ev_cmb( ref c ); }, -25000, 25000, c => fm.make_SR80evwait_cmb( ref c ) );
		}
	}
}
