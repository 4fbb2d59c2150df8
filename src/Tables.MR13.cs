namespace priroza
{
	/// <summary>
	/// Option bits (m_op_flg) of the SR and MR models, as SRM10 and MR13 test them (Priroza.MRM57_SRM10_MR13.cs).
	/// Where they come from: DAT_EV 0x01000000 is the event option of MR13's sibling MR33 (the
	/// events past the first three: MR33_PROG.Reading, MR33_Latch.SD16A_AL_Load); DAT_DI 0x00200000 gates
	/// MR33's DI at 0x0580 (MR33_DI.Reading, MR33_Controller.Reading); DAT_RMELASV 0x00C00000 offers
	/// MR33's remote SV (MR33_Controller.Reading, MR33_PROG.Reading); DAT_EKNLR_2 (SRM10's PVSo, RMSo
	/// and REM events) is that same remote input, the bits that leave SRM10 three DIs instead of
	/// five (SRM10_OutPut.Reading).
	/// </summary>
	public enum Md : uint
	{
		DAT_EV = 0x01000000,
		DAT_DI = 0x00200000,
		DAT_RMELASV = 0x00C00000,
		DAT_EKNLR_2 = 0x00C00000,
	}

	/// <summary>
	/// Option bits of the 57 models that the MRM57 handlers test (Priroza.MRM57_SRM10_MR13.cs), read off the same
	/// rules written with numbers for MRH57 in Priroza.GraphTimer_MRH57_SR80.cs: DIM_JJ_VJ | DIM_VV is 0x18000000 (ROT1
	/// left out when either bit is set, make_MRH57ev_cmb = make_MRM57ev_cmb; which name holds
	/// which bit the code does not say); DIM_PRO_1_4 is 0x200 (entries 11 on need it,
	/// make_MRH57ev_cmb = make_MRM57ev_cmb, also MRH57_Controller.Reading for the program); the
	/// code only tests the union of DIM_PRO_1P..4P, which is both bits of 0xA0000000
	/// (make_MRH57ev_cmb = make_MRM57ev_cmb), so each stands for that pair. DIM_CEL_CRAS,
	/// DIM_CEL_PV1 and DIM_CEL_PV2 (voltage tables for the cascade and switch-over inputs) have no
	/// value anywhere in the code: 0 keeps the C/F tables, as mrh57_CASCADE_Click and
	/// mrh57_SWOVER_Click always pass.
	/// </summary>
	public enum Dim_Md : uint
	{
		DIM_CEL_CRAS = 0,
		DIM_CEL_PV1 = 0,
		DIM_CEL_PV2 = 0,
		DIM_JJ_VJ = 0x08000000,
		DIM_VV = 0x10000000,
		DIM_PRO_1_4 = 0x00000200,
		DIM_PRO_1P = 0xA0000000,
		DIM_PRO_2P = 0xA0000000,
		DIM_PRO_3P = 0xA0000000,
		DIM_PRO_4P = 0xA0000000,
	}

	public partial class Priroza
	{
		/// <summary>
		/// MR13 buttons, in the order of the handler array of MR13_Button (Priroza.MRM57_SRM10_MR13.cs). EV1..EV3,
		/// DI and REM take the Md bit their handlers test; CONTROLLER and PROG (shown on unit 1
		/// only) and the program PIDs take MR33's program option 0x00010000 (MR33_Controller.Reading
		/// reads the start pattern with it, MR33_DI.make_mr33di_cmb offers HoLd/Adv with it).
		/// </summary>
		sd16a_btn_tbl[] mr13_btn_info = {
			new sd16a_btn_tbl( 0x00010000, "CONTROLLER" ),
			new sd16a_btn_tbl( "SV" ),
			new sd16a_btn_tbl( "AT" ),
			new sd16a_btn_tbl( "PID" ),
			new sd16a_btn_tbl( (uint)Md.DAT_EV, "EV1" ),
			new sd16a_btn_tbl( (uint)Md.DAT_EV, "EV2" ),
			new sd16a_btn_tbl( (uint)Md.DAT_EV, "EV3" ),
			new sd16a_btn_tbl( "MISC" ),
			new sd16a_btn_tbl( "MISC2" ),
			new sd16a_btn_tbl( (uint)Md.DAT_DI, "DI" ),
			new sd16a_btn_tbl( (uint)Md.DAT_RMELASV, "REM" ),
			new sd16a_btn_tbl( "ACT" ),
			new sd16a_btn_tbl( "RANGE" ),
			new sd16a_btn_tbl( 0x00010000, "PROG" ),
			new sd16a_btn_tbl( 0x00010000, "PRG_PID1" ),
			new sd16a_btn_tbl( 0x00010000, "PRG_PID2" ),
			new sd16a_btn_tbl( 0x00010000, "PRG_PID3" ),
		};
		System.Windows.Forms.Button[] mr13_button;

		/// <summary>
		/// MR13's one range table for SR80_Range (mr13_RANGE_Click), which takes mr13_tbl[row, 0] as
		/// a row's default scale. The code names no MR13 ranges, so it lists every input group of
		/// its SR80 sibling (Tables.SR80.cs) in one list: thermocouple, RTD, mV, then mA/V from 81.
		/// </summary>
		struct_cmbbox[] mr13_range = sr90_codes( 1, 16, 31, 35, 71, 74, 81, 84 );
		range_mnmx[,] mr13_tbl = sr90_rows( 1, 16, 31, 35, 71, 74, 81, 84 );
	}
}
