using System;

namespace priroza
{
	/// <summary>
	/// SRS10A program setting. SRS10A has no program registers of its own in the code, so this
	/// follows MR33 (MR33_PROG.cs writes the pattern count 2072 (0x0818, 1 or 2), the start pattern
	/// 2050 (0x0802) and the end-fix 2069 (0x0815); MR33_Controller.cs reads 0x0802 and 0x0818 too).
	/// The count goes first so the start pattern is checked against the new count.
	/// </summary>
	public class SRS10A_PROG : RegListForm
	{
		public SRS10A_PROG( Priroza fm )
			: base( fm, Properties.Resources.MSG_PROG_SET )
		{
			cmb( 0x0818, Properties.Resources.MSG_PTN_COUNT, c => parent_form.make_strptn_cmb( ref c, 2 ) );
			cmb( 0x0802, Properties.Resources.MSG_START_PTN, c => parent_form.make_strptn_cmb( ref c, 2 ) );
			cmb( 0x0815, Properties.Resources.MSG_PRGEND_FIX, Properties.Resources.MSG_OFF, Properties.Resources.MSG_ON );
		}
	}
}
