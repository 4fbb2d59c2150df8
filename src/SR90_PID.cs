using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// PID setting of SR90 (n = -1: its one PID set), SR80 (n = 0, 1) and SRS10A (n = 0..2:
	/// PID 1..3). PID set n+1 is the eight-register block at 1024 + 8n: SR23_Default.cs w_pid
	/// writes ten such blocks, and SRM10_OutPut.cs reads 1024 + 8i as the output-1 type (0 is
	/// two-position) and 1029/1030 + 8i as the output limits (SR23_Default writes 0 and 1000 there).
	/// </summary>
	public class SR90_PID : BaseSetForm
	{
		// Shown registers of the block: offset, caption, min, max, dp
		private static readonly int[] ofs = { 0, 1, 2, 5, 6 };
		private static readonly string[] cap = { "P", "I", "D", "OUT_L", "OUT_H" };
		private static readonly int[] max = { 9999, 9999, 9999, 1000, 1000 };
		private static readonly short[] dp = { 1, 0, 0, 1, 1 };

		private short adr;                          // first register of the set
		private short[] pid = new short[8];
		private TextBox[] txt = new TextBox[5];

		public SR90_PID( Priroza fm, int n ) : base( fm )
		{
			adr = (short)(1024 + 8 * Math.Max( n, 0 ));
			this.Text = Properties.Resources.MSG_PID_SET + (n >= 0 ? " " + (n + 1) : "");
			this.Load += new EventHandler( SR90_PID_Load );
		}

		public override void Reading()
		{
			Read_data( adr, ref pid[0], 7, true, false, false, 1 );
		}

		public override void Writing()
		{
			for( int i = 0; i < ofs.Length; i++ ) {
				if( Write_data( (short)(adr + ofs[i]), pid[ofs[i]], true, false, false, 1 ) != 0 ) return;
			}
		}

		private void SR90_PID_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			for( int i = 0; i < ofs.Length; i++ ) {
				txt[i] = add_num( cap[i], 0, max[i], dp[i] );
				txt[i].Text = parent_form.text_change( pid[ofs[i]], dp[i] );
			}
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			for( int i = 0; i < ofs.Length; i++ ) {
				pid[ofs[i]] = (short)parent_form.vol_change( txt[i].Text, dp[i] );
			}
			ComExec( 1, true );
		}
	}
}
