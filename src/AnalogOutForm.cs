using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Analog output setting of SR80/SR90/SRS10A: Ao_M, Ao_L, Ao_H at 1440..1442 (SR23_Default.cs
	/// w_ana and MR33_AnalogOut in mr33_analogout.cs use the same three registers). The derived class
	/// gives the source list. The PV/SV sources span the PV scale at 1800/1801; the OUT sources
	/// (from 2 on) span 0.0 - 100.0 %, as in MR33_AnalogOut.
	/// </summary>
	public class AnalogOutForm : BaseSetForm
	{
		private short[] ao = new short[3];          // Ao_M, Ao_L, Ao_H
		protected short[] sc = new short[2];        // Sc_L, Sc_H
		private ComboBox cmb_aom;
		private TextBox[] txt = new TextBox[2];     // Ao_L, Ao_H
		private Action<ComboBox> fill;

		public AnalogOutForm( Priroza fm, Action<ComboBox> fill ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_ANA_SET;
			this.fill = fill;
			this.Load += new EventHandler( AnalogOutForm_Load );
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

		/// <summary>
		/// Span and decimal point of a source: { low, high, dp }
		/// </summary>
		protected virtual int[] lim( short src )
		{
			return src >= 2 ? new int[] { 0, 1000, 1 } : new int[] { sc[0], sc[1], 99 };
		}

		private int[] ao_lim { get { return lim( cmb_get( cmb_aom ) ); } }
		private short ao_dp { get { return (short)ao_lim[2]; } }

		private void AnalogOutForm_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			cmb_aom = add_cmb( "Ao_M" );
			fill( cmb_aom );
			cmb_set( cmb_aom, ao[0] );
			for( int i = 0; i < txt.Length; i++ ) {
				string cap = i == 0 ? "Ao_L" : "Ao_H";
				TextBox t = txt[i] = add_row( cap, new TextBox() );

				t.Text = parent_form.text_change( ao[i + 1], ao_dp );
				// The span and decimal point follow the source selected now
				t.Enter += delegate {
					parent_form.Para_Rang_Label( cap + " (" + parent_form.text_change( (short)ao_lim[0], ao_dp ) + " - " + parent_form.text_change( (short)ao_lim[1], ao_dp ) + ")" );
				};
				t.Leave += delegate {
					int vol = parent_form.vol_change( t.Text, ao_dp );
					parent_form.vol_check( ref vol, ao_lim[0], ao_lim[1] );
					t.Text = parent_form.text_change( (short)vol, ao_dp );
					parent_form.Para_Rang_Label( "" );
				};
			}
			// A new source starts from its full span
			cmb_aom.SelectionChangeCommitted += delegate {
				for( int i = 0; i < txt.Length; i++ ) {
					txt[i].Text = parent_form.text_change( (short)ao_lim[i], ao_dp );
				}
			};
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			ao[0] = cmb_get( cmb_aom );
			for( int i = 0; i < txt.Length; i++ ) {
				ao[i + 1] = (short)parent_form.vol_change( txt[i].Text, ao_dp );
			}
			ComExec( 1, true );
		}
	}
}
