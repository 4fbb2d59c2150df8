using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Remote SV setting of SR80, SR90 and MR13: REM_L, REM_H, REM_b, REM_f at 788..791, the
	/// block FP33_REM.cs and MR33_REM.cs read and write and SR23_Default.cs w_rem resets. REM_L and
	/// REM_H stay inside the PV scale at 1800/1801 (the range block SD16A_Range.cs reads for SR9);
	/// REM_b and REM_f take MR33_REM's limits. Bit 0 of the status word 260 locks the dialog, as in
	/// FP33_REM.
	/// </summary>
	public class SR80_REM : BaseSetForm
	{
		private static readonly string[] cap = { "REM_L", "REM_H", "REM_b", "REM_f (Sec)" };
		private static readonly short[] dp = { 99, 99, 99, 0 };

		private short[] rem = new short[4];         // REM_L, REM_H, REM_b, REM_f
		private short[] sc = new short[2];          // Sc_L, Sc_H
		private bool exe_flg = false;
		private TextBox[] txt = new TextBox[4];

		public SR80_REM( Priroza fm ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_REM_SET;
			this.Load += new EventHandler( SR80_REM_Load );
		}

		public override void Reading()
		{
			short st = 0;

			if( Read_data( 1800, ref sc[0], 1, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 788, ref rem[0], 3, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 260, ref st, 0, true, false, false, 1 ) != 0 ) return;
			if( (st & 0x01) != 0 ) {
				exe_flg = true;
			}
		}

		public override void Writing()
		{
			if( exe_flg ) return;
			for( int i = 0; i < rem.Length; i++ ) {
				if( Write_data( (short)(788 + i), rem[i], true, false, false, 1 ) != 0 ) return;
			}
		}

		private void SR80_REM_Load( object sender, EventArgs e )
		{
			int[] min = { 0, 0, -1999, 0 };
			int[] max = { 0, 0, 5000, 100 };

			ComExec( 0, true );
			min[0] = min[1] = Math.Min( sc[0], sc[1] );
			max[0] = max[1] = Math.Max( sc[0], sc[1] );
			for( int i = 0; i < rem.Length; i++ ) {
				txt[i] = add_num( cap[i], min[i], max[i], dp[i] );
				txt[i].Text = parent_form.text_change( rem[i], dp[i] );
				txt[i].Enabled = !exe_flg;
			}
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			for( int i = 0; i < rem.Length; i++ ) {
				rem[i] = (short)parent_form.vol_change( txt[i].Text, dp[i] );
			}
			ComExec( 1, true );
		}
	}
}
