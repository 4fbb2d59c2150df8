using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using priroza.Properties;

namespace priroza
{
	/// <summary>
	/// FP23 イベント EV1～EV3 の設定。読み書きは同じ機種の FP23_DO2 と同じ形: 一件 8 語のブロック
	/// (+0 モード語 [上位バイト CH、下位バイト モード]、+2 動作すきま、+3 待機、+4 遅延時間、+5 出力動作)、
	/// 動作値は別の表の 2096 + ブロック番号 (FP33_Event.cs: 1280～1304 → 2096～2099、FP23_DO2.cs: 1344～ → 2104～)。
	/// EV1～3 のブロックは 1280/1288/1296 (SR23_Default.w_ev, FP23_PROG.Reading)。FP23_DO1 が同じ形で DO1～5 を持つ。
	/// </summary>
	public class FP23_Event : SR23_Form
	{
		private short top;          // 最初のブロック
		private bool do_flg;
		private string[] names;     // 一件ごとの見出し
		private bool exe_flg;       // 運転中 (260 bit0): 書き込まない
		private bool ev_exe;        // 動作値を変えられない (288 bit0)
		private short pv_m, sfb;
		private ComboBox[] c_ch, c_md, c_wt, c_dl, c_act;
		private TextBox[] t_lvl, t_df;
		private GroupBox[] grp;

		public FP23_Event( Priroza fm )
			: this( fm, 1280, false, Resources.MSG_EV_SET, Resources.MSG_EV1, Resources.MSG_EV2, Resources.MSG_EV3 )
		{
		}

		protected FP23_Event( Priroza fm, short top_adr, bool do_list, string title, params string[] nm ) : base( fm )
		{
			top = top_adr;
			do_flg = do_list;
			names = nm;
			Text = title;
			Load += FP23_Event_Load;
		}

		private short mod_adr( int i ) { return (short)( top + 8 * i ); }
		private short lvl_adr( int i ) { return (short)( 2096 + ( top - 1280 ) / 8 + i ); }

		public override void Reading()
		{
			short[] wk = new short[10];
			m_infomation mi = parent_form.m_machine_type[parent_form.m_sel_index];
			uint op_type = mi.m_op_flg & 0xE0000000u;

			if( Read_data( 95, ref wk[0], 0, true, false, false, 1 ) != 0 ) return;
			m_op_flg = (ushort)wk[0];
			if( Read_data( 96, ref io_mode, 0, true, false, false, 1 ) != 0 ) return;
			// PVスケール (276 が読めなければ 1800)
			if( Read_data( 276, ref wk[0], 1, false, false, false, 1 ) != 0 && Read_data( 1800, ref wk[0], 1, true, false, false, 1 ) != 0 ) return;
			sc_l = wk[0];
			sc_h = wk[1];
			// PVモード: 288 bit0 が立っていれば動作値は変えない。立っていなければ 2457 を 1 にして 1806 を読み 0 に戻す。
			if( op_type == 0x80000000u || op_type == 0xA0000000u ) {
				if( mi.m_type_name == "FP23" ) {
					if( Read_data( 288, ref wk[0], 0, true, false, false, 1 ) != 0 ) return;
					if( ( wk[0] & 1 ) != 0 ) {
						ev_exe = true;
					}
					else if( Write_data( 2457, 1, true, false, false, 1 ) != 0 || Read_data( 1806, ref pv_m, 0, false, false, false, 1 ) != 0
							|| Write_data( 2457, 0, true, false, false, 1 ) != 0 ) return;
				}
				else if( Read_data( 270, ref pv_m, 0, false, false, false, 1 ) != 0 ) return;
			}
			if( pv_m == 3 ) {
				parent_form.sr23_abs( ref sc_l, ref sc_h );
			}
			for( int i = 0;i < names.Length;i++ ) {
				if( Read_data( mod_adr( i ), ref wk[0], 5, true, false, false, 1 ) != 0 ) return;
				ev_ch[i] = (short)( wk[0] >> 8 );
				ev_md[i] = (short)( wk[0] & 0xff );
				ev_df[i] = wk[2];
				ev_wt[i] = wk[3];
				ev_dely[i] = wk[4];
				ev_act[i] = wk[5];
				if( Read_data( lvl_adr( i ), ref wk[0], 0, true, false, false, 1 ) != 0 ) return;
				ev_lvl[i] = wk[0];
			}
			// サーボフィードバック
			if( ( m_op_flg & 0x4000 ) != 0 && Read_data( 1617, ref sfb, 0, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 260, ref wk[0], 0, true, false, false, 1 ) != 0 ) return;
			if( ( wk[0] & 1 ) != 0 ) {
				exe_flg = true;
			}
		}

		public override void Writing()
		{
			if( exe_flg ) return;
			for( int i = 0;i < names.Length;i++ ) {
				short adr = mod_adr( i );

				if( Write_data( adr, (short)( ( ev_ch[i] << 8 ) | ( ev_md[i] & 0xff ) ), true, false, false, 1 ) != 0 ) return;
				// 他の CH の件はモード語だけ
				if( ev_ch[i] + 1 != parent_form.m_machine_type[parent_form.m_sel_index].m_sub ) continue;
				Thread.Sleep( 100 );
				if( !ev_exe && Write_data( lvl_adr( i ), (short)ev_lvl[i], true, false, false, 1 ) != 0 ) return;
				if( ev_df[i] > 0 && Write_data( (short)( adr + 2 ), ev_df[i], true, false, false, 1 ) != 0 ) return;
				if( Write_data( (short)( adr + 3 ), ev_wt[i], true, false, false, 1 ) != 0 ) return;
				if( Write_data( (short)( adr + 4 ), ev_dely[i], true, false, false, 1 ) != 0 ) return;
				if( Write_data( (short)( adr + 5 ), ev_act[i], true, false, false, 1 ) != 0 ) return;
			}
		}

		private void FP23_Event_Load( object sender, EventArgs e )
		{
			int n = names.Length;
			string[] rows = { "MODE", Resources.MSG_LEVEL, "DIFF", "WAIT", "DELAY", "ACT" };

			ComExec( 0, true );
			c_ch = new ComboBox[n]; c_md = new ComboBox[n]; c_wt = new ComboBox[n]; c_dl = new ComboBox[n]; c_act = new ComboBox[n];
			t_lvl = new TextBox[n]; t_df = new TextBox[n]; grp = new GroupBox[n];
			put( this, new Label() { Text = "CH", AutoSize = true }, 12, 16 );
			for( int r = 0;r < rows.Length;r++ ) {
				put( this, new Label() { Text = rows[r], AutoSize = true }, 12, 60 + r * 28 );
			}
			for( int i = 0;i < n;i++ ) {
				int k = i;
				int x = 90 + i * 110;
				short dp = 99;

				c_ch[i] = put( this, new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList }, x, 12 );
				c_ch[i].Items.AddRange( new object[] { "CH1", "CH2" } );
				c_ch[i].Visible = io_mode >= parent_form.IOMD_2IN1OUTD;
				grp[i] = put( this, new GroupBox() { Text = names[i], Height = 196 }, x - 4, 38 );
				grp[i].Width = 108;
				c_md[i] = put( grp[i], new ComboBox() { Name = "cmb_domd" + i, DropDownStyle = ComboBoxStyle.DropDownList }, 4, 18 );
				t_lvl[i] = put( grp[i], new TextBox(), 4, 46 );
				t_df[i] = put( grp[i], new TextBox(), 4, 74 );
				c_wt[i] = put( grp[i], new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList }, 4, 102 );
				c_dl[i] = put( grp[i], new ComboBox(), 4, 130 );
				c_act[i] = put( grp[i], new ComboBox() { Name = "cmb_act" + i, DropDownStyle = ComboBoxStyle.DropDownList }, 4, 158 );
				make_FP23evdo_cmb( ref c_md[i], do_flg, sfb );
				c_wt[i].Items.AddRange( new object[] { "0", "1", "2", "3" } );
				c_dl[i].Items.Add( "OFF" );
				c_act[i].Items.AddRange( new object[] { "0", "1" } );

				c_ch[i].SelectedIndex = ev_ch[i];
				c_md[i].SelectedValue = ev_md[i];
				lvl_fp_data_get( ev_md[i], ref dp );
				t_lvl[i].Text = parent_form.text_32bit_change( ev_lvl[i], dp );
				t_df[i].Text = parent_form.text_change( ev_df[i], 99 );
				c_wt[i].SelectedIndex = ev_wt[i];
				if( ev_dely[i] == 0 ) {
					c_dl[i].SelectedIndex = 0;
				}
				else {
					c_dl[i].Text = parent_form.text_change( ev_dely[i], 0 );
				}
				c_act[i].SelectedIndex = ev_act[i];

				c_ch[i].SelectedIndexChanged += delegate {
					ev_ch[k] = (short)c_ch[k].SelectedIndex;
					event_fp_mask( k, grp[k] );
				};
				c_md[i].SelectionChangeCommitted += delegate { md_change( k ); };
				ev_boxes( i, names[i], c_md[i], t_lvl[i], t_df[i], c_dl[i] );
				event_fp_mask( i, grp[i] );
				// 動作値を変えられないとき・運転中は、モードの可否より後で止める
				if( ev_exe ) {
					c_md[i].Enabled = t_lvl[i].Enabled = false;
				}
				if( exe_flg ) {
					c_ch[i].Enabled = grp[i].Enabled = false;
				}
			}
			add_ok_cancel( btn_ok_Click );
			( (Button)AcceptButton ).Top = ( (Button)CancelButton ).Top = 246;
			ClientSize = new Size( Math.Max( 296, 100 + n * 110 ), 280 );
		}

		// モードを選び直したときは動作値・動作すきまを初期値にする (FP23_DO2 と同じ: 25,26 は 1、他は 20)
		private void md_change( int k )
		{
			short dp = 99;

			ev_md[k] = (short)c_md[k].SelectedValue;
			t_lvl[k].Text = parent_form.text_32bit_change( lvl_fp_data_get( ev_md[k], ref dp ), dp );
			t_df[k].Text = ( ev_md[k] == 25 || ev_md[k] == 26 ) ? parent_form.text_change( 1, 0 ) : parent_form.text_change( 20, 99 );
			event_fp_mask( k, grp[k] );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			for( int i = 0;i < names.Length;i++ ) {
				short dp = 99;

				lvl_fp_data_get( ev_md[i], ref dp );
				ev_lvl[i] = parent_form.vol_change( t_lvl[i].Text, dp );
				ev_df[i] = (short)parent_form.vol_change( t_df[i].Text, 99 );
				ev_wt[i] = (short)c_wt[i].SelectedIndex;
				ev_dely[i] = cmb_Leave( ref c_dl[i], 0, 9999 );
				ev_act[i] = (short)c_act[i].SelectedIndex;
			}
			ComExec( 1, true );
		}
	}
}
