using System;
using System.Threading;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// SRS10A run mode: run/reset, fixed/program, SV No., start pattern, hold and advance. SRS10A
	/// has no run registers of its own in the code, so this follows MR33_Controller (its DI flags
	/// are named for the 10A): run state 288 (bit 0 run, bit 1 hold, bit 15 program), run/reset
	/// 400, hold 401, advance 402, 0x0800 (1 fixed, 0 program), SV No. 262 read and 384 written,
	/// start pattern 0x0802, pattern count 0x0818. A DI (0x0580..0x0583, srs10a_DI_Click) set to
	/// EXE1/EXE2, HoLd or Adv owns that command. The program part needs option 0x00400000
	/// (make_SRS10Aevdo_cmb gates the program events on it).
	/// </summary>
	public class SRS10A_Controller : BaseSetForm
	{
		private short stat;                         // 288
		private short svno;
		private short str_ptn;
		private short ptn_cnt;
		private short[] di = new short[4];
		private bool prg_op;
		private short run_sel, prog_sel, hld_sel;
		private bool adv_sel;
		private ComboBox cmb_run, cmb_mode, cmb_svno, cmb_ptn, cmb_hld;
		private CheckBox chk_adv;

		public SRS10A_Controller( Priroza fm ) : base( fm )
		{
			this.Text = Properties.Resources.MSG_CONTROLLER;
			prg_op = (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00400000) != 0;
			this.Load += new EventHandler( SRS10A_Controller_Load );
		}

		/// <summary>
		/// True when a DI has one of the functions (1 EXE1, 2 EXE2, 4 HoLd, 5 Adv)
		/// </summary>
		private bool di_has( params int[] md )
		{
			foreach( short d in di ) {
				if( Array.IndexOf( md, d & 0xff ) >= 0 ) return true;
			}
			return false;
		}

		public override void Reading()
		{
			if( Read_data( 288, ref stat, 0, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 262, ref svno, 0, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 0x0580, ref di[0], 3, true, false, false, 1 ) != 0 ) return;
			if( prg_op ) {
				if( Read_data( 0x0802, ref str_ptn, 0, true, false, false, 1 ) != 0 ) return;
				Read_data( 0x0818, ref ptn_cnt, 0, true, false, false, 1 );
			}
		}

		/// <summary>
		/// Reset goes before the mode change and run after it, so the start pattern and SV No. are
		/// sent while stopped; hold and advance only act on a running program.
		/// </summary>
		public override void Writing()
		{
			short now = 0;

			if( Read_data( 288, ref now, 0, true, false, false, 1 ) != 0 ) return;
			if( !di_has( 1, 2 ) && run_sel == 0 ) {
				if( Write_data( 400, 0, true, false, false, 1 ) != 0 ) return;
				Thread.Sleep( 500 );
			}
			if( prog_sel == 0 ) {
				if( Write_data( 384, svno, true, false, false, 1 ) != 0 ) return;
				if( (now & 0x8000) != 0 && Write_data( 0x0800, 1, true, false, false, 1 ) != 0 ) return;
			}
			else {
				if( (now & 0x0001) == 0 && Write_data( 0x0802, str_ptn, true, false, false, 1 ) != 0 ) return;
				if( (now & 0x8000) == 0 && Write_data( 0x0800, 0, true, false, false, 1 ) != 0 ) return;
			}
			if( !di_has( 1, 2 ) && run_sel == 1 ) {
				if( Write_data( 400, 1, true, false, false, 1 ) != 0 ) return;
				Thread.Sleep( 500 );
			}
			if( run_sel == 1 && prog_sel == 1 ) {
				if( Read_data( 288, ref now, 0, true, false, false, 1 ) != 0 ) return;
				if( (now & 0x0001) != 0 ) {
					if( !di_has( 4 ) ) {
						if( Write_data( 401, hld_sel, true, false, false, 1 ) != 0 ) return;
						Thread.Sleep( 200 );
					}
					if( !di_has( 5 ) && adv_sel ) {
						Write_data( 402, 1, true, false, false, 1 );
					}
				}
			}
		}

		private void SRS10A_Controller_Load( object sender, EventArgs e )
		{
			string run = Properties.Resources.MSG_RUN, rst = Properties.Resources.MSG_RST;
			string fix = Properties.Resources.MSG_FIX, prog = Properties.Resources.MSG_PROG;

			ComExec( 0, true );
			cmb_run = add_sel( run + "/" + rst, stat & 1, new struct_cmbbox( 0, rst ), new struct_cmbbox( 1, run ) );
			cmb_run.Enabled = !di_has( 1, 2 );
			cmb_mode = add_sel( fix + "/" + prog, (stat >> 15) & 1, new struct_cmbbox( 0, fix ), new struct_cmbbox( 1, prg_op ? prog : null ) );
			cmb_svno = add_sel( Properties.Resources.MSG_SV_NO, svno, new struct_cmbbox( 1, Properties.Resources.MSG_SV + "1" ),
				new struct_cmbbox( 2, Properties.Resources.MSG_SV + "2" ), new struct_cmbbox( 3, Properties.Resources.MSG_SV + "3" ) );
			if( prg_op ) {
				cmb_ptn = add_cmb( Properties.Resources.MSG_START_PTN );
				parent_form.make_strptn_cmb( ref cmb_ptn, ptn_cnt );
				cmb_set( cmb_ptn, str_ptn );
				cmb_hld = add_sel( Properties.Resources.MSG_HLD, (stat >> 1) & 1,
					new struct_cmbbox( 0, Properties.Resources.MSG_OFF ), new struct_cmbbox( 1, Properties.Resources.MSG_ON ) );
				cmb_hld.Enabled = !di_has( 4 );
				chk_adv = add_row( "ADV", new CheckBox() );
				chk_adv.Enabled = !di_has( 5 );
			}
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			run_sel = cmb_get( cmb_run );
			prog_sel = cmb_get( cmb_mode );
			svno = cmb_get( cmb_svno );
			if( prg_op ) {
				str_ptn = cmb_get( cmb_ptn );
				hld_sel = cmb_get( cmb_hld );
				adv_sel = chk_adv.Checked;
			}
			ComExec( 1, true );
		}
	}
}
