using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// Base of the FP30/SRP30 settings dialogs (FP33_Event, FP33_REM, FP33_AnalogOut, FP33_Exec).
	/// The family shares the register layout of SR23/FP23 (the same groups in FP33_Default and
	/// SR23_Default), so the addresses below follow the reads FP23_DO2 makes in the same order.
	/// </summary>
	public class FP33_Form : BaseSetForm
	{
		/// <summary>
		/// ComExec jobs (ModelIndex reads, Event writes: BaseSetForm.ComExec reads on 0) and the
		/// indexes into comadr.
		/// </summary>
		public static class hcomid
		{
			public const short ModelIndex = com_job.RD;
			public const short Event = com_job.WR;
			public const int DI_Read = 0, DI = 1, Col_DP_1 = 2, SC_H = 3, SV = 4, ev_on_off = 5;
		}

		/// <summary>
		/// Registers by hcomid.
		/// DI_Read 0x0999: set to 1 around a read and back to 0 (FP23_DO2 and MR33_Controller around
		/// their reads as 2457; FP33_Default/SRP30_Default around the range and program writes).
		/// DI 0x0580: the family's first DI register (FP33_Default/SRP30_Default w_di, MR33_Controller).
		/// Col_DP_1 0x0114, then SC_H 0x0708: the PV scale low/high, tried in this order as FP23_DO2
		/// (276, then 1800); FP33_REM reads 0x0114 as sc_l/sc_h, SD16A_Range reads 0x0708/0x0709 as
		/// the scale low/high.
		/// SV 0x030A: SV limits low/high (FP23_DO2 and SR23_DO2 read 778/779; FP33_Default.w_misc
		/// writes 0x030a/0x030b as 0/13700).
		/// ev_on_off 0x0104: bit 0 locks the dialog (FP33_REM, FP33_Default.r_exe, FP23_DO2's 260).
		/// </summary>
		protected short[] comadr = { 0x0999, 0x0580, 0x0114, 0x0708, 0x030A, 0x0104 };

		/// <summary>
		/// Event index (the register tables of FP33_Event are in this order)
		/// </summary>
		public static class eve
		{
			public const short EV1 = 0, EV2 = 1, EV3 = 2, EV4 = 3, NO = 4;
		}

		/// <summary>
		/// Event mode codes and wait-list sizes that FP33_Event tests
		/// </summary>
		public static class cmb_value
		{
			public static class EVDO
			{
				public const short OFF1 = 0;            // no event
				public const short NON_END = 6;         // last mode with a level (LA)

				// The FUL modes (wait OFF/1 and latch only): the code names the group but gives
				// neither codes nor names, and the mode lists hold none, so both ranges are empty.
				public static class Non
				{
					public const short MIN_FUL = 1, MAX_FUL = 0;
				}
				public static class Full
				{
					public const short FUL1_FA_L4_FB_ST = 1, FUL1_FB_L4_FB_SB = 0;
				}
			}
			public static class SRP30
			{
				public const short SRP30_EVDO_END = 10; // SRP30 adds level modes 7..10 (one decimal)
			}
			public static class Event
			{
				public const int Two = 2, Four = 4;     // wait list "OFF","1" / "OFF","1","2","3"
			}
		}

		// Bits of the word read from DI
		protected const short bit0 = 0x0001, bit5 = 0x0020, bit11 = 0x0800;

		// Options found by Reading (m_op_flg) and model bits of the machine's option flags (op),
		// each on the bit the main window tests for the same thing.
		public const uint OUT2OP_ON = 0x00000001;      // output 2 (make_fp33bar_cmb's out2)
		public const uint REMOP_ON = 0x00100000;       // REM (fp33_REM_Click: bit 20 or 21)
		public const uint HBOP_ON = 0x00400000;        // HB/CT (fp33_CT_Click: bit 22)
		public const uint EVOP_ON = 0x04000000;        // EV4 read
		public const uint MODEL_EHV2ROHS = 0x04000000; // has EV4 (FP33_Default.w_ev's fourth block, Priroza.Display.cs lamp 9)
		public const uint MODEL_SRP30 = 0x00000100;    // fp33_RANGE_Click: bit 8 opens SRP30_Range

		public uint m_op_flg;       // options found by Reading
		public short sc_l, sc_h;    // PV scale
		public short sv_l, sv_h;    // SV limits

		// Event levels the Default forms write (SRP30_Default hd/ld): EV1 Hd 2000, EV2 Ld -1999,
		// the others 2000. They bound the deviation modes.
		private const short HD = 2000, LD = -1999;

		public FP33_Form()
		{
		}

		public FP33_Form( Priroza fm ) : base( fm )
		{
		}

		private bool srp30
		{
			get { return (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & MODEL_SRP30) != 0; }
		}

		/// <summary>
		/// Event mode list. 1..6 are the level modes of the family lists (Hd, Ld, od, id, HA, LA);
		/// SRP30 adds 7..10 (names not in the code, shown by number); then follow the program
		/// events of the FP23/MRH57 list (Priroza.GraphTimer_MRH57_SR80.cs make_MRH57ev_cmb), shifted by those four on
		/// SRP30: the Default forms set EV3 to 13 (ENDS) on FP30 and 17 on SRP30. The second
		/// argument is false at every call.
		/// </summary>
		public void make_FP33evdo_cmb( ref ComboBox cmb, bool do_flg )
		{
			evdo_cmb( ref cmb, 0 );
		}

		public void make_SRP30evdo_cmb( ref ComboBox cmb, bool do_flg )
		{
			evdo_cmb( ref cmb, cmb_value.SRP30.SRP30_EVDO_END - cmb_value.EVDO.NON_END );
		}

		private void evdo_cmb( ref ComboBox cmb, int extra )
		{
			string[] lvl = { "NON", "Hd", "Ld", "od", "id", "HA", "LA" };
			string[] prog = { "So", "RUN", "ROT1", "COM", "STEPS", "PTNS", "ENDS", "Hold", "PROG", "U_SL", "D_SL", "GUA", "TS1", "TS2" };
			List<struct_cmbbox> tbl = new List<struct_cmbbox>();

			for( int i = 0;i < lvl.Length + extra + prog.Length;i++ ) {
				tbl.Add( new struct_cmbbox( i, i < lvl.Length ? lvl[i] : i < lvl.Length + extra ? i.ToString() : prog[i - lvl.Length - extra] ) );
			}
			parent_form.make_cmb( ref cmb, tbl.ToArray() );
		}

		/// <summary>
		/// Level range of mode md; false for a mode without a level. Hd/Ld and the SRP30 modes
		/// LD..HD, od/id 0..HD, HA/LA the PV scale.
		/// </summary>
		public override bool lvl_range( short md, out int min, out int max )
		{
			min = LD;
			max = HD;
			if( md <= cmb_value.EVDO.OFF1 || md > (srp30 ? cmb_value.SRP30.SRP30_EVDO_END : cmb_value.EVDO.NON_END) ) {
				return false;
			}
			if( md == 3 || md == 4 ) {
				min = 0;
			}
			else if( md == 5 || md == 6 ) {
				min = sc_l;
				max = sc_h;
			}
			return true;
		}

		/// <summary>
		/// Level a newly chosen mode starts with: the low end for the low-side modes (Ld, LA), else
		/// the high end; HD for a mode without a level.
		/// </summary>
		public short ini_ev_data_get( short md )
		{
			int min, max;

			if( !lvl_range( md, out min, out max ) ) {
				return HD;
			}
			return (short)((md == 2 || md == 6) ? min : max);
		}

		/// <summary>
		/// Shows the level range, e.g. "E1_Hd (-199.9 - 200.0 Unit)"
		/// </summary>
		public void txt_evlvl_hint( string name, short md, string md_name )
		{
			int min, max;
			string str = name + "_" + md_name;

			if( lvl_range( md, out min, out max ) ) {
				str += " (" + parent_form.text_change( (short)min, 99 ) + " - " + parent_form.text_change( (short)max, 99 ) + " Unit)";
			}
			parent_form.Para_Rang_Label( str );
		}
	}
}
