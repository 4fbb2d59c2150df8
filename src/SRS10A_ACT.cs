using System;

namespace priroza
{
	/// <summary>
	/// SRS10A control action setting. SRS10A has no action registers of its own in the code, so
	/// this follows SR23 (SR23_Default.cs w_act) as SR90_ACT does: 1536 the action, 1537 the
	/// output-1 cycle, 1540 the output-2 cycle, shown when the model has an OUT2 (option bits
	/// 0x1C000000, as make_srs10aana_cmb tests).
	/// </summary>
	public class SRS10A_ACT : RegListForm
	{
		public SRS10A_ACT( Priroza fm )
			: base( fm, Properties.Resources.MSG_ACT_SET )
		{
			cmb( 1536, "ACT", "RA", "DA" );
			num( 1537, "T1 (Sec)", 1, 9999 );
			if( (fm.m_machine_type[fm.m_sel_index].m_op_flg & 0x1C000000) != 0 ) {
				num( 1540, "T2 (Sec)", 1, 9999 );
			}
		}
	}
}
