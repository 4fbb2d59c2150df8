namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// SR80 buttons, in the order of the handler array of SR80_Button (Priroza.GraphTimer_MRH57_SR80.cs); entry 20
		/// (SQPM) is shown for type names ending in "A" only, by SR80_Button itself, and entry 21
		/// (TYPE, the option-code dialog) opens for those only (sr80_TYPE_Click). Options from the
		/// family's own tests: 0x00060000 remote (the "REM" DI function of make_SR80di_cmb and
		/// make_SR80Adi_cmb, the REM field of SR84A_Type), 0x00180000 heater break (their "Hb"
		/// event) for CT, 0x0000C000 linear output (SR84A_Type's field; SR23_Default w_ana takes
		/// the same bits for its first analog output) for ANA.
		/// </summary>
		sd16a_btn_tbl[] sr80_btn_info = {
			new sd16a_btn_tbl( "SV" ),
			new sd16a_btn_tbl( "OUT" ),
			new sd16a_btn_tbl( "AT" ),
			new sd16a_btn_tbl( "STBY" ),
			new sd16a_btn_tbl( "PID1" ),
			new sd16a_btn_tbl( "PID2" ),
			new sd16a_btn_tbl( "SVN" ),
			new sd16a_btn_tbl( "EV1" ),
			new sd16a_btn_tbl( "EV2" ),
			new sd16a_btn_tbl( "EV3" ),
			new sd16a_btn_tbl( "MISC" ),
			new sd16a_btn_tbl( "MISC2" ),
			new sd16a_btn_tbl( "MISC3" ),
			new sd16a_btn_tbl( "DI" ),
			new sd16a_btn_tbl( 0x00060000, "REM" ),
			new sd16a_btn_tbl( 0x00060000, "REMSV" ),
			new sd16a_btn_tbl( 0x0000C000, "ANA" ),
			new sd16a_btn_tbl( "ACT" ),
			new sd16a_btn_tbl( 0x00180000, "CT" ),
			new sd16a_btn_tbl( "RANGE" ),
			new sd16a_btn_tbl( "SQPM" ),
			new sd16a_btn_tbl( "TYPE" ),
		};
		System.Windows.Forms.Button[] sr80_button;
	}
}
