using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Input range setting of SR80 and MR13, with the one range table the caller picks
	/// (rng.mnmx[row, 0] holds each row's default scale and decimal point). The range block is
	/// SD16A_Range.cs's for SR9 and the other models: unit 0x704, range 0x705, decimal point 0x707,
	/// Sc_L/Sc_H 0x708/0x709; the range goes first with a 200 ms pause, codes 71 and up are the
	/// scaled ranges (decimal point and scale written, unit fixed) and the others take the unit.
	/// Bit 0 of the status word 0x104 locks the dialog, as there.
	/// </summary>
	public class SR80_Range : BaseSetForm
	{
		private range_set_tbl rng;
		private short[] r = new short[6];           // unit, range, cj, dp, Sc_L, Sc_H
		private short sc_dp;                        // decimal point of the shown scale
		private bool exe_flg = false;
		private ComboBox cmb_range;
		private ComboBox cmb_unit;
		private ComboBox cmb_dp;
		private TextBox txt_scl;
		private TextBox txt_sch;

		public SR80_Range( Priroza fm, range_set_tbl r_tbl ) : base( fm )
		{
			rng = r_tbl;
			this.Text = Properties.Resources.MSG_RANGE_SET;
			this.Load += new EventHandler( SR80_Range_Load );
		}

		public override void Reading()
		{
			short st = 0;

			if( Read_data( 0x704, ref r[0], 5, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 0x104, ref st, 0, true, false, false, 1 ) != 0 ) return;
			if( (st & 0x0001) != 0 ) {
				exe_flg = true;
			}
		}

		public override void Writing()
		{
			if( exe_flg ) return;
			if( Write_data( 0x705, r[1], true, false, false, 1 ) != 0 ) return;
			System.Threading.Thread.Sleep( 200 );
			if( r[1] < 71 ) {
				if( Write_data( 0x704, r[0], true, false, false, 1 ) != 0 ) return;
			}
			else {
				for( int i = 3; i < r.Length; i++ ) {
					if( Write_data( (short)(0x704 + i), r[i], true, false, false, 1 ) != 0 ) return;
				}
			}
			// The display follows the new range (as SD16A_Range): scaled flag, decimal point, unit
			m_infomation info = parent_form.m_machine_type[parent_form.m_sel_index];
			info.m_disp_rang = (r[1] >= 71);
			info.m_disp_dp = r[3];
			if( r[1] < 71 ) {
				info.m_disp_unit = (short)(r[0] + 1);
			}
			parent_form.m_machine_type[parent_form.m_sel_index] = info;
			parent_form.IniTypeWrite();
		}

		private void SR80_Range_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			if( r[0] > 1 ) r[0] = 0;    // only C and F are offered (SD16A_Range folds 2 into 0)
			sc_dp = r[3];
			cmb_range = add_cmb( "Range" );
			parent_form.make_cmb( ref cmb_range, rng.cmb );
			cmb_set( cmb_range, r[1] );
			cmb_unit = add_cmb( "Unit" );
			parent_form.make_cmb( ref cmb_unit, new struct_cmbbox[] { new struct_cmbbox( 0, "C" ), new struct_cmbbox( 1, "F" ) } );
			cmb_set( cmb_unit, r[0] );
			cmb_dp = add_cmb( "DP" );
			parent_form.make_cmb_dp( ref cmb_dp, 3 );
			cmb_set( cmb_dp, sc_dp );
			txt_scl = add_sc( "Sc_L", r[4] );
			txt_sch = add_sc( "Sc_H", r[5] );
			// A new range starts from its table row
			cmb_range.SelectionChangeCommitted += delegate {
				range_mnmx mn = rng.mnmx[cmb_range.SelectedIndex, 0];
				sc_dp = mn.dp;
				cmb_set( cmb_dp, sc_dp );
				txt_scl.Text = parent_form.text_change( mn.min, sc_dp );
				txt_sch.Text = parent_form.text_change( (short)mn.max, sc_dp );
				mask();
			};
			// A new decimal point keeps the counts and moves the point
			cmb_dp.SelectionChangeCommitted += delegate {
				short dp = cmb_get( cmb_dp );
				txt_scl.Text = parent_form.text_change( (short)parent_form.vol_change( txt_scl.Text, sc_dp ), dp );
				txt_sch.Text = parent_form.text_change( (short)parent_form.vol_change( txt_sch.Text, sc_dp ), dp );
				sc_dp = dp;
			};
			mask();
			add_ok_cancel( btn_ok_Click );
		}

		/// <summary>
		/// Scale input box; its decimal point follows the DP box
		/// </summary>
		private TextBox add_sc( string caption, short val )
		{
			TextBox txt = add_row( caption, new TextBox() );

			txt.Text = parent_form.text_change( val, sc_dp );
			txt.Enter += delegate {
				parent_form.Para_Rang_Label( caption + " (" + parent_form.text_change( -1999, sc_dp ) + " - " + parent_form.text_change( 9999, sc_dp ) + ")" );
			};
			txt.Leave += delegate {
				int vol = parent_form.vol_change( txt.Text, sc_dp );
				parent_form.vol_check( ref vol, -1999, 9999 );
				txt.Text = parent_form.text_change( (short)vol, sc_dp );
				parent_form.Para_Rang_Label( "" );
			};
			return txt;
		}

		/// <summary>
		/// Scaled ranges (71 and up) take the decimal point and scale, the others the unit
		/// </summary>
		private void mask()
		{
			bool lin = cmb_get( cmb_range ) >= 71;

			cmb_range.Enabled = !exe_flg;
			cmb_unit.Enabled = !exe_flg && !lin;
			cmb_dp.Enabled = !exe_flg && lin;
			txt_scl.Enabled = !exe_flg && lin;
			txt_sch.Enabled = !exe_flg && lin;
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			r[0] = cmb_get( cmb_unit );
			r[1] = cmb_get( cmb_range );
			r[3] = sc_dp;
			r[4] = (short)parent_form.vol_change( txt_scl.Text, sc_dp );
			r[5] = (short)parent_form.vol_change( txt_sch.Text, sc_dp );
			ComExec( 1, true );
		}
	}
}
