using System;

namespace priroza
{
	/// <summary>
	/// SD16A AL1/AL2 設定 (n 0:AL1 1:AL2)。AL n のブロックは 1280 + 8n から:
	/// 動作 (make_almod_cmb)・動作値・ヒステリシス・遅延回数 (SD16A_Default の w_ev が書く 4 語)。
	/// </summary>
	public class SD16A_AL : RegListForm
	{
		public SD16A_AL( Priroza fm, int n )
			: base( fm, n == 0 ? Properties.Resources.MSG_AL1_SET : Properties.Resources.MSG_AL2_SET )
		{
			int adr = 1280 + 8 * n;

			cmb( adr, "AL" + (n + 1) + " Mode", c => parent_form.make_almod_cmb( ref c ) );
			num( adr + 1, "AL" + (n + 1) + " Level", -1999, 9999, 99 );
			num( adr + 2, "Hysteresis", 1, 9999, 99 );
			cmb( adr + 3, "Delay count", "OFF", "1", "2", "3" );
		}
	}
}
