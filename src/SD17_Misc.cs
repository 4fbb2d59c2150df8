using System;

namespace priroza
{
	/// <summary>
	/// SD17 MISC 設定: SD16A_Default の w_screen が書く語 (オプション 0x00010000 のとき) を、
	/// 同じオプション条件で並べる。831 は 0x00020000、1275 は 0x20000000、1276 は両方のとき。
	/// </summary>
	public class SD17_Misc : RegListForm
	{
		public SD17_Misc( Priroza fm )
			: base( fm, Properties.Resources.MSG_MISC2_SET )
		{
			uint op = fm.m_machine_type[fm.m_sel_index].m_op_flg;

			num( 830, "Reg 830", -1999, 9999 );
			if( (op & 0x00020000u) != 0 ) num( 831, "Reg 831", -1999, 9999 );
			if( (op & 0x20000000u) != 0 ) num( 1275, "Reg 1275", -1999, 9999 );
			if( (op & 0x20020000u) == 0x20020000u ) num( 1276, "Reg 1276", -1999, 9999 );
			num( 1457, "Reg 1457", -1999, 9999 );
		}
	}
}
