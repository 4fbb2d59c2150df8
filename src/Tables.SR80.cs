namespace priroza
{
	/// <summary>
	/// SR80 and SR80A range tables for SR80_Range (sr80_RANGE_Click in Priroza.SR80_MDM57_FP23_Ini.cs picks one by
	/// the input-type bits). Rows show range codes, built by sr90_codes/sr90_rows
	/// (Tables.SR90.cs): thermocouple, RTD, mV in the code groups 1-16, 31-35, 71-74, and the
	/// mA and V inputs from 81.
	/// </summary>
	public partial class Priroza
	{
		struct_cmbbox[] sr80_range_th = sr90_codes( 1, 16 );
		struct_cmbbox[] sr80_range_pt = sr90_codes( 31, 35 );
		struct_cmbbox[] sr80_range_mv = sr90_codes( 71, 74 );
		struct_cmbbox[] sr80_range_ma = sr90_codes( 81, 84 );
		struct_cmbbox[] sr80_range_v = sr90_codes( 81, 84 );
		range_mnmx[,] sr80_tbl_th = sr90_rows( 1, 16 );
		range_mnmx[,] sr80_tbl_pt = sr90_rows( 31, 35 );
		range_mnmx[,] sr80_tbl_mv = sr90_rows( 71, 74 );
		range_mnmx[,] sr80_tbl_ma = sr90_rows( 81, 84 );
		range_mnmx[,] sr80_tbl_v = sr90_rows( 81, 84 );

		// SR80A: the multi-input type takes thermocouple, RTD and mV together
		struct_cmbbox[] sr80a_range_multi = sr90_codes( 1, 16, 31, 35, 71, 74 );
		struct_cmbbox[] sr80a_range_ma = sr90_codes( 81, 84 );
		struct_cmbbox[] sr80a_range_v = sr90_codes( 81, 84 );
		range_mnmx[,] sr80a_tbl_multi = sr90_rows( 1, 16, 31, 35, 71, 74 );
		range_mnmx[,] sr80a_tbl_ma = sr90_rows( 81, 84 );
		range_mnmx[,] sr80a_tbl_v = sr90_rows( 81, 84 );
	}
}
