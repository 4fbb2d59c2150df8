using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Analog output setting of SR80: Ao_M, Ao_L, Ao_H at 1440..1442 (as SR90_AnalogOut;
	/// SR23_Default.cs w_ana writes them for the linear output option 0xC000) with the sources of
	/// make_sr80ana_cmb: PV and SV span the PV scale at 1800/1801 (SR80_Range's Sc_L/Sc_H),
	/// dEV (PV - SV) plus or minus that span, both in the PV decimal point; OUT1/OUT2 span
	/// 0.0 - 100.0 %, as in MR33_AnalogOut.
	/// </summary>
	public class SR80_AnalogOut : BaseSetForm
	{
		private short[] ao = new short[3];          // Ao_M, Ao_L, Ao_H
		private short[] sc = new short[2];          // Sc_L, Sc_H
		private ComboBox cmb_aom;
		private TextBox[] txt = new TextBox[2];     // Ao_L, Ao_H

		public SR80_AnalogOut( Priroza fm ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_ANA_SET;
			this.Load += new EventHandler( SR80_AnalogOut_Load );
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

		// make_sr80ana_cmb: 0 PV, 1 SV, 2 dEV, 3 OUT1, 4 OUT2
		private short src { get { return cmb_get( cmb_aom ); } }
		private short dp { get { return (short)(src >= 3 ? 1 : 99); } }
		private int min { get { return src >= 3 ? 0 : src == 2 ? -Math.Abs( sc[1] - sc[0] ) : Math.Min( sc[0], sc[1] ); } }
		private int max { get { return src >= 3 ? 1000 : src == 2 ? Math.Abs( sc[1] - sc[0] ) : Math.Max( sc[0], sc[1] ); } }

		private void SR80_AnalogOut_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			cmb_aom = add_cmb( "Ao_M" );
			parent_form.make_sr80ana_cmb( ref cmb_aom );
			cmb_set( cmb_aom, ao[0] );
			for( int i = 0; i < txt.Length; i++ ) {
				string cap = i == 0 ? "Ao_L" : "Ao_H";
				TextBox t = txt[i] = add_row( cap, new TextBox() );

				t.Text = parent_form.text_change( ao[i + 1], dp );
				t.Enter += delegate {
					parent_form.Para_Rang_Label( cap + " (" + parent_form.text_change( (short)min, dp ) + " - " + parent_form.text_change( (short)max, dp ) + ")" );
				};
				t.Leave += delegate {
					int vol = parent_form.vol_change( t.Text, dp );
					parent_form.vol_check( ref vol, min, max );
					t.Text = parent_form.text_change( (short)vol, dp );
					parent_form.Para_Rang_Label( "" );
				};
			}
			// A new source starts from its full span
			cmb_aom.SelectionChangeCommitted += delegate {
				txt[0].Text = parent_form.text_change( (short)min, dp );
				txt[1].Text = parent_form.text_change( (short)max, dp );
			};
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			ao[0] = src;
			ao[1] = (short)parent_form.vol_change( txt[0].Text, dp );
			ao[2] = (short)parent_form.vol_change( txt[1].Text, dp );
			ComExec( 1, true );
		}
	}
}
