namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// MRM57 buttons, in the order of the handler array of MRM57_Button. No MRM57 code tests an
		/// option bit before opening these dialogs, so every button is shown.
		/// </summary>
		sd16a_btn_tbl[] mrm57_btn_info = {
			new sd16a_btn_tbl( "CONTROLLER" ),
			new sd16a_btn_tbl( "CASCADE" ),
			new sd16a_btn_tbl( "SWOVER" ),
		};
		System.Windows.Forms.Button[] mrm57_button;

		/// <summary>
		/// Range sets of MRM57_Cascade and MRM57_SwOver (= MRH57_SwOver), which index them by
		/// MRH57_SwOver.range_inxget: rows 0-15 codes 1-16, 16-20 codes 31-35, 21-25 codes 41-45,
		/// 26-29 codes 71-74, 30-33 codes 81-84; four decimal-point columns (in_set's dnt 0..3), all
		/// alike. Only the codes the code gives limits for are named (a row without a name is not
		/// offered): 5, the input range SD16A_Default writes to the same block (1797) with its top
		/// 1200 (F: the same span converted), and the scaled codes, named by the input span
		/// MRH57_SwOver.in_set gives them, with the 0.0 - 100.0 scale SD16A_Default writes for a
		/// scaled range (1800/1801 = 0/1000, decimal point 1).
		/// </summary>
		struct_cmbbox[] mrm57_range_c = mrm57_range( "5 (0 - 1200)" );
		struct_cmbbox[] mrm57_range_f = mrm57_range( "5 (32 - 2192)" );
		struct_cmbbox[] mrm57_range_v = mrm57_range( null );
		range_mnmx[,] mrm57_tbl_c = mrm57_tbl( new range_mnmx( 0, 1200, 0 ) );
		range_mnmx[,] mrm57_tbl_f = mrm57_tbl( new range_mnmx( 32, 2192, 0 ) );
		range_mnmx[,] mrm57_tbl_v = mrm57_tbl( new range_mnmx() );

		static readonly string[] mrm57_scaled = { "71 (-10 - 10)", "72 (0 - 20)", "73 (0 - 50)", "74 (-100 - 100)",
												  "81 (-1.0 - 1.0)", "82 (0.0 - 2.0)", "83 (0.0 - 5.0)", "84 (-10.0 - 10.0)" };

		static struct_cmbbox[] mrm57_range( string code5 )
		{
			struct_cmbbox[] t = new struct_cmbbox[34];

			if( code5 != null ) {
				t[4] = new struct_cmbbox( 5, code5 );
			}
			for( int i = 0;i < 8;i++ ) {
				t[26 + i] = new struct_cmbbox( ( i < 4 ) ? 71 + i : 77 + i, mrm57_scaled[i] );
			}
			return t;
		}

		static range_mnmx[,] mrm57_tbl( range_mnmx code5 )
		{
			range_mnmx[,] t = new range_mnmx[34, 4];

			for( int c = 0;c < 4;c++ ) {
				t[4, c] = code5;
				for( int i = 26;i < 34;i++ ) {
					t[i, c] = new range_mnmx( 0, 1000, 1 );
				}
			}
			return t;
		}
	}
}
