namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// SD16A/SD17 の設定ボタン (sd16a_Button の click_func と同じ順)。オプションは SD16A_Default
		/// の条件: 0x20000000 イベント (LCH・AL1・AL2)、0x00010000 画面 (SD17 MISC)、
		/// 0x18000000 アナログ出力 (ANA)。
		/// </summary>
		sd16a_btn_tbl[] sd16a_btn_info = {
			new sd16a_btn_tbl( 0x20000000, "LCH" ),
			new sd16a_btn_tbl( 0x20000000, "AL1" ),
			new sd16a_btn_tbl( 0x20000000, "AL2" ),
			new sd16a_btn_tbl( "MISC" ),
			new sd16a_btn_tbl( 0x00010000, "SD17 MISC" ),
			new sd16a_btn_tbl( "RANGE" ),
			new sd16a_btn_tbl( 0x18000000, "ANA" ),
		};
		System.Windows.Forms.Button[] sd16a_button;

		/// <summary>
		/// SD16A レンジ表 (SD16A_Range が mnmx[一覧の位置, 小数点移動 0/1] で引く)。
		/// SR90 と同じ作り (sr90_codes/sr90_rows): C/F は MRH57_SwOver.range_inxget のコード 1～16,
		/// 31～35, 41～45、リニアは 71～74, 81～84 と 95。SD16A_Default の初期値の行はそのまま:
		/// レンジ 5 (C, 0～1200)、その F 換算、レンジ 95 (リニア, 0.0～100.0)。
		/// </summary>
		struct_cmbbox[] sd16a_range_c = sr90_codes( new struct_cmbbox( 5, "5 (0 - 1200)" ), 1, 16, 31, 35, 41, 45 );
		struct_cmbbox[] sd16a_range_f = sr90_codes( new struct_cmbbox( 5, "5 (32 - 2192)" ), 1, 16, 31, 35, 41, 45 );
		struct_cmbbox[] sd16a_range_i = sr90_codes( new struct_cmbbox( 95, "95 (Linear)" ), 71, 74, 81, 84, 95, 95 );
		range_mnmx[,] sd16a_tbl_c = sr90_rows( 5, new range_mnmx( 0, 1200, 0 ), 1, 16, 31, 35, 41, 45 );
		range_mnmx[,] sd16a_tbl_f = sr90_rows( 5, new range_mnmx( 32, 2192, 0 ), 1, 16, 31, 35, 41, 45 );
		range_mnmx[,] sd16a_tbl_i = sr90_rows( 71, 74, 81, 84, 95, 95 );
	}
}
