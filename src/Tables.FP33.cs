namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// FP30/SRP30 setting buttons, in the order and number of FP30_Button's handler array (the
		/// SRP30 row is the same). The option bits are each handler's own test: REM bits 20/21
		/// (fp33_REM_Click), ANA bits 18/19 (fp33_ANA_Click), CT bit 22 (fp33_CT_Click).
		/// </summary>
		sd16a_btn_tbl[] fp33_btn_info = {
			new sd16a_btn_tbl( "EV" ),
			new sd16a_btn_tbl( 0x00300000, "REM" ),
			new sd16a_btn_tbl( 0x000c0000, "ANA" ),
			new sd16a_btn_tbl( "ACT" ),
			new sd16a_btn_tbl( 0x00400000, "CT" ),
			new sd16a_btn_tbl( "RANGE" ),
			new sd16a_btn_tbl( "EXEC" ),
			new sd16a_btn_tbl( "SQPM" ),
		};
		System.Windows.Forms.Button[] fp33_button;

		/// <summary>
		/// FP30/SRP30 range lists for SD16A_Range and SRP30_Range (range_tbl[unit 0 C, 1 F],
		/// mnmx[row, 0 normal / 1 decimal shift]). The code gives only what the Default forms write:
		/// range 5 with decimal point 1 (0x0707, "1桁が標準"), and on FP30 the range low/high
		/// -1370/15070 (FP33_Default.w_range 0x071a/0x071b). It gives no F limits. The other rows are
		/// built as SR90's (sr90_codes/sr90_rows): the codes of MRH57_SwOver.range_inxget, the scaled
		/// ones too, since fp33_RANGE_Click has no list of its own for them.
		/// </summary>
		struct_cmbbox[] fp33_range_c = sr90_codes( 1, 16, 31, 35, 41, 45, 71, 74, 81, 84 );
		struct_cmbbox[] fp33_range_f = sr90_codes( 1, 16, 31, 35, 41, 45, 71, 74, 81, 84 );
		range_mnmx[,] fp33_tbl_c = sr90_rows( 5, new range_mnmx( -1370, 15070, 1 ), 1, 16, 31, 35, 41, 45, 71, 74, 81, 84 );
		range_mnmx[,] fp33_tbl_f = sr90_rows( 5, new range_mnmx( 0, 0, 1 ), 1, 16, 31, 35, 41, 45, 71, 74, 81, 84 );
	}
}
