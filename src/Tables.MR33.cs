namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// MR33 buttons, in the order of the handler array of MR33_Button. Options from the MR33
		/// code's own tests: 0x00C00000 remote (MR33_Controller and MR33_PROG read the remote unit
		/// 794 only with it; MR33_REM sets it), 0x00010000 program (MR33_Controller reads the
		/// pattern number and count only with it, MR33_DI offers HoLd/Adv only with it), 0x00200000
		/// DI (MR33_DI reaches its register 1408 only with it).
		/// </summary>
		sd16a_btn_tbl[] mr33_btn_info = {
			new sd16a_btn_tbl( "CONTROLLER" ),
			new sd16a_btn_tbl( "LCH" ),
			new sd16a_btn_tbl( "MISC" ),
			new sd16a_btn_tbl( 0x00C00000, "REM" ),
			new sd16a_btn_tbl( 0x00010000, "PROG" ),
			new sd16a_btn_tbl( 0x00200000, "DI" ),
			new sd16a_btn_tbl( "ANA" ),
		};
		System.Windows.Forms.Button[] mr33_button;

		/// <summary>
		/// Event level limits [mode, 0 low / 1 high] of the deviation modes 0 NON, 1 Hd, 2 Ld, 3 od,
		/// 4 id (MR33_PROG.ini_ev_data_get takes the low for Ld and the high for the others). The MR33
		/// code gives none; these are the ones of SR23 (SR23_Form.lvl_range, from the SR23_Default
		/// event defaults): deviation -25000 - 25000, od/id 0 - 25000.
		/// </summary>
		public short[,] lvl_mnmx = { { 0, 0 }, { -25000, 25000 }, { -25000, 25000 }, { 0, 25000 }, { 0, 25000 } };
	}
}
