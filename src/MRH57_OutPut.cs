using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// MRH57 output: auto/manual and the manual outputs, on the 0x01xx block MRH57 has (its AT is
	/// bit 0 of 0x0104, written at 0x0184, mrh57_AT_Click in Priroza.GraphTimer_MRH57_SR80.cs). The registers are those
	/// of SRM10_OutPut: state 0x0104 (bit 1 manual; bits 0/2 running lock the
	/// dialog), outputs 0x0102/0x0103 in tenths of a percent, mode 0x0185 (0 auto, 1 manual) written
	/// first, then the manual outputs 0x0182/0x0183, the second with option bit 0. That form
	/// is not this dialog: it indexes four PID slots by the SV No. 384 (MRH57 has nine,
	/// MRH57_Controller.FP93_Controller_Load) and reads the output type from option bits that mean the input
	/// mode on MRH57 (0xA0000000/0xC0000000, MRH57_Button).
	/// </summary>
	public class MRH57_OutPut : BaseSetForm
	{
		private bool out2;
		private bool exe_flg;
		private short mode;                         // 0 auto, 1 manual
		private short[] vol = new short[2];         // OUT1, OUT2
		private ComboBox cmb_md;
		private TextBox[] txt = new TextBox[2];

		public MRH57_OutPut( Priroza fm ) : base( fm )
		{
			out2 = (fm.m_machine_type[fm.m_sel_index].m_op_flg & 0x00000001) != 0;
			this.Text = Properties.Resources.MSG_OUT_SET;
			this.Load += new EventHandler( MRH57_OutPut_Load );
		}

		public override void Reading()
		{
			short st = 0;

			if( Read_data( 0x0104, ref st, 0, true, false, false, 1 ) != 0 ) return;
			exe_flg = (st & 5) != 0;
			mode = (short)((st >> 1) & 1);
			Read_data( 0x0102, ref vol[0], 1, true, false, false, 1 );
		}

		public override void Writing()
		{
			if( exe_flg ) return;
			if( Write_data( 0x0185, mode, true, false, false, 1 ) != 0 ) return;
			if( mode == 1 ) {
				if( Write_data( 0x0182, vol[0], true, false, false, 1 ) != 0 ) return;
				if( out2 ) Write_data( 0x0183, vol[1], true, false, false, 1 );
			}
		}

		private void MRH57_OutPut_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			cmb_md = add_cmb( "Mode" );
			parent_form.make_cmb( ref cmb_md, new struct_cmbbox[] { new struct_cmbbox( 0, "AUTO" ), new struct_cmbbox( 1, "MAN" ) } );
			cmb_set( cmb_md, mode );
			for( int i = 0; i < (out2 ? 2 : 1); i++ ) {
				txt[i] = add_num( "OUT" + (i + 1) + " (%)", 0, 1000, 1 );
				txt[i].Text = parent_form.text_change( vol[i], 1 );
			}
			mask();
			cmb_md.SelectionChangeCommitted += delegate { mask(); };
			add_ok_cancel( btn_ok_Click );
		}

		/// <summary>
		/// The outputs are set in manual only; nothing is set while running
		/// </summary>
		private void mask()
		{
			cmb_md.Enabled = !exe_flg;
			for( int i = 0; i < (out2 ? 2 : 1); i++ ) {
				txt[i].Enabled = !exe_flg && cmb_get( cmb_md ) == 1;
			}
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			mode = cmb_get( cmb_md );
			for( int i = 0; i < (out2 ? 2 : 1); i++ ) {
				vol[i] = (short)parent_form.vol_change( txt[i].Text, 1 );
			}
			ComExec( 1, true );
		}
	}
}
