using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Control action setting of SR90. SR90 has no action registers of its own in the code, so
	/// this follows SR23 (SR23_Default.cs w_act): 1536 the action, 1537 the output-1 cycle, and
	/// 1540 the output-2 cycle (SR23 writes it with its second output), shown when option bit 0
	/// marks an OUT2 (the CSV writer in Priroza.Csv_SR90.cs and SRM10_OutPut.cs, the SR90 OUT dialog,
	/// test that bit). "DA" is the direct-action name of make_SR80di_cmb.
	/// </summary>
	public class SR90_ACT : BaseSetForm
	{
		private short act;
		private short[] cyc = new short[2];
		private bool out2;
		private ComboBox cmb_act;
		private TextBox[] txt_cyc = new TextBox[2];

		public SR90_ACT( Priroza fm ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_ACT_SET;
			out2 = (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) != 0;
			this.Load += new EventHandler( SR90_ACT_Load );
		}

		public override void Reading()
		{
			if( Read_data( 1536, ref act, 0, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 1537, ref cyc[0], 0, true, false, false, 1 ) != 0 ) return;
			if( out2 ) {
				Read_data( 1540, ref cyc[1], 0, true, false, false, 1 );
			}
		}

		public override void Writing()
		{
			if( Write_data( 1536, act, true, false, false, 1 ) != 0 ) return;
			if( Write_data( 1537, cyc[0], true, false, false, 1 ) != 0 ) return;
			if( out2 ) {
				Write_data( 1540, cyc[1], true, false, false, 1 );
			}
		}

		private void SR90_ACT_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			cmb_act = add_cmb( "ACT" );
			parent_form.make_cmb( ref cmb_act, new struct_cmbbox[] { new struct_cmbbox( 0, "RA" ), new struct_cmbbox( 1, "DA" ) } );
			cmb_set( cmb_act, act );
			for( int i = 0; i < (out2 ? 2 : 1); i++ ) {
				txt_cyc[i] = add_num( "T" + (i + 1) + " (Sec)", 1, 9999 );
				txt_cyc[i].Text = parent_form.text_change( cyc[i], 0 );
			}
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			act = cmb_get( cmb_act );
			for( int i = 0; i < (out2 ? 2 : 1); i++ ) {
				cyc[i] = (short)parent_form.vol_change( txt_cyc[i].Text, 0 );
			}
			ComExec( 1, true );
		}
	}
}
