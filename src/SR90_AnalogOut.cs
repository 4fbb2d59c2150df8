using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Analog output setting of SR90: Ao_M, Ao_L, Ao_H at 1440..1442 (SR23_Default.cs w_ana and
	/// MR33_AnalogOut in mr33_analogout.cs use the same three registers). The PV/SV sources span
	/// the PV scale at 1800/1801 (the range block SD16A_Range.cs reads for SR9); the OUT sources
	/// span 0.0 - 100.0 %, as in MR33_AnalogOut.
	/// </summary>
	public class SR90_AnalogOut : BaseSetForm
	{
		private short[] ao = new short[3];          // Ao_M, Ao_L, Ao_H
		private short[] sc = new short[2];          // Sc_L, Sc_H
		private ComboBox cmb_aom;
		private TextBox txt_aol;
		private TextBox txt_aoh;

		public SR90_AnalogOut( Priroza fm ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_ANA_SET;
			this.Load += new EventHandler( SR90_AnalogOut_Load );
		}

		public override void Reading()
		{
			if( Read_data( 1440, ref ao[0], 2, true, false, false, 1 ) != 0 ) return;
			Read_data( 1800, ref sc[0], 1, true, false, false, 1 );
		}

		public override void Writing()
		{
			for( int i = 0; i < ao.Length; i++ ) {
				if( Write_data( (short)(1440 + i), ao[i], true, false, false, 1 ) != 0 ) return;
			}
		}

		// make_sr90ana_cmb: 0 PV, 1 SV, 2 OUT1, 3 OUT2
		private bool out_src { get { return cmb_get( cmb_aom ) >= 2; } }
		private short ao_dp { get { return (short)(out_src ? 1 : 99); } }
		private int ao_min { get { return out_src ? 0 : sc[0]; } }
		private int ao_max { get { return out_src ? 1000 : sc[1]; } }

		private void SR90_AnalogOut_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			cmb_aom = add_cmb( "Ao_M" );
			parent_form.make_sr90ana_cmb( ref cmb_aom );
			cmb_set( cmb_aom, ao[0] );
			txt_aol = add_lim( "Ao_L", ao[1] );
			txt_aoh = add_lim( "Ao_H", ao[2] );
			// A new source starts from its full span
			cmb_aom.SelectionChangeCommitted += delegate {
				txt_aol.Text = parent_form.text_change( (short)ao_min, ao_dp );
				txt_aoh.Text = parent_form.text_change( (short)ao_max, ao_dp );
			};
			add_ok_cancel( btn_ok_Click );
		}

		/// <summary>
		/// Input box whose span and decimal point follow the selected source
		/// </summary>
		private TextBox add_lim( string caption, short val )
		{
			TextBox txt = add_row( caption, new TextBox() );

			txt.Text = parent_form.text_change( val, ao_dp );
			txt.Enter += delegate {
				parent_form.Para_Rang_Label( caption + " (" + parent_form.text_change( (short)ao_min, ao_dp ) + " - " + parent_form.text_change( (short)ao_max, ao_dp ) + ")" );
			};
			txt.Leave += delegate {
				int vol = parent_form.vol_change( txt.Text, ao_dp );
				parent_form.vol_check( ref vol, ao_min, ao_max );
				txt.Text = parent_form.text_change( (short)vol, ao_dp );
				parent_form.Para_Rang_Label( "" );
			};
			return txt;
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			ao[0] = cmb_get( cmb_aom );
			ao[1] = (short)parent_form.vol_change( txt_aol.Text, ao_dp );
			ao[2] = (short)parent_form.vol_change( txt_aoh.Text, ao_dp );
			ComExec( 1, true );
		}
	}
}
