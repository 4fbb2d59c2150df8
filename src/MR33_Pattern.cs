using priroza.Properties;

namespace priroza
{
	/// <summary>
	/// MR33 パターン一本 (prog.ptn_index) の編集: ステップ数 (end_step) とステップごとの SV・時間・PID。
	/// 控えと取り消し、表の部品は PatternGrid (FP23_Pattern と同じ)。ステップの置き場は MR33_PROG の Reading/Writing と同じく
	/// パターンごとに固定 (パターン p は p * STEP_MAX から STEP_MAX 個) なので、ステップ数を変えても他のパターンはずらさず、
	/// 増えた分を step_info_ini で初期化する。SV は SV リミット (txt_sv_check と同じ)、PID は MR33 の三組
	/// (MR33_PROG の固定 SV 1～3・sv_no、step_info_ini の初期値 1)。
	/// </summary>
	public class MR33_Pattern : PatternGrid
	{
		protected MR33_PROG prog;
		private System.Windows.Forms.DataGridView grd_step;

		public MR33_Pattern( Priroza fm, MR33_PROG pg ) : base( fm )
		{
			prog = pg;
		}

		protected override void save() { prog.make_save_data(); }
		protected override void undo() { prog.read_save_data( prog.Save_data ); }
		protected override bool time_chk( ref string s ) { return prog.TimeChk( ref s ); }

		protected override void build()
		{
			int p = prog.ptn_index;

			add_count( p, prog.end_step[p], prog.STEP_MAX );
			grd_step = add_grid( 400, 300 );
			fill();
		}

		protected override void set_count( int n )
		{
			int p = prog.ptn_index;

			if( n == prog.end_step[p] ) return;
			for( int i = prog.end_step[p];i < n;i++ ) prog.step_info_ini( (short)( p * prog.STEP_MAX + i ) );
			prog.end_step[p] = (short)n;
			fill();
		}

		private void fill()
		{
			int b = prog.ptn_index * prog.STEP_MAX;

			fill_grid( grd_step, row_no( prog.end_step[prog.ptn_index] ),
				new string[] { Resources.MSG_SV_VOL, Resources.MSG_STP_TIME, Resources.MSG_PID_NO },
				new cell_at[] {
					r => new cell( prog.step_sv, b + r, prog.sv_l, prog.sv_h, 99 ),
					r => new cell( prog.step_tm, b + r, 0, 0, TM ),
					r => new cell( prog.step_pid, b + r, 1, 3, 0 ) } );
		}
	}
}
