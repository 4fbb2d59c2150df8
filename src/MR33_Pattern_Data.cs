/*
 * Holds one set of program values as public short fields and arrays, with no logic of its own, so
 * callers read and fill the arrays by index.
 */
namespace priroza
{
	/// <summary>
	/// MR33_PROG の設定値の控え (make_save_data で写し、read_save_data で戻す)。型と配列の大きさは MR33_PROG と同じ:
	/// パターン 2 (PTN_INI_MAX)、ステップ 32 (STEP_INI_MAX)、固定 SV 3、イベント 6。
	/// (FP23_Pattern_Data とは値の型と大きさが違うので別にする)
	/// </summary>
	public class MR33_Pattern_Data
	{
		/// <summary>
		/// The array sizes below are written as literals, so changing these two values does not
		/// resize any array.
		/// </summary>
		public short PTN_INI_MAX = 2;
		public short STEP_INI_MAX = 32;
		/// <summary>
		/// Starts at 0 because it has no initializer.
		/// </summary>
		public short STEP_MAX;
		public short prog_mode, progend_fix, ptn_cnt, str_ptn, sv_no;
		public short sc_l, sc_h, sv_l, sv_h;
		public short[] fix_sv = new short[3];
		public short[] ev_mode = new short[6];

		// パターンごと
		public short[] end_step = new short[2], exec_cnt = new short[2], start_sv = new short[2], gua_zone = new short[2], pv_start = new short[2];
		public short[] ptn_ev1 = new short[2], ptn_ev2 = new short[2], ptn_ev3 = new short[2];
		public short[] ptn_ev4 = new short[2], ptn_ev5 = new short[2], ptn_ev6 = new short[2];

		// ステップごと
		public short[] step_sv = new short[32], step_tm = new short[32], step_pid = new short[32];
	}
}
