namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// FP23 の設定ボタン。順と数は FP23_Button (Priroza.SR80_MDM57_FP23_Ini.cs) のクリック関数の配列と同じ。
		/// 条件ビット: DO2 は DO6～13 のオプション 0x600 (FP23_DO2 の OP_DIO/OP_DO)、ANA は 0xf000、CT は 0x30000
		/// (各ハンドラの判定)、SERVO は 0xc0000000 の両方 (FP23_Button の判定)。
		/// </summary>
		sd16a_btn_tbl[] fp23_btn_info = {
			new sd16a_btn_tbl( "CONTROLLER" ),
			new sd16a_btn_tbl( "OUT" ),
			new sd16a_btn_tbl( "AT" ),
			new sd16a_btn_tbl( "PID" ),
			new sd16a_btn_tbl( "ZONE" ),
			new sd16a_btn_tbl( "EV" ),
			new sd16a_btn_tbl( "DO1" ),
			new sd16a_btn_tbl( SR23_Form.OP_DIO | SR23_Form.OP_DO, "DO2" ),
			new sd16a_btn_tbl( "MISC" ),
			new sd16a_btn_tbl( "MISC2" ),
			new sd16a_btn_tbl( "PROG" ),
			new sd16a_btn_tbl( "DI" ),
			new sd16a_btn_tbl( 0x0000f000, "ANA" ),
			new sd16a_btn_tbl( "ACT" ),
			new sd16a_btn_tbl( 0x00030000, "CT" ),
			new sd16a_btn_tbl( "RANGE" ),
			new sd16a_btn_tbl( "EXEC" ),
			new sd16a_btn_tbl( "SQPM" ),
			new sd16a_btn_tbl( 0xc0000000, "SERVO" ),
		};

		System.Windows.Forms.Button[] fp23_button;
	}
}
