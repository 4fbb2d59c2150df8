using System;
using System.Drawing;
using System.Windows.Forms;
using priroza.Properties;

namespace priroza
{
	/// <summary>
	/// FP23 の DI 機能の割付け。DI1～4 は 1408～1411、オプション OP_DIO (0x400) があれば DI5～10 の 1412～1417
	/// (SR23_Default.w_di、FP23_PROG.Reading が 1408 から 10 語読む)。一語の上位バイトが CH (0:CH1 1:CH2 2:両方)、
	/// 下位バイトが機能。機能番号の意味でコードから分かるのは 5 (FIX/PROG) と 8～11 (スタートパターン選択) だけ
	/// (FP23_PROG.Reading)、他は番号で出す。260 bit0 (運転中) のときは書き込まない (FP23_DO2 と同じ)。
	/// </summary>
	public class FP23_DI : SR23_Form
	{
		private short[] di = new short[10];
		private bool exe_flg;
		private ComboBox[] c_fn = new ComboBox[10];
		private ComboBox[] c_ch = new ComboBox[10];

		public FP23_DI( Priroza fm ) : base( fm )
		{
			Text = Resources.MSG_DI_SET;
			Load += FP23_DI_Load;
		}

		private int di_cnt { get { return ( m_op_flg & OP_DIO ) != 0 ? 10 : 4; } }

		public override void Reading()
		{
			short wk = 0;

			if( Read_data( 95, ref wk, 0, true, false, false, 1 ) != 0 ) return;
			m_op_flg = (ushort)wk;
			if( Read_data( 96, ref io_mode, 0, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 1408, ref di[0], di_cnt - 1, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 260, ref wk, 0, true, false, false, 1 ) != 0 ) return;
			exe_flg = ( wk & 1 ) != 0;
		}

		public override void Writing()
		{
			if( exe_flg ) return;
			for( int i = 0;i < di_cnt;i++ ) {
				if( Write_data( (short)( 1408 + i ), di[i], true, false, false, 1 ) != 0 ) return;
			}
		}

		private static string fn_name( int fn )
		{
			return fn == 0 ? "NON" : fn == 5 ? "FIX/PROG" : ( fn >= 8 && fn <= 11 ) ? "SPtn" + ( fn - 7 ) : fn.ToString();
		}

		private void FP23_DI_Load( object sender, EventArgs e )
		{
			bool ch_on;

			ComExec( 0, true );
			ch_on = io_mode >= parent_form.IOMD_2IN1OUTD;
			for( int i = 0;i < di_cnt;i++ ) {
				// 一覧に無い番号が読めたときもそのまま選べるよう、読んだ番号まで並べる
				struct_cmbbox[] tbl = new struct_cmbbox[Math.Max( 12, ( di[i] & 0xff ) + 1 )];

				for( int j = 0;j < tbl.Length;j++ ) {
					tbl[j] = new struct_cmbbox( j, fn_name( j ) );
				}
				c_fn[i] = add_cmb( Resources.MSG_DI + ( i + 1 ) );
				parent_form.make_cmb( ref c_fn[i], tbl );
				cmb_set( c_fn[i], di[i] & 0xff );
				c_fn[i].Enabled = !exe_flg;
				if( ch_on ) {
					c_ch[i] = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 70, Enabled = !exe_flg };
					c_ch[i].Location = new Point( c_fn[i].Right + 8, c_fn[i].Top );
					c_ch[i].Items.AddRange( new object[] { "CH1", "CH2", "CH1/2" } );
					Controls.Add( c_ch[i] );
					c_ch[i].SelectedIndex = Math.Min( ( di[i] >> 8 ) & 0xff, 2 );
				}
			}
			add_ok_cancel( btn_ok_Click );
			if( ch_on ) {
				ClientSize = new Size( ClientSize.Width + 80, ClientSize.Height );
			}
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			for( int i = 0;i < di_cnt;i++ ) {
				int ch = c_ch[i] != null ? c_ch[i].SelectedIndex << 8 : di[i] & 0xff00;

				di[i] = (short)( ch | ( cmb_get( c_fn[i] ) & 0xff ) );
			}
			ComExec( 1, true );
		}
	}
}
