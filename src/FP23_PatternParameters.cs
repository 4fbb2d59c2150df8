/*
 * Builds a single grid with one row per pattern in place of the base build, so FP23_Pattern's step
 * grids are not laid out here. The fixed columns come first. Then the loop walks the sixteen EV/DO
 * mode words and adds a column only for each word that passes every check, each column bound to
 * its own level array and range.
 */
using System;
using System.Collections.Generic;
using priroza.Properties;

namespace priroza
{
	/// <summary>
	/// FP23 の全パターンのパターンごとの値を一つの表で編集する (行がパターン)。FP23_PROG.Writing が 2306～2316 に書く
	/// 開始ステップ・実行回数・開始SV・保証ゾーン・保証時間・PVスタート・繰返し開始/終了ステップ・繰返し回数と、
	/// 2322～2337 に書くパターンごとの EV1～3/DO1～13 の動作値 (Writing と同じ条件: モード語の CH が m_sub-1、
	/// 機能が 1～6、DO6～9 は OP_DIO、DO10～13 は OP_DO のときの欄だけ出す)。
	/// 控えと取り消しは FP23_Pattern と同じ (make_save_data / read_save_data)。
	/// </summary>
	public class FP23_PatternParameters : FP23_Pattern
	{
		public FP23_PatternParameters( Priroza fm, FP23_PROG pg ) : base( fm, pg )
		{
		}

		protected override void build()
		{
			// The 3 EV modes go to 0..2 and the 13 DO modes to 3..15, the same order as lvl.
			short[] md = new short[16];
			short[][] lvl = { prog.ptn_ev1, prog.ptn_ev2, prog.ptn_ev3, prog.ptn_do1, prog.ptn_do2, prog.ptn_do3, prog.ptn_do4, prog.ptn_do5,
							  prog.ptn_do6, prog.ptn_do7, prog.ptn_do8, prog.ptn_do9, prog.ptn_do10, prog.ptn_do11, prog.ptn_do12, prog.ptn_do13 };
			short[] end = prog.end_step;
			List<string> caps = new List<string> { Resources.MSG_START_STP, Resources.MSG_PTN_EXEC_CNT, Resources.MSG_START_SV, Resources.MSG_GUA_ZONE,
				Resources.MSG_GUA_TIME, Resources.MSG_PV_START, Resources.MSG_RPT_SSTEP, Resources.MSG_RPT_ESTEP, Resources.MSG_STEP_RPT };
			// Through Math.Min the step columns run from 1 to end_step, or 0 to 0 for a pattern
			// with no steps; for example, end 12 gives 1..12.
			List<cell_at> at = new List<cell_at> {
				r => new cell( prog.str_step, r, Math.Min( 1, (int)end[r] ), end[r], 0 ),
				r => new cell( prog.exec_cnt, r, 1, 9999, 0 ),
				r => new cell( prog.start_sv, r, prog.sv_l, prog.sv_h, 99 ),
				r => new cell( prog.gua_zone, r, 0, 9999, 99 ),
				r => new cell( prog.gua_time, r, 0, 0, TM ),
				r => new cell( prog.pv_start, r, 0, 1, 0 ),
				r => new cell( prog.rep_sstp, r, Math.Min( 1, (int)end[r] ), end[r], 0 ),
				r => new cell( prog.rep_estp, r, Math.Min( 1, (int)end[r] ), end[r], 0 ),
				r => new cell( prog.rep_scnt, r, 0, 9999, 0 ) };

			Text = Resources.MSG_PT_SET;
			prog.ev_mode.CopyTo( md, 0 );
			prog.do_mode.CopyTo( md, 3 );
			for( int j = 0;j < md.Length;j++ ) {
				// a, min and max are declared inside the loop, so each added lambda keeps its own
				// array and range.
				short[] a = lvl[j];
				int min, max;

				if( j >= 8 && j < 12 && ( prog.m_op_flg & SR23_Form.OP_DIO ) != SR23_Form.OP_DIO ) continue;
				if( j >= 12 && ( prog.m_op_flg & SR23_Form.OP_DO ) != SR23_Form.OP_DO ) continue;
				if( ( md[j] >> 8 ) != parent_form.m_machine_type[parent_form.m_sel_index].m_sub - 1 ) continue;
				if( ( md[j] & 0xff ) > 6 || !prog.lvl_range( (short)( md[j] & 0xff ), out min, out max ) ) continue;
				// j 3 gives MSG_DO1 and j 15 gives MSG_DO13.
				caps.Add( j < 3 ? res( "MSG_EV" + ( j + 1 ) ) : res( "MSG_DO" + ( j - 2 ) ) );
				at.Add( r => new cell( a, r, min, max, 99 ) );
			}
			add_ok_cancel( delegate { end_edit(); } );
			fill_grid( add_grid( 760, 300 ), row_no( prog.ptn_cnt ), caps, at );
		}
	}
}
