namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// MRH57 buttons, in the order of the handler array of MRH57_Button (Priroza.GraphTimer_MRH57_SR80.cs). Entries
		/// 2, 9, 11, 14 and 15 are tested there against masks of the option flags, not by a shared bit:
		/// - FIX (2) and CASCADE (14): 0xA0000000, compared with flg &amp; 0xA0000000, so FIX is hidden
		///   and CASCADE shown when both bits are set: the models whose SV No. cannot be changed
		///   (MRH57_Controller.Reading sets di_esv on 0xA0000000).
		/// - PROG (9): 0xA0000200, shown when those two bits are not both set and the start-pattern
		///   option 0x200 is (MRH57_Controller.Reading reads the program registers on 0x200;
		///   make_MRH57ev_cmb drops the program events on the same two tests).
		/// - ANA (11): its masks are fixed in the test (0xD800, 0x1800, 0xC000); op_inf only has to be
		///   non-zero to reach it, here the union 0xD800.
		/// - SWOVER (15): 0xC0000000, compared with flg &amp; 0xC0000000: bits 31 and 30 as CASCADE is
		///   bits 31 and 29 (0x80000000 alone would also show it on the cascade models).
		/// DI (10) takes the shared-bit test: the L DI 0x2000 and the R DI 0x0400 (MRH57_Controller
		/// reads 1408 and 1409 on these bits). The rest are always shown.
		/// </summary>
		sd16a_btn_tbl[] mrh57_btn_info = {
			new sd16a_btn_tbl( "CONTROL" ),
			new sd16a_btn_tbl( "LCH" ),
			new sd16a_btn_tbl( 0xA0000000, "FIX" ),
			new sd16a_btn_tbl( "OUT" ),
			new sd16a_btn_tbl( "AT" ),
			new sd16a_btn_tbl( "PID" ),
			new sd16a_btn_tbl( "EV" ),
			new sd16a_btn_tbl( "MISC" ),
			new sd16a_btn_tbl( "MISC2" ),
			new sd16a_btn_tbl( 0xA0000200, "PROG" ),
			new sd16a_btn_tbl( 0x00002400, "DI" ),
			new sd16a_btn_tbl( 0x0000D800, "ANA" ),
			new sd16a_btn_tbl( "ACT" ),
			new sd16a_btn_tbl( "RANGE" ),
			new sd16a_btn_tbl( 0xA0000000, "CASCADE" ),
			new sd16a_btn_tbl( 0xC0000000, "SWOVER" ),
		};
		System.Windows.Forms.Button[] mrh57_button;

		/// <summary>
		/// The MRH57 range dialogs are the ones MRM57 opens too (MRH57_SwOver, the cascade dialog), so
		/// MRH57 reads the same C/F range sets (Tables.MRM57.cs: rows in MRH57_SwOver.range_inxget
		/// order, four decimal-point columns).
		/// </summary>
		struct_cmbbox[] mrh57_range_c { get { return mrm57_range_c; } }
		struct_cmbbox[] mrh57_range_f { get { return mrm57_range_f; } }
		range_mnmx[,] mrh57_tbl_c { get { return mrm57_tbl_c; } }
		range_mnmx[,] mrh57_tbl_f { get { return mrm57_tbl_f; } }
	}
}
