using System;

namespace priroza
{
	/// <summary>
	/// SRS10A DI function setting: one row per entry of the dido_info the DI button builds (DI1..DI4
	/// at 0x0580..0x0583). Neither MR33_DI nor FP93_DIDO is this dialog. MR33_DI (which
	/// loads through SRS10A_DI_Load) keeps one DI of MR33 with the unit in the high byte of 1408
	/// and takes no dido_info; FP93_DIDO takes the dido_info but fills FP93's DI/DO lists and locks
	/// on bit 0 of 260, which is the SRS10A AT bit (srs10a_AT_Click). The function codes are the
	/// 10A list of MR33_DI.make_mr33di_cmb and MR33_Controller's DI_10AMODE; HoLd and Adv need the
	/// program option 0x00400000 (make_SRS10Aevdo_cmb gates the program events on it).
	/// </summary>
	public class SRS10A_DI : RegListForm
	{
		public SRS10A_DI( Priroza fm, dido_info info )
			: base( fm, info.titile_name )
		{
			bool prg = (fm.m_machine_type[fm.m_sel_index].m_op_flg & 0x00400000) != 0;
			// make_cmb leaves out the rows without a name
			struct_cmbbox[] tbl = {
				new struct_cmbbox( 0, "NON" ),
				new struct_cmbbox( 1, "EXE1" ),
				new struct_cmbbox( 2, "EXE2" ),
				new struct_cmbbox( 3, "FLW" ),
				new struct_cmbbox( 4, prg ? "HoLd" : null ),
				new struct_cmbbox( 5, prg ? "Adv" : null ),
			};

			foreach( lbl_info l in info.lbl ) {
				cmb( l.com_top_adr, l.lbl_name, c => parent_form.make_cmb( ref c, tbl ) );
			}
		}
	}
}
