namespace priroza
{
	/// <summary>
	/// Register addresses of the ComMode toggles in Priroza.MRM57_SRM10_MR13.cs (SRM10 AT/STBY/REMSV, MR13 AT).
	/// The status word is 0x0104 (260): SRM10_OutPut.cs reads it as the sequence monitor, and the
	/// SR80/SR90 toggles read their AT (bit 0x01), STBY (0x04) and remote (0x08) bits there.
	/// The commands are written where those families write the same bits: AT at 0x0184
	/// (Priroza.3/.4/.6/.7.cs, SR90's 388), standby at 0x0186 (SR80/SR23, SR90's 390) and
	/// remote/local SV at 0x0187 (SR80, SR90's 391).
	/// </summary>
	public static class device_adr
	{
		public const short SRM10_SET2 = 0x0104;
		public const short SR90_STAT1 = 0x0104;
		public const short K_AT = 0x0184;
		public const short SRM10_SBY = 0x0186;
		public const short K_SVMD = 0x0187;
	}

	public partial class Priroza
	{
		/// <summary>
		/// SRM10 buttons, in the order of the handler array of SRM10_Button. The handlers test no
		/// option; the bits come from the family's own tests: 0x00040000 the external interface
		/// (SRM10_OutPut.cs reads the DI assignments 0x0580.. only with it) for DI and DO, and
		/// Md.DAT_EKNLR_2 (make_SRM10ev_cmb offers the remote events PVSo/RMSo/REM only with it)
		/// for the remote SV buttons EXTSV, REM and REMSV.
		/// </summary>
		sd16a_btn_tbl[] srm10_btn_info = {
			new sd16a_btn_tbl( "SV" ),
			new sd16a_btn_tbl( "OUT" ),
			new sd16a_btn_tbl( "AT" ),
			new sd16a_btn_tbl( "STBY" ),
			new sd16a_btn_tbl( "PID" ),
			new sd16a_btn_tbl( "SVN" ),
			new sd16a_btn_tbl( "EV" ),
			new sd16a_btn_tbl( 0x00040000, "DO" ),
			new sd16a_btn_tbl( "MISC" ),
			new sd16a_btn_tbl( "MISC2" ),
			new sd16a_btn_tbl( "MISC3" ),
			new sd16a_btn_tbl( 0x00040000, "DI" ),
			new sd16a_btn_tbl( (uint)Md.DAT_EKNLR_2, "EXTSV" ),
			new sd16a_btn_tbl( (uint)Md.DAT_EKNLR_2, "REM" ),
			new sd16a_btn_tbl( (uint)Md.DAT_EKNLR_2, "REMSV" ),
			new sd16a_btn_tbl( "ANA" ),
			new sd16a_btn_tbl( "ACT" ),
			new sd16a_btn_tbl( "LCH" ),
			new sd16a_btn_tbl( "RAMP" ),
			new sd16a_btn_tbl( "RANGE" ),
		};
		System.Windows.Forms.Button[] srm10_button;

		// Input ranges for SD16A_Range (srm10_RANGE_Click always passes this C and F pair; SRM10 has
		// no voltage or current variant, so its scaled codes 71 and up must be in it too). The code
		// names no SRM10 ranges; these follow SR90, whose handler passes its pairs to the same
		// dialog: its C/F codes 1 - 18 and its V and I codes 71 - 74 and 81 - 84 in one list
		// (sr90_codes/sr90_rows, Tables.SR90.cs).
		struct_cmbbox[] srm10_range_c = sr90_codes( 1, 18, 71, 74, 81, 84 );
		struct_cmbbox[] srm10_range_f = sr90_codes( 1, 18, 71, 74, 81, 84 );
		range_mnmx[,] srm10_tbl_c = sr90_rows( 1, 18, 71, 74, 81, 84 );
		range_mnmx[,] srm10_tbl_f = sr90_rows( 1, 18, 71, 74, 81, 84 );
	}
}
