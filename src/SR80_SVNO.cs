namespace priroza
{
	/// <summary>
	/// SV No. setting of SR80, SRM10 and MR13 (sr80_SVN_Click, srm10_SVN_Click): the number at 384,
	/// counted from 1, that SRM10_OutPut.cs (the output dialog of these models) reads to pick one
	/// of its four PID/output sets; MR33_Controller.cs and SRS10A_SV.cs write the SV No. there too.
	/// </summary>
	public class SR80_SVNO : RegListForm
	{
		public SR80_SVNO( Priroza fm ) : base( fm, Properties.Resources.MSG_SVN_SET )
		{
			struct_cmbbox[] tbl = new struct_cmbbox[4];

			for( int i = 0; i < tbl.Length; i++ ) {
				tbl[i] = new struct_cmbbox( i + 1, Properties.Resources.MSG_SV + (i + 1) );
			}
			cmb( 384, Properties.Resources.MSG_SV_NO, c => parent_form.make_cmb( ref c, tbl ) );
		}
	}
}
