using System;

namespace priroza
{
	/// <summary>
	/// MDM57 EV1～EV8 設定 (n 0～7)。MDM57 のコードにレジスタは無いので、他機種のイベント画面
	/// (FP33_Event・SR23_DO2・SR23_Default の 8 語ブロック) に倣う: EV n は 1280 + 8n から
	/// 動作・動作値・動作すき間・遅延回数・遅延時間。動作の一覧は 57 系の make_MRH57ev_cmb。
	/// </summary>
	public class MDM57_Event : RegListForm
	{
		public MDM57_Event( Priroza fm, int n )
			: base( fm, "EV" + (n + 1) + " " + Properties.Resources.MSG_EV_SET )
		{
			string ev = "EV" + (n + 1);

			ev_rows( n, new[] { ev + " Mode", ev + " Level", "Differential", "Delay count", "Delay time" }, c => fm.make_MRH57ev_cmb( ref c ), short.MinValue, short.MaxValue, list( "OFF", "1", "2", "3" ) );
		}
	}
}
