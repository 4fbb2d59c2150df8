using System;

namespace priroza
{
	/// <summary>
	/// MDM57 MISC 設定。MDM57 のコードにレジスタは無いので、SD16A_Default がイベント
	/// オプション (0x20000000) のときだけ書くイベント共通の語 1275・1276 に倣う (名前はコードに無い)。
	/// </summary>
	public class MDM57_Misc : RegListForm
	{
		public MDM57_Misc( Priroza fm )
			: base( fm, Properties.Resources.MSG_MISC_SET )
		{
			num( 1275, "Reg 1275", short.MinValue, short.MaxValue );
			num( 1276, "Reg 1276", short.MinValue, short.MaxValue );
		}
	}
}
