using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Range setting that fp33_RANGE_Click opens when option bit 8 is set: the input registers of
	/// SRP30_Default.w_range with the meaning SD16A_Range gives them, unit 0x0704 (0 C, 1 F),
	/// range 0x0705 and decimal point 0x0707, written in the Default's order: 0x0999 set to 1,
	/// the range, 200 ms, the unit, the decimal point, 0x0999 back to 0. The display settings
	/// are stored after each write as SD16A_Range stores them. The range list is range_tbl[unit];
	/// the decimal point goes up to the one in column 0 of the range's row. Bit 0 of 0x0104
	/// locks the dialog, as in FP33_REM.
	/// </summary>
	public class SRP30_Range : BaseSetForm
	{
		private range_set_tbl[] range_tbl;
		private short[] rd = new short[4];          // unit, range, (0x0706), decimal point
		private bool exe_flg;
		private ComboBox cmb_unit, cmb_range, cmb_dp;

		public SRP30_Range( Priroza fm, range_set_tbl[] r_tbl ) : base( fm )
		{
			range_tbl = r_tbl;
			this.Text = Properties.Resources.MSG_RANGE_SET;
			this.Load += new EventHandler( SRP30_Range_Load );
		}

		public override void Reading()
		{
			short run = 0;

			if( Read_data( 0x0704, ref rd[0], 3, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 0x0104, ref run, 0, true, false, false, 1 ) != 0 ) return;
			exe_flg = (run & 0x0001) != 0;
		}

		public override void Writing()
		{
			m_infomation w = parent_form.m_machine_type[parent_form.m_sel_index];

			if( exe_flg ) return;
			if( Write_data( 0x0999, 1, true, false, false, 1 ) != 0 ) return;
			if( Write_data( 0x0705, rd[1], true, false, false, 1 ) != 0 ) return;
			System.Threading.Thread.Sleep( 200 );
			w.m_disp_rang = rd[1] >= 71;
			store( w );
			if( Write_data( 0x0704, rd[0], true, false, false, 1 ) != 0 ) return;
			w.m_disp_unit = (short)(rd[0] + 1);
			store( w );
			if( Write_data( 0x0707, rd[3], true, false, false, 1 ) != 0 ) return;
			w.m_disp_dp = rd[3];
			store( w );
			Write_data( 0x0999, 0, true, false, false, 1 );
		}

		private void store( m_infomation w )
		{
			parent_form.m_machine_type[parent_form.m_sel_index] = w;
			parent_form.IniTypeWrite();
		}

		private void SRP30_Range_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			if( rd[0] < 0 || rd[0] >= range_tbl.Length ) rd[0] = 0;
			cmb_unit = add_cmb( "Unit" );
			parent_form.make_cmb( ref cmb_unit, new struct_cmbbox[] { new struct_cmbbox( 0, "C" ), new struct_cmbbox( 1, "F" ) } );
			cmb_set( cmb_unit, rd[0] );
			cmb_range = add_cmb( "Range" );
			cmb_dp = add_cmb( "DP" );
			fill( rd[1], rd[3] );
			// The unit picks the list; the range picks the decimal points
			cmb_unit.SelectionChangeCommitted += delegate { fill( cmb_get( cmb_range ), cmb_get( cmb_dp ) ); };
			cmb_range.SelectionChangeCommitted += delegate { fill( cmb_get( cmb_range ), cmb_get( cmb_dp ) ); };
			cmb_unit.Enabled = cmb_range.Enabled = cmb_dp.Enabled = !exe_flg;
			add_ok_cancel( btn_ok_Click );
		}

		private void fill( short range, short dp )
		{
			range_set_tbl t = range_tbl[cmb_get( cmb_unit )];

			parent_form.make_cmb( ref cmb_range, t.cmb );
			cmb_set( cmb_range, range );
			parent_form.make_cmb_dp( ref cmb_dp, t.mnmx[cmb_range.SelectedIndex, 0].dp );
			cmb_set( cmb_dp, dp );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			rd[0] = cmb_get( cmb_unit );
			rd[1] = cmb_get( cmb_range );
			rd[3] = cmb_get( cmb_dp );
			ComExec( 1, true );
		}
	}
}
