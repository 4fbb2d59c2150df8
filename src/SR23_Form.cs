using System;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// SR23/FP23 の設定画面の基底クラス (SR23_DO2, FP23_DO2, FP23_PROG, SR23_AnalogOut, FP23_Event, FP23_DO1)。
	/// 読み込んだオプション・入出力モード・スケールと、イベント/DO 一件ごとの値 (添字はイベント番号、最大 8 件) を持つ。
	/// イベントのモード番号: 0 なし、1～4 偏差 (Hd/Ld/od/id)、5～6 絶対値 (HA/LA)、SR23 は 7～8 も絶対値
	/// (SR23_DO2 が 5～8 をスケールと同じく符号なしで扱う)。動作値を持つのは SR23 が 1～8、FP23 が 1～6。
	/// </summary>
	public class SR23_Form : BaseSetForm
	{
		// DO6～9 / DO10～13 のオプションビット (レジスタ95)。SR23_Default.w_do は 0x400 で 1344～、0x200 で 1376～ を書く。
		public const uint OP_DIO = 0x0400;
		public const uint OP_DO = 0x0200;

		public uint m_op_flg;      // オプション (レジスタ95)
		public short io_mode;      // 入出力モード (レジスタ96)
		public int sc_l, sc_h;     // PVスケール (範囲59,60 では符号なし)
		public int sv_l, sv_h;     // SVリミット
		public short range1, range2, dp1, dp2;     // CH1/CH2 の入力レンジと小数点 (SR23_AnalogOut)

		// イベント/DO 一件ごとの値: CH (モード語の上位バイト)、モード、動作値、動作すきま、待機、遅延時間、出力動作、スタンバイ
		public short[] ev_ch = new short[8];
		public short[] ev_md = new short[8];
		public int[] ev_lvl = new int[8];
		public short[] ev_df = new short[8];
		public short[] ev_wt = new short[8];
		public short[] ev_dely = new short[8];
		public short[] ev_act = new short[8];
		public short[] ev_stby = new short[8];

		public SR23_Form()
		{
		}

		public SR23_Form( Priroza fm ) : base( fm )
		{
		}

		// FP23 の画面か (クラス名で決める。型名 FP23A も同じ規則)
		private bool fp { get { return GetType().Name.StartsWith( "FP" ); } }

		/// <summary>
		/// イベント/DO モードのコンボボックス。名前は同じ番号を使う他機種 (SR90/SRS10A/MRH57) の表に従う。
		/// do_flg と sfb (サーボフィードバック 1617) で変わる項目はこのコードからは分からない。
		/// </summary>
		public void make_SR23evdo_cmb( ref ComboBox cmb, bool do_flg, short sfb )
		{
			// 20,21 は SR23_DO2 が動作すきま 1 (小数点なし) を入れるモード。名前は分からないので番号で出す。
			string[] nm = { "NON", "Hd", "Ld", "od", "id", "HA", "LA", "HA2", "LA2" };
			struct_cmbbox[] tbl = new struct_cmbbox[nm.Length + 2];

			for( int i = 0;i < nm.Length;i++ ) {
				tbl[i] = new struct_cmbbox( i, nm[i] );
			}
			tbl[nm.Length] = new struct_cmbbox( 20, "20" );
			tbl[nm.Length + 1] = new struct_cmbbox( 21, "21" );
			parent_form.make_cmb( ref cmb, tbl );
		}

		/// <summary>
		/// FP23 のイベント/DO モード。0～20 はプログラム調節計 MRH57 の表 (Priroza.GraphTimer_MRH57_SR80.cs) と同じ番号、
		/// 21～26 はその続きのタイムシグナル TS3～TS8 (FP23_PROG は TS1～8 を持つ)。
		/// </summary>
		public void make_FP23evdo_cmb( ref ComboBox cmb, bool do_flg, short sfb )
		{
			string[] nm = { "NON", "Hd", "Ld", "od", "id", "HA", "LA", "So", "RUN", "ROT1", "COM", "STEPS", "PTNS", "ENDS",
							"Hold", "PROG", "U_SL", "D_SL", "GUA", "TS1", "TS2", "TS3", "TS4", "TS5", "TS6", "TS7", "TS8" };
			struct_cmbbox[] tbl = new struct_cmbbox[nm.Length];

			for( int i = 0;i < nm.Length;i++ ) {
				tbl[i] = new struct_cmbbox( i, nm[i] );
			}
			parent_form.make_cmb( ref cmb, tbl );
		}

		/// <summary>
		/// モード md の動作値の範囲。動作値を持たないモードは false。
		/// 偏差 ±25000 (SR23_Default の EV1/EV2 初期値)、od/id は 0～25000、絶対値はPVスケール。
		/// </summary>
		public override bool lvl_range( short md, out int min, out int max )
		{
			min = 0;
			max = 0;
			if( md < 1 || md > ( fp ? 6 : 8 ) ) {
				return false;
			}
			if( md <= 2 ) {
				min = -25000;
				max = 25000;
			}
			else if( md <= 4 ) {
				max = 25000;
			}
			else {
				min = sc_l;
				max = sc_h;
			}
			return true;
		}

		/// <summary>
		/// モードを選んだときの動作値の初期値。dp は表示の小数点 (99:機種の小数点)。動作値の無いモードは 0、小数点なし。
		/// 初期値は下限側のモード (Ld, LA, LA2) が下限、他は上限 (SR23_Default: Hd 25000, Ld -25000)。
		/// </summary>
		public int lvl_data_get( short md, ref short dp )
		{
			int min, max;

			if( !lvl_range( md, out min, out max ) ) {
				dp = 0;
				return 0;
			}
			return ( md == 2 || md == 6 || md == 8 ) ? min : max;
		}

		/// <summary>
		/// FP23 の動作値の初期値 (動作値を持つのは 1～6)
		/// </summary>
		public int lvl_fp_data_get( short md, ref short dp )
		{
			return lvl_data_get( md, ref dp );
		}

		/// <summary>
		/// 動作値の範囲を表示欄に出す (例 "DO6_Hd (-250.0 - 250.0 Unit)")
		/// </summary>
		public void txt_evlvl_hint( string name, short md, string md_name )
		{
			int min, max;

			if( lvl_range( md, out min, out max ) ) {
				parent_form.Para_Rang_Label( name + "_" + md_name + " (" + parent_form.text_32bit_change( min ) + " - " + parent_form.text_32bit_change( max ) + " Unit)" );
			}
			else {
				parent_form.Para_Rang_Label( name + "_" + md_name );
			}
		}

		/// <summary>
		/// 一件の入力欄の有効/無効。Writing は CH+1 が m_sub の件だけモード語以外を書くので、
		/// 他の CH の件はモード以外を無効にする。自 CH ではモードが動作値を持つとき動作値・すきま・待機・遅延
		/// (・スタンバイ) を、出力動作は常に有効にする。
		/// </summary>
		public void event_mask( int inx, GroupBox grp )
		{
			grp_mask( inx, grp, 8 );
		}

		public void event_fp_mask( int inx, GroupBox grp )
		{
			grp_mask( inx, grp, 6 );
		}

		private void grp_mask( int inx, GroupBox grp, int lvl_max )
		{
			bool own = ev_ch[inx] + 1 == parent_form.m_machine_type[parent_form.m_sel_index].m_sub;
			bool lvl = own && ev_md[inx] > 0 && ev_md[inx] <= lvl_max;

			foreach( Control c in grp.Controls ) {
				if( c is Label || c.Name.StartsWith( "cmb_domd" ) ) {
					continue;
				}
				c.Enabled = c.Name.StartsWith( "cmb_act" ) ? own : lvl;
			}
		}

		/// <summary>
		/// 遅延時間欄 (先頭の項目が OFF=0) の値。入力された数値は min～max に収める。
		/// 秒の値なので小数点なしが既定。
		/// </summary>
		public short cmb_Leave( ref ComboBox cmb, short min, short max, short dp = 0 )
		{
			return parent_form.cmb_Leave( ref cmb, min, max, dp );
		}

		/// <summary>
		/// c を parent の (x, y) に置く (Label 以外は幅 100)。items があれば選択だけの一覧にする。
		/// </summary>
		protected static T put<T>( Control parent, T c, int x, int y, params string[] items ) where T : Control
		{
			c.Location = new Point( x, y );
			if( !( c is Label ) ) c.Width = 100;
			if( items.Length > 0 ) {
				( (ComboBox)(Control)c ).DropDownStyle = ComboBoxStyle.DropDownList;
				( (ComboBox)(Control)c ).Items.AddRange( items );
			}
			parent.Controls.Add( c );
			return c;
		}

		/// <summary>
		/// イベント k の動作値・動作すきま・遅延時間の欄: Enter で範囲を出し、Leave で収める (SR23_Event・FP23_Event)
		/// </summary>
		protected void ev_boxes( int k, string name, ComboBox md, TextBox lvl, TextBox df, ComboBox dl )
		{
			lvl.Enter += delegate { txt_evlvl_hint( name, ev_md[k], md.Text ); };
			lvl.Leave += delegate {
				int v = parent_form.vol_change( lvl.Text, 99 );
				txt_evlvl_check( ev_md[k], ref v );
				lvl.Text = parent_form.text_32bit_change( v, 99 );
				parent_form.Para_Rang_Label( "" );
			};
			df.Enter += delegate { parent_form.Para_Rang_Label( name + "_d (1 - 9999 Unit)" ); };
			df.Leave += delegate {
				int v = parent_form.vol_change( df.Text, 99 );
				parent_form.vol_check( ref v, 1, 9999 );
				df.Text = parent_form.text_change( (short)v, 99 );
				parent_form.Para_Rang_Label( "" );
			};
			dl.Enter += delegate { parent_form.Para_Rang_Label( name + "_dL (Off, 1 - 9999 Sec)" ); };
			dl.Leave += delegate { ev_dely[k] = cmb_Leave( ref dl, 0, 9999 ); parent_form.Para_Rang_Label( "" ); };
		}
	}
}
