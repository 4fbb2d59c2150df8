using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// SRM10 PID setting: the four sets SRM10_OutPut.cs reads, one per SV No., at 0x400 + 8n for
	/// output 1 and, with two outputs (option bit 0x01), at 0x460 + 8n for output 2. Shown as
	/// SR90_PID shows a set: P, I, D (words 0..2; P 0 is the ON/OFF action, SRM10_OutPut) and the
	/// output limits (words 5, 6). One set at a time; OK writes the words that changed.
	/// </summary>
	public class SRM10_PID : BaseSetForm
	{
		private const int SETS = 4;
		private static readonly int[] ofs = { 0, 1, 2, 5, 6 };
		private static readonly string[] cap = { "P", "I", "D", "OUT_L", "OUT_H" };
		private static readonly int[] max = { 9999, 9999, 9999, 1000, 1000 };
		private static readonly short[] dp = { 1, 0, 0, 1, 1 };

		private int banks;
		private short[, ,] val;                     // [output, set, word]
		private short[, ,] org;                     // as read
		private int cur;
		private ComboBox cmb_no;
		private TextBox[,] txt;

		public SRM10_PID( Priroza fm ) : base( fm )
		{
			banks = (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x01) != 0 ? 2 : 1;
			val = new short[banks, SETS, 8];
			this.Text = Properties.Resources.MSG_PID_SET;
			this.Load += new EventHandler( SRM10_PID_Load );
		}

		private static short adr( int b, int n )
		{
			return (short)(0x400 + 0x60 * b + 8 * n);
		}

		public override void Reading()
		{
			short[] buf = new short[8];

			for( int b = 0; b < banks; b++ ) {
				for( int n = 0; n < SETS; n++ ) {
					if( Read_data( adr( b, n ), ref buf[0], 7, true, false, false, 1 ) != 0 ) return;
					for( int w = 0; w < 8; w++ ) val[b, n, w] = buf[w];
				}
			}
		}

		public override void Writing()
		{
			for( int b = 0; b < banks; b++ ) {
				for( int n = 0; n < SETS; n++ ) {
					foreach( int w in ofs ) {
						if( val[b, n, w] == org[b, n, w] ) continue;
						if( Write_data( (short)(adr( b, n ) + w), val[b, n, w], true, false, false, 1 ) != 0 ) return;
					}
				}
			}
		}

		private void SRM10_PID_Load( object sender, EventArgs e )
		{
			struct_cmbbox[] no_tbl = new struct_cmbbox[SETS];

			ComExec( 0, true );
			org = (short[, ,])val.Clone();
			for( int n = 0; n < SETS; n++ ) no_tbl[n] = new struct_cmbbox( n, (n + 1).ToString() );
			cmb_no = add_cmb( Properties.Resources.MSG_PID_NO );
			parent_form.make_cmb( ref cmb_no, no_tbl );
			txt = new TextBox[banks, ofs.Length];
			for( int b = 0; b < banks; b++ ) {
				for( int k = 0; k < ofs.Length; k++ ) {
					txt[b, k] = add_num( cap[k] + (b == 0 ? "" : " (OUT2)"), 0, max[k], dp[k] );
				}
			}
			show( 0 );
			cmb_no.SelectedIndexChanged += delegate { keep(); show( cmb_no.SelectedIndex ); };
			add_ok_cancel( btn_ok_Click );
		}

		private void show( int n )
		{
			cur = n;
			for( int b = 0; b < banks; b++ ) {
				for( int k = 0; k < ofs.Length; k++ ) txt[b, k].Text = parent_form.text_change( val[b, n, ofs[k]], dp[k] );
			}
		}

		private void keep()
		{
			for( int b = 0; b < banks; b++ ) {
				for( int k = 0; k < ofs.Length; k++ ) val[b, cur, ofs[k]] = (short)parent_form.vol_change( txt[b, k].Text, dp[k] );
			}
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			keep();
			ComExec( 1, true );
		}
	}
}
