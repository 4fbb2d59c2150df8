using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// 設定ダイアログの基底クラス。
	/// Reading で調節計から読み込み、Writing で書き込む。どちらも ComExec から呼び、
	/// その間は監視スレッドの通信を止める。
	/// </summary>
	public class BaseSetForm : Form
	{
		protected Priroza parent_form;
		public const uint NO_ERR = 0;      // Read_data / Write_data の正常終了

		public BaseSetForm()
		{
		}

		public BaseSetForm( Priroza fm )
		{
			parent_form = fm;
			this.StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// 調節計からの読込み処理
		/// </summary>
		public virtual void Reading()
		{
		}

		/// <summary>
		/// 調節計への書込み処理
		/// </summary>
		public virtual void Writing()
		{
		}

		/// <summary>
		/// 読込み(0)・書込み(0以外)の実行。cur が true の間は待ちカーソルを出す。
		/// </summary>
		public void ComExec( int mode, bool cur = false )
		{
			Cursor old = Cursor.Current;

			if( cur ) {
				Cursor.Current = Cursors.WaitCursor;
			}
			try {
				lock( parent_form.com_lock ) {
					if( mode == 0 ) {
						Reading();
					}
					else {
						Writing();
					}
				}
			}
			finally {
				Cursor.Current = old;
			}
		}

		/// <summary>
		/// 選択中の調節計からの読込み。len+1 語を data から順に格納する。
		/// sub_flg が true のときは sub をサブアドレスとして使う。
		/// reserved は呼び出し側が常に false を渡す。
		/// 戻り値 0:正常 それ以外:Com_Read の結果
		/// </summary>
		public uint Read_data( short adr, ref short data, int len, bool err_msg = true, bool reserved = false, bool sub_flg = false, uint sub = 1 )
		{
			m_infomation info = parent_form.m_machine_type[parent_form.m_sel_index];

			return Read_data_machine( info.m_no, adr, ref data, len, sub_flg ? sub : (uint)info.m_sub, err_msg );
		}

		/// <summary>
		/// 選択中の調節計のサブアドレス sub からの読込み
		/// </summary>
		public uint Read_data_sub( short adr, ref short data, int len, uint sub )
		{
			return Read_data( adr, ref data, len, true, false, true, sub );
		}

		/// <summary>
		/// 機器アドレス no・サブアドレス sub の調節計からの読込み
		/// </summary>
		unsafe public uint Read_data_machine( short no, short adr, ref short data, int len, uint sub, bool err_msg = true )
		{
			uint ret;

			fixed( short* p = &data ) {
				ret = parent_form.Com_Read( parent_form.m_com_str, no, adr, parent_form.m_com_bcc, p, (byte)len, (short)sub );
			}
			if( ret != 0 && err_msg ) {
				com_err( ret );
			}
			return ret;
		}

		/// <summary>
		/// 選択中の調節計への書込み。引数は Read_data と同じ。
		/// </summary>
		public uint Write_data( short adr, short data, bool err_msg = true, bool reserved = false, bool sub_flg = false, uint sub = 1 )
		{
			m_infomation info = parent_form.m_machine_type[parent_form.m_sel_index];
			uint ret = parent_form.Com_Write( parent_form.m_com_str, info.m_no, adr, parent_form.m_com_bcc, data, (short)(sub_flg ? sub : (uint)info.m_sub) );

			if( ret != 0 && err_msg ) {
				com_err( ret );
			}
			return ret;
		}

		#region 画面作成 (コードで配置する設定画面の共通部品)
		private int row_y = 12;     // 次の行の位置

		/// <summary>
		/// 見出しラベルと入力コントロールを一行に置く
		/// </summary>
		protected T add_row<T>( string caption, T ctl ) where T : Control
		{
			Label lbl = new Label();

			lbl.Text = caption;
			lbl.AutoSize = true;
			lbl.Location = new System.Drawing.Point( 12, row_y + 4 );
			ctl.Location = new System.Drawing.Point( 160, row_y );
			ctl.Width = 120;
			this.Controls.Add( lbl );
			this.Controls.Add( ctl );
			row_y += 28;
			return ctl;
		}

		/// <summary>
		/// 数値入力欄。入る範囲を表示欄に出し、離れるときに min～max に収める。
		/// </summary>
		protected TextBox add_num( string caption, int min, int max, short dp = 0 )
		{
			TextBox txt = add_row( caption, new TextBox() );

			txt.Enter += delegate {
				parent_form.Para_Rang_Label( caption + " (" + parent_form.text_change( (short)min, dp ) + " - " + parent_form.text_change( (short)max, dp ) + ")" );
			};
			txt.Leave += delegate {
				int vol = parent_form.vol_change( txt.Text, dp );
				parent_form.vol_check( ref vol, min, max );
				txt.Text = parent_form.text_change( (short)vol, dp );
				parent_form.Para_Rang_Label( "" );
			};
			return txt;
		}

		/// <summary>
		/// 選択欄 (一覧からのみ選ぶ)
		/// </summary>
		protected ComboBox add_cmb( string caption )
		{
			ComboBox cmb = add_row( caption, new ComboBox() );

			cmb.DropDownStyle = ComboBoxStyle.DropDownList;
			return cmb;
		}

		/// <summary>
		/// イベントのモード md の動作値の範囲 (SR23_Form・FP33_Form)。動作値を持たないモードは false。
		/// </summary>
		public virtual bool lvl_range( short md, out int min, out int max )
		{
			min = max = 0;
			return false;
		}

		/// <summary>
		/// 動作値をモード md の範囲に収める
		/// </summary>
		public void txt_evlvl_check( short md, ref int val )
		{
			int min, max;

			if( lvl_range( md, out min, out max ) ) {
				parent_form.vol_check( ref val, min, max );
			}
		}

		/// <summary>
		/// 表 tbl の選択行を足して値 val を選ぶ
		/// </summary>
		protected ComboBox add_sel( string caption, int val, params struct_cmbbox[] tbl )
		{
			ComboBox cmb = add_cmb( caption );

			parent_form.make_cmb( ref cmb, tbl );
			cmb_set( cmb, val );
			return cmb;
		}

		/// <summary>
		/// 表の値 (winx) を選ぶ。表に無い値のときは先頭を選ぶ。
		/// </summary>
		protected void cmb_set( ComboBox cmb, int val )
		{
			cmb.SelectedValue = (short)val;
			if( cmb.SelectedIndex < 0 && cmb.Items.Count > 0 ) {
				cmb.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// 選ばれている表の値 (winx)
		/// </summary>
		protected short cmb_get( ComboBox cmb )
		{
			return (short)cmb.SelectedValue;
		}

		/// <summary>
		/// OK・Cancel を最後の行の下に置いて画面の大きさを決める。OK で ok が呼ばれる。
		/// </summary>
		protected void add_ok_cancel( EventHandler ok )
		{
			Button btn_ok = new Button();
			Button btn_cancel = new Button();

			btn_ok.Text = "OK";
			btn_ok.DialogResult = DialogResult.OK;
			btn_ok.Location = new System.Drawing.Point( 120, row_y + 8 );
			btn_ok.Click += ok;
			btn_cancel.Text = "Cancel";
			btn_cancel.DialogResult = DialogResult.Cancel;
			btn_cancel.Location = new System.Drawing.Point( 205, row_y + 8 );
			this.Controls.Add( btn_ok );
			this.Controls.Add( btn_cancel );
			this.AcceptButton = btn_ok;
			this.CancelButton = btn_cancel;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new System.Drawing.Size( 296, row_y + 44 );
		}
		#endregion 画面作成

		/// <summary>
		/// 通信エラー表示 (アドレスとエラーコード)
		/// </summary>
		private void com_err( uint ret )
		{
			string msg = priroza.Properties.Resources.MSG_COM_ERR + " (" + (ret & 0xffff).ToString( "X4" ) + ":" + ((ret >> 16) & 0xff).ToString( "X2" ) + ")";
			MessageBox.Show( this, msg, priroza.Properties.Resources.MSG_ERR, MessageBoxButtons.OK, MessageBoxIcon.Error );
		}
	}
}
