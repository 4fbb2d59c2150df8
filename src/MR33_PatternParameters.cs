using System.Collections.Generic;
using priroza.Properties;

namespace priroza
{
	/// <summary>
	/// MR33 の全パターンのパターンごとの値を一つの表で編集する (行がパターン)。MR33_PROG.Writing が 2179～2183 に書く
	/// 実行回数・開始SV・保証ゾーン・PVスタートと、2185～2190 に書く EV1～6 の動作値 (EV4～6 は Writing と同じく 0x1000000 の
	/// とき)。動作値の欄はモード (下位バイト) が動作値を持つ 1～6 のときだけ出す: 偏差 1～4 は lvl_mnmx、絶対値 5/6 は
	/// PV スケール (MR33_PROG.ini_ev_data_get の初期値と同じ表)。MR33 のコードに範囲の無い実行回数・保証ゾーン・PVスタートは
	/// FP23_PatternParameters と同じ範囲。控えと取り消しは MR33_Pattern と同じ。
	/// </summary>
	public class MR33_PatternParameters : MR33_Pattern
	{
		public MR33_PatternParameters( Priroza fm, MR33_PROG pg ) : base( fm, pg )
		{
		}

		protected override void build()
		{
			short[][] lvl = { prog.ptn_ev1, prog.ptn_ev2, prog.ptn_ev3, prog.ptn_ev4, prog.ptn_ev5, prog.ptn_ev6 };
			int evn = ( ( parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x1000000 ) != 0 ) ? 6 : 3;
			List<string> caps = new List<string> { Resources.MSG_PTN_EXEC_CNT, Resources.MSG_START_SV, Resources.MSG_GUA_ZONE, Resources.MSG_PV_START };
			List<cell_at> at = new List<cell_at> {
				r => new cell( prog.exec_cnt, r, 1, 9999, 0 ),
				r => new cell( prog.start_sv, r, prog.sv_l, prog.sv_h, 99 ),
				r => new cell( prog.gua_zone, r, 0, 9999, 99 ),
				r => new cell( prog.pv_start, r, 0, 1, 0 ) };

			Text = Resources.MSG_PT_SET;
			for( int j = 0;j < evn;j++ ) {
				short[] a = lvl[j];
				int md = prog.ev_mode[j] & 0xff, min, max;

				if( md < 1 || md > 6 ) continue;
				min = ( md <= 4 ) ? parent_form.lvl_mnmx[md, 0] : prog.sc_l;
				max = ( md <= 4 ) ? parent_form.lvl_mnmx[md, 1] : prog.sc_h;
				caps.Add( res( "MSG_EV" + ( j + 1 ) ) );
				at.Add( r => new cell( a, r, min, max, 99 ) );
			}
			add_ok_cancel( delegate { end_edit(); } );
			fill_grid( add_grid( 640, 120 ), row_no( prog.ptn_cnt ), caps, at );
		}
	}
}
