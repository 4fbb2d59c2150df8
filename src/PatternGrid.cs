/*
 * Base for dialogs that edit pattern values in grids. Each grid cell carries, in its Tag, a cell
 * record naming one array element, its limits and its display format. Subclasses supply save,
 * undo, build and time_chk. Load calls save before build, and FormClosed calls undo unless the
 * result is OK. An edit goes from CellEndEdit through parse into the array, then back through fmt
 * to the cell text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using priroza.Properties;

namespace priroza
{
	/// <summary>
	/// パターンを表で編集する画面の共通部分 (FP23_Pattern, FP23_PatternParameters, MR33_Pattern, MR33_PatternParameters)。
	/// 渡されたプログラム画面 (FP23_PROG / MR33_PROG) の値を直接書き換え、調節計へはその画面の OK で書く。
	/// 開くときに save (make_save_data) で控え、OK 以外で閉じたら undo (read_save_data) で戻す。
	/// 表の一欄は値の配列の一要素に結び付き、入力は範囲に収めて配列へ入れる。
	/// </summary>
	public abstract class PatternGrid : BaseSetForm
	{
		/// <summary>
		/// fmt and parse treat any dp of 0 or above as a decimal count for the number converters;
		/// only these two negative values select time handling.
		/// </summary>
		protected const short TM = -1, TM_OFF = -2;     // 時間 (HH:MM)、OFF(-1) もある時間
		/// <summary>
		/// Every grid created by add_grid is kept here, so end_edit can commit pending edits in all
		/// of them.
		/// </summary>
		private List<DataGridView> grids = new List<DataGridView>();

		/// <summary>表の一欄: 値の配列と添字、範囲、小数点 (99:機種の小数点、TM/TM_OFF:時間)</summary>
		protected struct cell
		{
			public Array arr;
			public int idx, min, max;
			public short dp;

			public cell( Array a, int i, int mn, int mx, short d )
			{
				arr = a; idx = i; min = mn; max = mx; dp = d;
			}
		}
		protected delegate cell cell_at( int row );

		protected PatternGrid( Priroza fm ) : base( fm )
		{
			// The snapshot is taken on Load, before any cell can be edited.
			Load += delegate {
				save();
				build();
			};
			FormClosed += delegate {
				// Cancel, the close box or any other result restores the snapshot; only OK leaves
				// the edited arrays in place.
				if( DialogResult != DialogResult.OK ) {
					undo();
				}
			};
		}

		protected abstract void save();
		protected abstract void undo();
		// 時間の入力 (プログラム画面の TimeChk: H:M～HH:MM)
		protected abstract bool time_chk( ref string s );
		protected abstract void build();

		/// <summary>
		/// パターン p の題、ステップ数 n (0～max) の欄と OK・Cancel。欄を離れるとき・OK でステップ数を set_count に渡す。
		/// </summary>
		protected void add_count( int p, short n, int max )
		{
			TextBox txt = add_num( Resources.MSG_END_STEP, 0, max, 0 );
			// Shared by Leave and by OK, so a count typed and confirmed with OK without leaving
			// the box is still passed to set_count.
			EventHandler chg = delegate {
				int v = parent_form.vol_change( txt.Text, 0 );

				parent_form.vol_check( ref v, 0, max );
				set_count( v );
			};

			Text = Resources.MSG_PATTERN + " " + ( p + 1 );
			txt.Text = n.ToString();
			txt.Leave += chg;
			add_ok_cancel( delegate( object s, EventArgs e ) {
				// The count is handled first, then end_edit commits any cell still in edit mode,
				// so its value reaches the array before the dialog closes.
				chg( s, e );
				end_edit();
			} );
		}

		protected virtual void set_count( int n )
		{
		}

		protected static string res( string name )
		{
			// ResourceManager.GetString returns null for a name the resources do not hold.
			return Resources.ResourceManager.GetString( name, Resources.Culture );
		}

		/// <summary>
		/// OK・Cancel の上に表を置く (add_ok_cancel の後で呼ぶ)
		/// </summary>
		protected DataGridView add_grid( int w, int h )
		{
			DataGridView g = new DataGridView();
			// AcceptButton and CancelButton are cast and moved here, so add_ok_cancel must already
			// have set them.
			Button ok = (Button)AcceptButton, cancel = (Button)CancelButton;

			g.AllowUserToAddRows = g.AllowUserToDeleteRows = g.AllowUserToResizeRows = false;
			g.RowHeadersWidth = 80;
			// The grid takes the place just above OK, and the buttons and client height then grow
			// by h + 8. Example: OK at top 100 with h 200 puts the grid at top 92 and OK at 308.
			g.SetBounds( 12, ok.Top - 8, w, h );
			g.CellEndEdit += grid_end;
			ok.Top += h + 8;
			cancel.Top += h + 8;
			ClientSize = new Size( Math.Max( ClientSize.Width, w + 24 ), ClientSize.Height + h + 8 );
			Controls.Add( g );
			grids.Add( g );
			return g;
		}

		/// <summary>
		/// Columns and rows are rebuilt on each call. at needs one entry per caption; each entry is
		/// called with the row index to get that cell's record.
		/// </summary>
		protected void fill_grid( DataGridView g, string[] rows, IList<string> caps, IList<cell_at> at )
		{
			g.Rows.Clear();
			g.Columns.Clear();
			for( int c = 0;c < caps.Count;c++ ) {
				g.Columns[g.Columns.Add( "c" + c, caps[c] )].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			for( int r = 0;r < rows.Length;r++ ) {
				g.Rows.Add();
				g.Rows[r].HeaderCell.Value = rows[r];
				for( int c = 0;c < caps.Count;c++ ) {
					cell k = at[c]( r );

					g[c, r].Tag = k;
					// The element is read through Convert.ToInt32, so short and int arrays display
					// the same way.
					g[c, r].Value = fmt( k, Convert.ToInt32( k.arr.GetValue( k.idx ) ) );
				}
			}
		}

		/// <summary>
		/// 行の見出し 1～n
		/// </summary>
		protected static string[] row_no( int n )
		{
			string[] rows = new string[n];

			// Example: row_no(3) gives "1", "2", "3".
			for( int i = 0;i < n;i++ ) rows[i] = ( i + 1 ).ToString();
			return rows;
		}

		protected void end_edit()
		{
			foreach( DataGridView g in grids ) {
				g.EndEdit();
			}
		}

		// 入力を範囲に収めて配列へ入れ、表示し直す
		private void grid_end( object sender, DataGridViewCellEventArgs e )
		{
			DataGridViewCell c = ( (DataGridView)sender )[e.ColumnIndex, e.RowIndex];
			cell k = (cell)c.Tag;
			int v = parse( k, Convert.ToString( c.Value ) );

			// SetValue needs the exact element type: an int is boxed for int[], and the value is
			// narrowed to short for every other array.
			k.arr.SetValue( k.arr is int[] ? (object)v : (object)(short)v, k.idx );
			c.Value = fmt( k, v );
		}

		private string fmt( cell k, int v )
		{
			if( k.dp >= 0 ) {
				return parent_form.text_32bit_change( v, k.dp );
			}
			// Time cells pass the value as short, with a last argument of 1 for TM_OFF and 0 for
			// TM.
			return parent_form.time_change( (short)v, 1, 0, (short)( k.dp == TM_OFF ? 1 : 0 ) );
		}

		// 時間は time_chk の形だけ受け付け、違えば 00:00 (プログラム画面の ts_time_check と同じ)
		private int parse( cell k, string s )
		{
			int v;

			if( k.dp >= 0 ) {
				v = parent_form.vol_change( s, k.dp );
				parent_form.vol_check( ref v, k.min, k.max );
				return v;
			}
			s = s.Trim();
			// OFF, in any letter case, is accepted only in TM_OFF cells and is stored as -1.
			if( k.dp == TM_OFF && s.ToUpper() == "OFF" ) {
				return -1;
			}
			if( time_chk( ref s ) ) {
				return parent_form.vol_time_change( s, 1 );
			}
			// A rejected time shows the parameter error and stores 0, which fmt then redisplays as
			// a time.
			MessageBox.Show( Resources.MSG_PARA_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Hand );
			return 0;
		}
	}
}
