using System;

namespace priroza
{
	/// <summary>
	/// SD16A MISC 設定: SD16A_Default の w_misc が書く 1793・1794・1553 (名前はコードに無い)。
	/// 値の範囲は SD1 の表示範囲 -1999～9999 (SD16A_Range)。
	/// </summary>
	public class SD16A_Misc : RegListForm
	{
		public SD16A_Misc( Priroza fm )
			: base( fm, Properties.Resources.MSG_MISC_SET )
		{
			num( 1793, "Reg 1793", -1999, 9999 );
			num( 1794, "Reg 1794", -1999, 9999 );
			num( 1553, "Reg 1553", -1999, 9999 );
		}
	}
}
