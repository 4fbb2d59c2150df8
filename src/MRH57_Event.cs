using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// MRH57 events EV1..EV3, and EV4..EV6 with option 0x01000000 (the gate of MR33_Latch.SD16A_AL_Load,
	/// the MRH57 latch dialog, and of MR33_PROG.Reading). The MRH57 code names no event registers, so
	/// this follows SR23 (SR23_Default.cs w_ev, SR23_DO2.cs Reading) as SRS10A_Event does: EV n is
	/// the block at 1280 + 8n with the mode word (channel in the high byte, as SR23_DO2 and MR33_PROG
	/// read it; mode from make_MRH57ev_cmb in the low byte), level, differential, delay count and
	/// delay time. One event is shown at a time; OK writes the words that changed.
	/// </summary>
	public class MRH57_Event : BaseSetForm
	{
		private short[,] val;                       // [event, word 0..4]
		private short[,] org;                       // as read
		private int cur;
		private ComboBox cmb_no, cmb_ch, cmb_md, cmb_wt;
		private TextBox txt_lvl, txt_df, txt_dly;

		public MRH57_Event( Priroza fm ) : base( fm )
		{
			val = new short[(fm.m_machine_type[fm.m_sel_index].m_op_flg & 0x01000000) != 0 ? 6 : 3, 5];
			this.Text = Properties.Resources.MSG_EV_SET;
			this.Load += new EventHandler( MRH57_Event_Load );
		}

		public override void Reading()
		{
			short[] buf = new short[5];

			for( int n = 0; n < val.GetLength( 0 ); n++ ) {
				if( Read_data( (short)(1280 + 8 * n), ref buf[0], 4, true, false, false, 1 ) != 0 ) return;
				for( int w = 0; w < 5; w++ ) val[n, w] = buf[w];
			}
		}

		public override void Writing()
		{
			for( int n = 0; n < val.GetLength( 0 ); n++ ) {
				for( int w = 0; w < 5; w++ ) {
					if( val[n, w] != org[n, w] && Write_data( (short)(1280 + 8 * n + w), val[n, w], true, false, false, 1 ) != 0 ) return;
				}
			}
		}

		private void MRH57_Event_Load( object sender, EventArgs e )
		{
			struct_cmbbox[] no_tbl = new struct_cmbbox[val.GetLength( 0 )];

			ComExec( 0, true );
			org = (short[,])val.Clone();
			for( int n = 0; n < no_tbl.Length; n++ ) {
				no_tbl[n] = new struct_cmbbox( n, Properties.Resources.MSG_EV + (n + 1) );
			}
			cmb_no = add_cmb( Properties.Resources.MSG_EV );
			parent_form.make_cmb( ref cmb_no, no_tbl );
			cmb_ch = add_cmb( "CH" );
			parent_form.make_cmb( ref cmb_ch, MRH57_DI.ch_tbl );
			cmb_md = add_cmb( "Mode" );
			parent_form.make_MRH57ev_cmb( ref cmb_md );
			// Level and differential in the PV's decimal point, the level within the scale span
			// MRH57_SwOver allows (-32000 - 32000)
			txt_lvl = add_num( "Level", -32000, 32000, 99 );
			txt_df = add_num( "Differential", 1, 9999, 99 );
			cmb_wt = add_cmb( "Delay count" );
			parent_form.make_SRM10evwait_cmb( ref cmb_wt );
			txt_dly = add_num( "Delay", 0, 9999 );
			show( 0 );
			cmb_no.SelectionChangeCommitted += delegate { keep(); show( cmb_get( cmb_no ) ); };
			add_ok_cancel( btn_ok_Click );
		}

		private void show( int n )
		{
			cur = n;
			cmb_set( cmb_ch, (val[n, 0] >> 8) & 0xff );
			cmb_set( cmb_md, val[n, 0] & 0xff );
			txt_lvl.Text = parent_form.text_change( val[n, 1], 99 );
			txt_df.Text = parent_form.text_change( val[n, 2], 99 );
			cmb_set( cmb_wt, val[n, 3] );
			txt_dly.Text = parent_form.text_change( val[n, 4], 0 );
		}

		private void keep()
		{
			val[cur, 0] = (short)((cmb_get( cmb_ch ) << 8) | cmb_get( cmb_md ));
			val[cur, 1] = (short)parent_form.vol_change( txt_lvl.Text, 99 );
			val[cur, 2] = (short)parent_form.vol_change( txt_df.Text, 99 );
			val[cur, 3] = cmb_get( cmb_wt );
			val[cur, 4] = (short)parent_form.vol_change( txt_dly.Text, 0 );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			keep();
			ComExec( 1, true );
		}
	}
}
