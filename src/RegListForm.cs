/*
 * Derived constructors queue Row entries with num and cmb, and Reading fills each row's val. The
 * Load handler calls ComExec(0, true) and then builds one control per row from that val. OK copies
 * the controls back into val before ComExec(1, true). Rows are read and written in the order they
 * were added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// 一行一レジスタの設定画面 (SD16A/SD17/MDM57・SR23_Param・イベント・SV の設定画面が共用)。
	/// 派生クラスはコンストラクタ (または more_rows) で num/cmb で行を並べる。Reading は行の順に
	/// 読み (続き番地の行は batch 語まで一度に)、OK で行の順に一語ずつ書く。どちらも最初の失敗で止まる。
	/// at_lock: 260 の bit 0 (AT 中) で読むだけにする。
	/// SC_L/SC_H の限度は PV スケール (276/277, 読めなければ 1800/1801)。
	/// </summary>
	public class RegListForm : BaseSetForm
	{
		/// <summary>
		/// Sentinel limits: a row whose min or max equals one of these gets the PV scale in its
		/// place at Load, and only such rows make Reading fetch the scale.
		/// </summary>
		protected const int SC_L = int.MinValue;
		protected const int SC_H = int.MaxValue;
		/// <summary>
		/// Most consecutive addresses Reading fetches in one call; 1 reads each row alone.
		/// </summary>
		protected int batch = 1;
		protected bool at_lock;
		/// <summary>
		/// Set from 260 bit 0 only when at_lock is on; it disables every control and makes Writing
		/// return without writing.
		/// </summary>
		private bool exe_flg;
		private short sc_l, sc_h;

		private class Row
		{
			public short adr;
			public string cap;
			public int min;
			public int max;
			public short dp;
			public Action<ComboBox> fill;       // null: 数値入力欄
			public bool lo;                     // 選択は下位バイト (上位は読んだまま)
			public short val;
			public Control ctl;
		}

		private List<Row> rows = new List<Row>();

		public RegListForm( Priroza fm, string title ) : base( fm )
		{
			this.Text = title;
			this.Load += delegate {
				ComExec( 0, true );
				foreach( Row r in rows ) {
					if( r.fill != null ) {
						ComboBox cmb = add_cmb( r.cap );
						r.fill( cmb );
						cmb_set( cmb, r.lo ? r.val & 0xff : r.val );
						r.ctl = cmb;
					}
					else {
						r.ctl = add_num( r.cap, r.min == SC_L ? sc_l : r.min, r.max == SC_H ? sc_h : r.max, r.dp );
						r.ctl.Text = parent_form.text_change( r.val, r.dp );
					}
					r.ctl.Enabled = !exe_flg;
				}
				add_ok_cancel( btn_ok_Click );
			};
		}

		/// <summary>
		/// 数値の行 (dp 99 は機種の小数点位置)
		/// </summary>
		protected void num( int adr, string cap, int min, int max, short dp = 0 )
		{
			rows.Add( new Row { adr = (short)adr, cap = cap, min = min, max = max, dp = dp } );
		}

		/// <summary>
		/// 選択の行。fill が親画面の make_*_cmb で一覧を作る。
		/// </summary>
		protected void cmb( int adr, string cap, Action<ComboBox> fill )
		{
			rows.Add( new Row { adr = (short)adr, cap = cap, fill = fill } );
		}

		/// <summary>
		/// 選択の行。一覧の位置がそのまま値になる。
		/// </summary>
		protected void cmb( int adr, string cap, params string[] items )
		{
			cmb( adr, cap, list( items ) );
		}

		protected Action<ComboBox> list( params string[] items )
		{
			struct_cmbbox[] tbl = new struct_cmbbox[items.Length];

			for( int i = 0;i < items.Length;i++ ) {
				tbl[i] = new struct_cmbbox( i, items[i] );
			}
			return c => parent_form.make_cmb( ref c, tbl );
		}

		/// <summary>
		/// SV1～SVcnt (768～) を SV リミット 778/779 の中で。head は SV の前に足す行。
		/// </summary>
		protected uint sv_rows( int cnt, Action head = null )
		{
			// lim[0] and lim[1] take 778 and 779: the count argument is one less than the number
			// of words read, as in Reading.
			short[] lim = new short[2];
			uint ret = Read_data( 778, ref lim[0], 1, true );

			if( ret != 0 ) return ret;
			if( head != null ) head();
			for( int n = 0;n < cnt;n++ ) {
				num( 768 + n, "SV" + (n + 1), lim[0], lim[1], 99 );
			}
			return 0;
		}

		/// <summary>
		/// EV1～EV3 の見出し
		/// </summary>
		protected static string ev_title( int n )
		{
			return n == 0 ? Properties.Resources.MSG_EV1_SET : n == 1 ? Properties.Resources.MSG_EV2_SET : Properties.Resources.MSG_EV3_SET;
		}

		/// <summary>
		/// イベント n のブロック (1280 + 8n から 動作・動作値・動作すき間・遅延回数・遅延時間、
		/// SR23_Default.cs w_ev・FP33_Event.cs の並び)。cap は 5 つの見出し、lo: 動作は下位バイト。
		/// </summary>
		protected void ev_rows( int n, string[] cap, Action<ComboBox> md, int min, int max, Action<ComboBox> wt, bool lo = false )
		{
			// For example n = 2 gives words 1296..1300.
			int adr = 1280 + 8 * n;

			cmb( adr, cap[0], md );
			// The mode row is the one just added by cmb.
			rows[rows.Count - 1].lo = lo;
			num( adr + 1, cap[1], min, max, 99 );
			num( adr + 2, cap[2], 1, 9999, 99 );
			cmb( adr + 3, cap[3], wt );
			num( adr + 4, cap[4], 0, 9999 );
		}

		/// <summary>
		/// 先に読んだ値で決まる行を足す。0 以外 (読込み失敗) で Reading を止める。
		/// </summary>
		protected virtual uint more_rows()
		{
			return 0;
		}

		public override void Reading()
		{
			short[] buf = new short[10];

			if( more_rows() != 0 ) return;
			if( rows.Exists( r => r.min == SC_L || r.max == SC_H ) ) {
				// Reads two words at 276/277; only if that and 1800/1801 both fail does Reading
				// stop, leaving the rows unread.
				if( Read_data( 276, ref buf[0], 1, false ) != 0 && Read_data( 1800, ref buf[0], 1, true ) != 0 ) return;
				sc_l = buf[0];
				sc_h = buf[1];
			}
			for( int i = 0, n;i < rows.Count;i += n ) {
				// Counts a run of rows with consecutive addresses, at most batch long; e.g. batch
				// 2 with rows 1441, 1442, 1553 reads 1441..1442 in one call, then 1553 alone.
				for( n = 1;i + n < rows.Count && n < batch && rows[i + n].adr == rows[i].adr + n;n++ ) ;
				// On failure the remaining rows keep their earlier val.
				if( Read_data( rows[i].adr, ref buf[0], n - 1, true ) != 0 ) return;
				for( int j = 0;j < n;j++ ) rows[i + j].val = buf[j];
			}
			// exe_flg changes only when at_lock is set and the read succeeds.
			if( at_lock && Read_data( 260, ref buf[0], 0, true ) == 0 ) exe_flg = (buf[0] & 1) != 0;
		}

		public override void Writing()
		{
			if( exe_flg ) return;
			foreach( Row r in rows ) {
				// Every row is written, changed or not.
				if( Write_data( r.adr, r.val, true ) != 0 ) return;
			}
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			foreach( Row r in rows ) {
				// A lo row keeps the high byte read earlier, e.g. 0x0203 with item 5 chosen
				// becomes 0x0205; number rows go through vol_change with the row's dp.
				r.val = (r.fill != null) ? (short)((r.lo ? r.val & 0xff00 : 0) | cmb_get( (ComboBox)r.ctl )) : (short)parent_form.vol_change( r.ctl.Text, r.dp );
			}
			ComExec( 1, true );
		}
	}
}
