/*
 * Edits one pattern held in the FP23_PROG arrays. build lays out the grids. fill binds each column
 * to a program array through a lambda from grid row to cell, and runs again after set_count
 * changes the count. save, undo and time_chk pass straight to prog.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using priroza.Properties;

namespace priroza
{
	/// <summary>
	/// FP23 パターン一本 (prog.ptn_index) の編集: ステップ数 (end_step)、ステップごとの SV・時間・PID、
	/// タイムシグナル TS1～8 (旧形式 version_info 0: パターンごとの ON/OFF ステップと ON/OFF 時間。
	/// 新形式は FP23_Pattern_Seven: ステップごとの ON/OFF 時間)。
	/// 控えと取り消し、表の部品は PatternGrid。ステップは全パターン通しの配列 (get_step_index) なので、
	/// ステップ数を変えると後ろのパターンのステップを step_info_copy でずらし、増えた分を step_info_ini で初期化する。
	/// </summary>
	public class FP23_Pattern : PatternGrid
	{
		/// <summary>
		/// Protected so that FP23_PatternParameters can build its own grid from the same program
		/// data.
		/// </summary>
		protected FP23_PROG prog;
		private DataGridView grd_step, grd_ts;

		public FP23_Pattern( Priroza fm, FP23_PROG pg ) : base( fm )
		{
			prog = pg;
		}

		protected override void save() { prog.make_save_data(); }
		protected override void undo() { prog.read_save_data( prog.Save_data ); }
		protected override bool time_chk( ref string s ) { return prog.TimeChk( ref s ); }

		// タイムシグナルをステップごとに持つ形式か
		protected virtual bool ts_step { get { return false; } }

		protected override void build()
		{
			int p = prog.ptn_index;

			add_count( p, prog.end_step[p], prog.get_step_rest( p ) );
			// The new format needs the wider grid for its sixteen extra time signal columns, and
			// the separate grid is made only when time signals are kept per pattern.
			grd_step = add_grid( ts_step ? 760 : 400, 300 );
			if( !ts_step ) {
				grd_ts = add_grid( 480, 240 );
			}
			fill();
		}

		// ステップ数を変える
		protected override void set_count( int n1 )
		{
			int p = prog.ptn_index, n0 = prog.end_step[p];
			int b = prog.get_step_index( p ), tail;

			if( n1 == n0 ) return;
			// tail counts the steps of all later patterns: the start index one past the last
			// pattern, minus this pattern's start and its old count.
			tail = prog.get_step_index( prog.ptn_cnt ) - b - n0;
			if( n1 > n0 ) {
				// Growing moves the block right, so the copy runs from the last step back;
				// otherwise the overlapping source would be overwritten first. For example, b 10,
				// n0 5, n1 8 and tail 15 copies step 29 to 32 first and ends with 15 to 18, then
				// initialises 15 to 17.
				for( int i = tail - 1;i >= 0;i-- ) prog.step_info_copy( (short)( b + n0 + i ), (short)( b + n1 + i ) );
			}
			else {
				// Shrinking moves the block left, so copying from the front reads each step before
				// it is overwritten.
				for( int i = 0;i < tail;i++ ) prog.step_info_copy( (short)( b + n0 + i ), (short)( b + n1 + i ) );
			}
			for( int i = n0;i < n1;i++ ) prog.step_info_ini( (short)( b + i ) );
			prog.end_step[p] = (short)n1;
			fill();
		}

		private void fill()
		{
			int p = prog.ptn_index, b = prog.get_step_index( p ), n = prog.end_step[p];
			short[][] tm = { prog.ts1on_tm, prog.ts1of_tm, prog.ts2on_tm, prog.ts2of_tm, prog.ts3on_tm, prog.ts3of_tm, prog.ts4on_tm, prog.ts4of_tm,
							 prog.ts5on_tm, prog.ts5of_tm, prog.ts6on_tm, prog.ts6of_tm, prog.ts7on_tm, prog.ts7of_tm, prog.ts8on_tm, prog.ts8of_tm };
			short[][] st = { prog.ts1on_st, prog.ts1of_st, prog.ts2on_st, prog.ts2of_st, prog.ts3on_st, prog.ts3of_st, prog.ts4on_st, prog.ts4of_st,
							 prog.ts5on_st, prog.ts5of_st, prog.ts6on_st, prog.ts6of_st, prog.ts7on_st, prog.ts7of_st, prog.ts8on_st, prog.ts8of_st };
			List<string> caps = new List<string> { Resources.MSG_SV_VOL, Resources.MSG_STP_TIME, Resources.MSG_PID_NO };
			List<cell_at> at = new List<cell_at> {
				r => new cell( prog.step_sv, b + r, prog.sv_l, prog.sv_h, 99 ),
				r => new cell( prog.step_tm, b + r, 0, 0, TM ),
				r => new cell( prog.step_pid, b + r, 0, 10, 0 ) };
			string[] rows = row_no( n );

			if( ts_step ) {
				for( int j = 0;j < 16;j++ ) {
					// The array is copied into a local on each pass because the lambda runs later,
					// when the shared loop variable j would already be 16.
					short[] a = tm[j];

					// For example, j 5 gives MSG_TS3_OFF: even j are ON and odd j are OFF, in the
					// order of tm.
					caps.Add( res( "MSG_TS" + ( j / 2 + 1 ) + ( j % 2 == 0 ? "_ON" : "_OFF" ) ) );
					at.Add( r => new cell( a, b + r, 0, 0, TM_OFF ) );
				}
			}
			fill_grid( grd_step, rows, caps, at );
			if( grd_ts != null ) {
				rows = new string[8];
				for( int i = 0;i < 8;i++ ) rows[i] = res( "MSG_TIME_SIG" + ( i + 1 ) );
				// Row r is time signal r+1, reading st and tm at 2r for ON and 2r+1 for OFF at
				// pattern p; the step columns are bounded by the pattern's step count n.
				fill_grid( grd_ts, rows,
					new string[] { Resources.MSG_ON + " " + Resources.MSG_STP, Resources.MSG_OFF + " " + Resources.MSG_STP, Resources.MSG_ON_TIME, Resources.MSG_OFF_TIME },
					new cell_at[] {
						r => new cell( st[2 * r], p, 0, n, 0 ), r => new cell( st[2 * r + 1], p, 0, n, 0 ),
						r => new cell( tm[2 * r], p, 0, 0, TM ), r => new cell( tm[2 * r + 1], p, 0, 0, TM ) } );
			}
		}
	}
}
