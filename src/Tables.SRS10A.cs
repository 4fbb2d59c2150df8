namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// SRS10A buttons, in the order of the handler array of SRS10A_Button. Options from the
		/// family's own combo tests (make_SRS10Aevdo_cmb): 0x00400000 program (its program events),
		/// 0x00040000 heater current (its HC1/HC2 events) for CT.
		/// </summary>
		sd16a_btn_tbl[] srs10a_btn_info = {
			new sd16a_btn_tbl( "CONTROL" ),
			new sd16a_btn_tbl( "LCH" ),
			new sd16a_btn_tbl( "FIX" ),
			new sd16a_btn_tbl( "OUT" ),
			new sd16a_btn_tbl( "AT" ),
			new sd16a_btn_tbl( "PID1" ),
			new sd16a_btn_tbl( "PID2" ),
			new sd16a_btn_tbl( "PID3" ),
			new sd16a_btn_tbl( "EV1" ),
			new sd16a_btn_tbl( "EV2" ),
			new sd16a_btn_tbl( "EV3" ),
			new sd16a_btn_tbl( "MISC" ),
			new sd16a_btn_tbl( "MISC2" ),
			new sd16a_btn_tbl( 0x00400000, "PROG" ),
			new sd16a_btn_tbl( "DI" ),
			new sd16a_btn_tbl( "ANA" ),
			new sd16a_btn_tbl( "ACT" ),
			new sd16a_btn_tbl( 0x00040000, "CT" ),
			new sd16a_btn_tbl( "RANGE" ),
			new sd16a_btn_tbl( "STBY" ),
		};
		System.Windows.Forms.Button[] srs10a_button;

		/// <summary>
		/// SRS10A range tables (SD16A_Range indexes mnmx[list position, decimal shift 0/1]). The code
		/// has no SRS10A ranges; a Default form writes the same range block with the same bit-31
		/// switch (SD16A_Default.cs w_range), so these are the SD16A lists (Tables.SD16A.cs): C and
		/// F, and the scaled list for the bit-31 models.
		/// </summary>
		struct_cmbbox[] srs10a_range_c { get { return sd16a_range_c; } }
		struct_cmbbox[] srs10a_range_f { get { return sd16a_range_f; } }
		struct_cmbbox[] srs10a_range_v { get { return sd16a_range_i; } }
		range_mnmx[,] srs10a_tbl_c { get { return sd16a_tbl_c; } }
		range_mnmx[,] srs10a_tbl_f { get { return sd16a_tbl_f; } }
		range_mnmx[,] srs10a_tbl_v { get { return sd16a_tbl_i; } }
	}
}
