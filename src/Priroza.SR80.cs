using System;

namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// Option code of an "A" model (SR84A_Type). The dialog reads the selected controller
		/// (register 273) and writes its entry back to m_machine_type[m_sel_index], so its caller is
		/// this row. The row shows entry 21 on "A" models only, as SQPM: the dialog does not know the
		/// others' option codes.
		/// </summary>
		private void sr80_TYPE_Click( Object sender, EventArgs e )
		{
			using( SR84A_Type SR84A_Type_ = new SR84A_Type( this, ref m_machine_type.m_info[m_sel_index] ) ) {
				try {
					SR84A_Type_.ShowDialog();
					Para_Rang_Label( "" );
				}
				catch { }
			}
		}
	}
}
