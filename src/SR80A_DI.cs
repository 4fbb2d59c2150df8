using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// DI function setting of the SR80 "A" models: DI1 at 1408, DI2 at 1409 (as SR80_DI), with
	/// make_SR80Adi_cmb's functions; a function one DI holds is left out of the other's list
	/// (its di_m/di_or masks, as MR33_DI's make_mr33di_cmb). Its sv_m names entry 3 ("--", "SV2"
	/// for 1, else "Sb"): the code reads no such register by name; the one three-valued setting of
	/// the family's MISC2 (MR33_Misc, the SR80 MISC2 dialog) is ds_m at 0x4DF, read here for it.
	/// </summary>
	public class SR80A_DI : BaseSetForm
	{
		private short[] di = new short[2];
		private short sv_m;
		private int cnt;
		private ComboBox[] cmb = new ComboBox[2];

		public SR80A_DI( Priroza fm ) : base( fm )
		{
			cnt = di_count( fm );
			this.Text = Properties.Resources.MSG_DI_SET;
			this.Load += new EventHandler( SR80A_DI_Load );
		}

		/// <summary>
		/// DI1, and DI2 with option bit 11 (SR84A_Type's DI field)
		/// </summary>
		public static int di_count( Priroza fm )
		{
			return (fm.m_machine_type[fm.m_sel_index].m_op_flg & 0x00000800) != 0 ? 2 : 1;
		}

		public override void Reading()
		{
			if( Read_data( 1408, ref di[0], cnt - 1, true, false, false, 1 ) != 0 ) return;
			Read_data( 0x4DF, ref sv_m, 0, true, false, false, 1 );
		}

		public override void Writing()
		{
			for( int i = 0; i < cnt; i++ ) {
				if( Write_data( (short)(1408 + i), di[i], true, false, false, 1 ) != 0 ) return;
			}
		}

		private void SR80A_DI_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			for( int i = 0; i < cnt; i++ ) {
				int n = i;
				cmb[i] = add_cmb( "DI" + (i + 1) );
				cmb[i].SelectionChangeCommitted += delegate {
					di[n] = cmb_get( cmb[n] );
					fill();
				};
			}
			fill();
			add_ok_cancel( btn_ok_Click );
		}

		private void fill()
		{
			for( int i = 0; i < cnt; i++ ) {
				short other = 0;
				for( int j = 0; j < cnt; j++ ) {
					if( j != i ) other |= (short)(1 << di[j]);
				}
				parent_form.make_SR80Adi_cmb( ref cmb[i], (short)i, (short)(1 << di[i]), other, sv_m );
				cmb_set( cmb[i], di[i] );
			}
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			for( int i = 0; i < cnt; i++ ) {
				di[i] = cmb_get( cmb[i] );
			}
			ComExec( 1, true );
		}
	}
}
