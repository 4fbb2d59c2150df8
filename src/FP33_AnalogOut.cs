using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Analog output of FP30/SRP30 (fp33_ANA_Click, option bits 18/19; srm10_ANA_Click opens it
	/// too): the group FP33_Default.w_ana writes, Ao_M/Ao_L/Ao_H at 0x05A0..0x05A2 and AL_L/AL_H at
	/// 0x05B4/0x05B5 (MR33_AnalogOut names the same 1440..1442 and 1460/1461; the Default's 0, 0,
	/// 13700, 0, 1000 fit them). Sources from make_fp33ana_cmb; PV, SV and dEV span the PV scale
	/// (the code gives dEV no span of its own), OUT1/OUT2 0.0 - 100.0 %, AL_L 0.0 - 99.9 % and
	/// AL_H AL_L + 0.1 - 100.0 % as in MR33_AnalogOut.
	/// </summary>
	public class FP33_AnalogOut : FP33_Form
	{
		private short[] ao = new short[5];          // Ao_M, Ao_L, Ao_H, AL_L, AL_H
		private ComboBox cmb_aom;
		private TextBox[] txt = new TextBox[4];     // Ao_L, Ao_H, AL_L, AL_H
		private static readonly string[] cap = { "Ao_L", "Ao_H", "AL_L", "AL_H" };

		public FP33_AnalogOut( Priroza fm ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_ANA_SET;
			this.Load += new EventHandler( FP33_AnalogOut_Load );
		}

		private static short adr( int i )
		{
			return (short)(i < 3 ? 0x05A0 + i : 0x05B4 + i - 3);
		}

		public override void Reading()
		{
			short[] sc = new short[2];

			if( Read_data( adr( 0 ), ref ao[0], 2, true, false, false, 1 ) != 0 ) return;
			if( Read_data( adr( 3 ), ref ao[3], 1, true, false, false, 1 ) != 0 ) return;
			if( Read_data( comadr[hcomid.Col_DP_1], ref sc[0], 1, false ) != 0 && Read_data( comadr[hcomid.SC_H], ref sc[0], 1 ) != 0 ) return;
			sc_l = sc[0];
			sc_h = sc[1];
		}

		public override void Writing()
		{
			for( int i = 0;i < ao.Length;i++ ) {
				if( Write_data( adr( i ), ao[i], true, false, false, 1 ) != 0 ) return;
			}
		}

		/// <summary>
		/// Span and decimal point of input box i, for the source selected now
		/// </summary>
		private short lim( int i, out int min, out int max )
		{
			if( i >= 2 ) {
				min = (i == 2) ? 0 : parent_form.vol_change( txt[2].Text, 1 ) + 1;
				max = (i == 2) ? 999 : 1000;
				return 1;
			}
			if( cmb_get( cmb_aom ) >= 3 ) {     // make_fp33ana_cmb: 0 PV, 1 SV, 2 dEV, 3 OUT1, 4 OUT2
				min = 0;
				max = 1000;
				return 1;
			}
			min = sc_l;
			max = sc_h;
			return 99;
		}

		private void FP33_AnalogOut_Load( object sender, EventArgs e )
		{
			int min, max;

			ComExec( 0, true );
			cmb_aom = add_cmb( "Ao_M" );
			parent_form.make_fp33ana_cmb( ref cmb_aom );
			cmb_set( cmb_aom, ao[0] );
			for( int i = 0;i < txt.Length;i++ ) {
				int n = i;
				TextBox t = txt[i] = add_row( cap[i], new TextBox() );

				t.Text = parent_form.text_change( ao[i + 1], lim( i, out min, out max ) );
				t.Enter += delegate {
					short dp = lim( n, out min, out max );
					parent_form.Para_Rang_Label( cap[n] + " (" + parent_form.text_change( (short)min, dp ) + " - " + parent_form.text_change( (short)max, dp ) + ")" );
				};
				t.Leave += delegate {
					short dp = lim( n, out min, out max );
					int vol = parent_form.vol_change( t.Text, dp );

					parent_form.vol_check( ref vol, min, max );
					t.Text = parent_form.text_change( (short)vol, dp );
					// AL_H stays above AL_L
					if( n == 2 && parent_form.vol_change( txt[3].Text, 1 ) <= vol ) {
						txt[3].Text = parent_form.text_change( (short)(vol + 1), 1 );
					}
					parent_form.Para_Rang_Label( "" );
				};
			}
			// A new source starts from its full span
			cmb_aom.SelectionChangeCommitted += delegate {
				short dp = lim( 0, out min, out max );

				txt[0].Text = parent_form.text_change( (short)min, dp );
				txt[1].Text = parent_form.text_change( (short)max, dp );
			};
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			int min, max;

			ao[0] = cmb_get( cmb_aom );
			for( int i = 0;i < txt.Length;i++ ) {
				ao[i + 1] = (short)parent_form.vol_change( txt[i].Text, lim( i, out min, out max ) );
			}
			ComExec( 1, true );
		}
	}
}
