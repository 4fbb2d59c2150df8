using System.Collections.Generic;

namespace priroza
{
	/// <summary>
	/// SR90 button row and range tables
	/// </summary>
	public partial class Priroza
	{
		// Same order and count as the handler array in SR90_Button (Priroza.Csv_SR90.cs). CT needs a
		// heater break option: the bits 0x600000 that make_SR90ev_cmb asks of its "Hb" event.
		private sd16a_btn_tbl[] sr90_btn_info = {
			new sd16a_btn_tbl( "SV" ),
			new sd16a_btn_tbl( "OUT" ),
			new sd16a_btn_tbl( "AT" ),
			new sd16a_btn_tbl( "STBY" ),
			new sd16a_btn_tbl( "PID" ),
			new sd16a_btn_tbl( "STBY_EV" ),
			new sd16a_btn_tbl( "EV1" ),
			new sd16a_btn_tbl( "EV2" ),
			new sd16a_btn_tbl( "MISC" ),
			new sd16a_btn_tbl( "MISC2" ),
			new sd16a_btn_tbl( "REM" ),
			new sd16a_btn_tbl( "REMSV" ),
			new sd16a_btn_tbl( "ANA" ),
			new sd16a_btn_tbl( "ACT" ),
			new sd16a_btn_tbl( 0x00600000, "CT" ),
			new sd16a_btn_tbl( "RANGE" ),
		};
		System.Windows.Forms.Button[] sr90_button;

		// Input ranges for SD16A_Range (sr90_RANGE_Click): C and F for temperature inputs, V and I
		// for the scaled inputs (codes 71 and up in SD16A_Range, which names 15 - 18 for SR9).
		struct_cmbbox[] sr90_range_c = sr90_codes( 1, 18 );
		struct_cmbbox[] sr90_range_f = sr90_codes( 1, 18 );
		struct_cmbbox[] sr90_range_v = sr90_codes( 71, 74 );
		struct_cmbbox[] sr90_range_i = sr90_codes( 81, 84 );
		range_mnmx[,] sr90_tbl_c = sr90_rows( 1, 18 );
		range_mnmx[,] sr90_tbl_f = sr90_rows( 1, 18 );
		range_mnmx[,] sr90_tbl_v = sr90_rows( 71, 74 );
		range_mnmx[,] sr90_tbl_i = sr90_rows( 81, 84 );

		/// <summary>
		/// Range list of the codes first..last of each pair. The code names no ranges or limits for
		/// these inputs, so each row shows its code; the groups follow the codes MRH57_SwOver.cs
		/// range_inxget knows (1-16, 31-35, 41-45, 71-74, 81 and up).
		/// </summary>
		static struct_cmbbox[] sr90_codes( params int[] grp )
		{
			List<struct_cmbbox> tbl = new List<struct_cmbbox>();

			for( int g = 0; g + 1 < grp.Length; g += 2 ) {
				for( int code = grp[g]; code <= grp[g + 1]; code++ ) {
					tbl.Add( new struct_cmbbox( code, code.ToString( "00" ) ) );
				}
			}
			return tbl.ToArray();
		}

		/// <summary>
		/// Default scale of each row of sr90_codes( grp ), both columns alike: none below 71, and
		/// 0 - 1000 for the scaled codes, without a decimal point for 71 - 80 and with one from 81
		/// (as MRH57_SwOver.cs txt_in_set shows them).
		/// </summary>
		static range_mnmx[,] sr90_rows( params int[] grp )
		{
			struct_cmbbox[] codes = sr90_codes( grp );
			range_mnmx[,] tbl = new range_mnmx[codes.Length, 2];

			for( int i = 0; i < codes.Length; i++ ) {
				int code = codes[i].winx;
				tbl[i, 0] = tbl[i, 1] = (code < 71) ? new range_mnmx( 0, 0, 0 ) : new range_mnmx( 0, 1000, (short)(code < 81 ? 0 : 1) );
			}
			return tbl;
		}

		/// <summary>
		/// sr90_codes( grp ) with the row of own's code named as the family's own list names it.
		/// </summary>
		static struct_cmbbox[] sr90_codes( struct_cmbbox own, params int[] grp )
		{
			struct_cmbbox[] tbl = sr90_codes( grp );

			tbl[System.Array.FindIndex( tbl, c => c.winx == own.winx )] = own;
			return tbl;
		}

		/// <summary>
		/// sr90_rows( grp ) with the family's own limits and decimal point (own) in both columns of
		/// the row of code.
		/// </summary>
		static range_mnmx[,] sr90_rows( int code, range_mnmx own, params int[] grp )
		{
			range_mnmx[,] tbl = sr90_rows( grp );
			int i = System.Array.FindIndex( sr90_codes( grp ), c => c.winx == code );

			tbl[i, 0] = tbl[i, 1] = own;
			return tbl;
		}
	}
}
