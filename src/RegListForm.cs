using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// 一行一レジスタの設定画面 (SD16A/SD17/MDM57 の設定画面が共用)。
	/// 派生クラスはコンストラクタで num/cmb で行を並べる。Reading は行の順に一語ずつ読み、
	/// OK で行の順に一語ずつ書く。どちらも最初の失敗で止まる。
	/// </summary>
	public class RegListForm : BaseSetForm
	{
		private class Row
		{
			public short adr;
			public string cap;
			public int min;
			public int max;
			public short dp;
			public Action<ComboBox> fill;       // null: 数値入力欄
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
						cmb_set( cmb, r.val );
						r.ctl = cmb;
					}
					else {
						TextBox txt = add_num( r.cap, r.min, r.max, r.dp );
						txt.Text = parent_form.text_change( r.val, r.dp );
						r.ctl = txt;
					}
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
			struct_cmbbox[] tbl = new struct_cmbbox[items.Length];

			for( int i = 0;i < items.Length;i++ ) {
				tbl[i] = new struct_cmbbox( i, items[i] );
			}
			cmb( adr, cap, c => parent_form.make_cmb( ref c, tbl ) );
		}

		public override void Reading()
		{
			foreach( Row r in rows ) {
				if( Read_data( r.adr, ref r.val, 0, true, false, false, 1 ) != 0 ) return;
			}
		}

		public override void Writing()
		{
			foreach( Row r in rows ) {
				if( Write_data( r.adr, r.val, true, false, false, 1 ) != 0 ) return;
			}
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			foreach( Row r in rows ) {
				r.val = (r.fill != null) ? cmb_get( (ComboBox)r.ctl ) : (short)parent_form.vol_change( r.ctl.Text, r.dp );
			}
			ComExec( 1, true );
		}
	}
}
