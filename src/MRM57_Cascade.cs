using System;
using System.Data;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// MRM57 cascade settings: the range and scale of the cascade input and the cascade scale.
	/// The input is the second input block 1856.. (unit, range, -, decimal point, Sc_L, Sc_H) that
	/// MRH57_SwOver reads and writes for its second PV (range 1857, scale 1860/1861 on the scaled
	/// ranges 71 and up), with r_tbl[unit] its range set (mrm57_CASCADE_Click: C/F, or V for
	/// DIM_CEL_CRAS). The MRM57 code has no cascade register, so the cascade scale low/high follows
	/// the cascade group of SR23 (SR23_Default.w_cas: 809/810, given the PV scale).
	/// </summary>
	public class MRM57_Cascade : BaseSetForm
	{
		private range_set_tbl[] range_tbl;
		private short unit, range, range0, dp, scl, sch, cas_l, cas_h;
		private ComboBox cmb_range;
		private TextBox txt_scl, txt_sch, txt_casl, txt_cash;

		public MRM57_Cascade( Priroza fm, range_set_tbl[] r_tbl ) : base( fm )
		{
			range_tbl = r_tbl;
			this.Text = Properties.Resources.MSG_CASCADE_SET;
			this.Load += MRM57_Cascade_Load;
		}

		public override void Reading()
		{
			short[] buf = new short[6];

			if( Read_data( 1856, ref buf[0], 5, true, false, false, 1 ) != 0 ) return;
			unit = buf[0];
			range0 = range = buf[1];
			dp = buf[3];
			scl = buf[4];
			sch = buf[5];
			if( Read_data( 809, ref buf[0], 1, true, false, false, 1 ) != 0 ) return;
			cas_l = buf[0];
			cas_h = buf[1];
		}

		public override void Writing()
		{
			if( range != range0 ) {
				if( Write_data( 1857, range, true, false, false, 1 ) != 0 ) return;
			}
			if( range >= 71 ) {
				if( Write_data( 1860, scl, true, false, false, 1 ) != 0 ) return;
				if( Write_data( 1861, sch, true, false, false, 1 ) != 0 ) return;
			}
			if( Write_data( 809, cas_l, true, false, false, 1 ) != 0 ) return;
			Write_data( 810, cas_h, true, false, false, 1 );
		}

		private void MRM57_Cascade_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			// As MRH57_SwOver: unit 2 is taken as C; the set has one entry per unit.
			if( unit < 0 || unit >= range_tbl.Length || unit == 2 ) unit = 0;
			cmb_range = add_cmb( "Range" );
			parent_form.make_cmb( ref cmb_range, range_tbl[unit].cmb );
			// A range the set does not name stays selectable under its code.
			DataTable dt = (DataTable)cmb_range.DataSource;
			if( dt.Select( "ID = " + range ).Length == 0 ) dt.Rows.Add( range, range.ToString() );
			cmb_set( cmb_range, range );
			txt_scl = add_num( "Sc_L", -32000, 32000, dp );
			txt_sch = add_num( "Sc_H", -32000, 32000, dp );
			show_sc();
			txt_casl = add_num( "CAS Sc_L", -32000, 32000, 99 );
			txt_cash = add_num( "CAS Sc_H", -32000, 32000, 99 );
			txt_casl.Text = parent_form.text_change( cas_l );
			txt_cash.Text = parent_form.text_change( cas_h );
			cmb_range.SelectionChangeCommitted += delegate { range_change(); };
			add_ok_cancel( btn_ok_Click );
		}

		/// <summary>
		/// A scaled range takes the scale its row offers, as MRH57_SwOver does on a range change.
		/// </summary>
		private void range_change()
		{
			range = cmb_get( cmb_range );
			for( int i = 0;i < range_tbl[unit].cmb.Length;i++ ) {
				if( range >= 71 && range_tbl[unit].cmb[i].winx == range ) {
					scl = range_tbl[unit].mnmx[i, 0].min;
					sch = (short)range_tbl[unit].mnmx[i, 0].max;
				}
			}
			show_sc();
		}

		/// <summary>
		/// The scale is set on the scaled ranges only (MRH57_SwOver.range_change_mask).
		/// </summary>
		private void show_sc()
		{
			txt_scl.Text = parent_form.text_change( scl, dp );
			txt_sch.Text = parent_form.text_change( sch, dp );
			txt_scl.Enabled = txt_sch.Enabled = range >= 71;
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			range = cmb_get( cmb_range );
			scl = (short)parent_form.vol_change( txt_scl.Text, dp );
			sch = (short)parent_form.vol_change( txt_sch.Text, dp );
			cas_l = (short)parent_form.vol_change( txt_casl.Text );
			cas_h = (short)parent_form.vol_change( txt_cash.Text );
			ComExec( 1, true );
		}
	}
}
