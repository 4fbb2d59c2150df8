using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// MRH57 DI functions, as MRH57_Controller.Reading reads them: the L DI at 1408 (option 0x2000)
	/// and the R DI at 1409 (option 0x0400), each the channel in the high byte (2 serves every
	/// channel, else the channel's m_sub - 1) and the function in the low byte, numbered as its
	/// DI_10AMODE.
	/// </summary>
	public class MRH57_DI : BaseSetForm
	{
		// Channel of a high byte (also the channel byte of the event modes, MRH57_Event)
		internal static readonly struct_cmbbox[] ch_tbl = {
			new struct_cmbbox( 0, "CH1" ), new struct_cmbbox( 1, "CH2" ), new struct_cmbbox( 2, "CH1+CH2" ) };
		private static readonly string[] fn = { "NON", "RUN1", "RUN2", "MAN", "AT", "SV", "ACT1", "ACT2", "PROG", "HLD", "ADV", "PTN", "LRS" };
		private static readonly uint[] op = { 0x2000, 0x0400 };
		private static readonly string[] side = { "L", "R" };

		private uint flg;
		private short[] di = new short[2];
		private ComboBox[] cmb_ch = new ComboBox[2];
		private ComboBox[] cmb_fn = new ComboBox[2];

		public MRH57_DI( Priroza fm ) : base( fm )
		{
			flg = fm.m_machine_type[fm.m_sel_index].m_op_flg;
			this.Text = Properties.Resources.MSG_DI_SET;
			this.Load += new EventHandler( MRH57_DI_Load );
		}

		public override void Reading()
		{
			for( int i = 0; i < di.Length; i++ ) {
				if( (flg & op[i]) != 0 && Read_data( (short)(1408 + i), ref di[i], 0, true, false, false, 1 ) != 0 ) return;
			}
		}

		public override void Writing()
		{
			for( int i = 0; i < di.Length; i++ ) {
				if( (flg & op[i]) != 0 && Write_data( (short)(1408 + i), di[i], true, false, false, 1 ) != 0 ) return;
			}
		}

		private void MRH57_DI_Load( object sender, EventArgs e )
		{
			struct_cmbbox[] fn_tbl = new struct_cmbbox[fn.Length];

			for( int j = 0; j < fn.Length; j++ ) {
				fn_tbl[j] = new struct_cmbbox( j, fn[j] );
			}
			ComExec( 0, true );
			for( int i = 0; i < di.Length; i++ ) {
				if( (flg & op[i]) == 0 ) continue;
				cmb_ch[i] = add_cmb( "DI " + side[i] + " CH" );
				parent_form.make_cmb( ref cmb_ch[i], ch_tbl );
				cmb_set( cmb_ch[i], (di[i] >> 8) & 0xff );
				cmb_fn[i] = add_cmb( "DI " + side[i] );
				parent_form.make_cmb( ref cmb_fn[i], fn_tbl );
				cmb_set( cmb_fn[i], di[i] & 0xff );
			}
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			for( int i = 0; i < di.Length; i++ ) {
				if( (flg & op[i]) != 0 ) {
					di[i] = (short)((cmb_get( cmb_ch[i] ) << 8) | cmb_get( cmb_fn[i] ));
				}
			}
			ComExec( 1, true );
		}
	}
}
