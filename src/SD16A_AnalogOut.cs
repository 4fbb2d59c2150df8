using System;

namespace priroza
{
	/// <summary>
	/// SD16A アナログ出力設定: 出力スケール下限 1441・上限 1442 (SD16A_Default の w_ana)。
	/// PV と同じ小数点で、SD1 の表示範囲 -1999～9999。
	/// </summary>
	public class SD16A_AnalogOut : RegListForm
	{
		public SD16A_AnalogOut( Priroza fm )
			: base( fm, Properties.Resources.MSG_ANA_SET )
		{
			num( 1441, "AO_L", -1999, 9999, 99 );
			num( 1442, "AO_H", -1999, 9999, 99 );
		}
	}
}
