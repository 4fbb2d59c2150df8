/*
 * Holds only public fields, with no methods. Per-pattern arrays are indexed by pattern number.
 * Step arrays are indexed across all patterns, by the index that FP23_Pattern forms as
 * get_step_index of the pattern plus the grid row.
 */
namespace priroza
{
	/// <summary>
	/// FP23_PROG の設定値の控え (make_save_data で写し、read_save_data で戻す)。
	/// 配列の大きさは FP23_PROG と同じ: パターン 20 (PTN_INI_MAX の最大)、ステップ 400 (STEP_INI_MAX の最大)、
	/// タイムシグナル時間 150 (旧形式はパターンごと 20、新形式はステップごと 150)。
	/// </summary>
	public class FP23_Pattern_Data
	{
		/// <summary>
		/// The array sizes below are written as literals, so changing these two values resizes
		/// nothing.
		/// </summary>
		public short PTN_INI_MAX = 20;
		public short STEP_INI_MAX = 400;
		/// <summary>
		/// Stays 0 unless it is set elsewhere.
		/// </summary>
		public short STEP_MAX;
		public bool di_fix, di_sptn;
		public short version_info, version;
		public short prog_mode, ch1_ptn, ptn_cnt, str_ptn, time_unit, stop_mode, so_mode, prog_wait;
		public short adv_mode, adv_time, fix_sv, pid_no, fix_move, prog_end;
		/// <summary>
		/// The scale and SV limits are int, unlike most fields, as are start_sv and step_sv.
		/// </summary>
		public int sc_l, sc_h, sv_l, sv_h;
		/// <summary>
		/// FP23_PatternParameters copies ev_mode and then do_mode into one 16-word array, reading
		/// each word's high byte as the channel and its low byte as the function.
		/// </summary>
		public short[] ev_mode = new short[3];
		public short[] do_mode = new short[13];

		// パターンごと
		public short[] str_step = new short[20], end_step = new short[20], exec_cnt = new short[20];
		public int[] start_sv = new int[20];
		public short[] gua_zone = new short[20], gua_time = new short[20], pv_start = new short[20];
		public short[] rep_sstp = new short[20], rep_estp = new short[20], rep_scnt = new short[20];
		public short[] ptn_ev1 = new short[20], ptn_ev2 = new short[20], ptn_ev3 = new short[20];
		public short[] ptn_do1 = new short[20], ptn_do2 = new short[20], ptn_do3 = new short[20], ptn_do4 = new short[20];
		public short[] ptn_do5 = new short[20], ptn_do6 = new short[20], ptn_do7 = new short[20], ptn_do8 = new short[20];
		public short[] ptn_do9 = new short[20], ptn_do10 = new short[20], ptn_do11 = new short[20], ptn_do12 = new short[20];
		public short[] ptn_do13 = new short[20];

		// タイムシグナル ON/OFF ステップ (パターンごと) と ON/OFF 時間
		public short[] ts1on_st = new short[20], ts1of_st = new short[20], ts2on_st = new short[20], ts2of_st = new short[20];
		public short[] ts3on_st = new short[20], ts3of_st = new short[20], ts4on_st = new short[20], ts4of_st = new short[20];
		public short[] ts5on_st = new short[20], ts5of_st = new short[20], ts6on_st = new short[20], ts6of_st = new short[20];
		public short[] ts7on_st = new short[20], ts7of_st = new short[20], ts8on_st = new short[20], ts8of_st = new short[20];
		/// <summary>
		/// These 150-word time arrays are read at the pattern index in the old format and at the
		/// step index in the new one.
		/// </summary>
		public short[] ts1on_tm = new short[150], ts1of_tm = new short[150], ts2on_tm = new short[150], ts2of_tm = new short[150];
		public short[] ts3on_tm = new short[150], ts3of_tm = new short[150], ts4on_tm = new short[150], ts4of_tm = new short[150];
		public short[] ts5on_tm = new short[150], ts5of_tm = new short[150], ts6on_tm = new short[150], ts6of_tm = new short[150];
		public short[] ts7on_tm = new short[150], ts7of_tm = new short[150], ts8on_tm = new short[150], ts8of_tm = new short[150];

		// ステップごと
		public int[] step_sv = new int[400];
		public short[] step_tm = new short[400], step_pid = new short[400];
	}
}
