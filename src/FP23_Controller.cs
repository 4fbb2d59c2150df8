using System;
using System.Threading;
using System.Windows.Forms;
using priroza.Properties;

namespace priroza
{
	/// <summary>
	/// FP23 の運転操作 (RUN/RST、FIX/PROG、スタートパターン、HOLD、ADV)。FP23 には手がかりが無いので、同じプログラム調節計の
	/// MRH57_Controller.cs に従う: 288 (bit0 RUN、bit1 HOLD、bit15 PROG) を読み、400 に RUN(1)/RST(0)、2048 に FIX(1)/PROG(0)、
	/// 2050 にスタートパターン、401 に HOLD、402 に ADV を書く (FP23 の 288/2048/2050 は FP23_PROG.cs も使う)。
	/// パターン数は FP23_Exec.cs と同じ (68 の下位バイト 0x41 で 10 本、2067 が CH1 の本数)。
	/// </summary>
	public class FP23_Controller : BaseSetForm
	{
		private short stat;         // 288
		private short str_ptn;      // 2050
		private short ptn_cnt;
		private bool rst, fix, adv;
		private short hld;
		private ComboBox cmb_run, cmb_prog, cmb_ptn, cmb_hld;
		private CheckBox chk_adv;

		public FP23_Controller( Priroza fm ) : base( fm )
		{
			Text = Resources.MSG_CONTROLLER;
			Load += FP23_Controller_Load;
		}

		public override void Reading()
		{
			m_infomation mi = parent_form.m_machine_type[parent_form.m_sel_index];
			short ver = 0;
			short max;

			if( Read_data( 288, ref stat, 0, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 2050, ref str_ptn, 0, true, false, false, 1 ) != 0 ) return;
			if( Read_data( 68, ref ver, 0, true, false, false, 1 ) != 0 ) return;
			max = (short)( ( ver & 0xFF ) == 0x41 ? 10 : 20 );
			if( Read_data( 2067, ref ptn_cnt, 0, true, false, false, 1 ) != 0 ) return;
			// 2入力2出力 (0x40000000) でなければ全パターン、CH2 は残りの本数
			if( ( mi.m_op_flg & 0xE0000000u ) != 0x40000000u ) {
				ptn_cnt = max;
			}
			if( mi.m_sub == 2 ) {
				ptn_cnt = (short)( max - ptn_cnt );
			}
		}

		public override void Writing()
		{
			short now = 0;

			if( Read_data( 288, ref now, 0, true, false, false, 1 ) != 0 ) return;
			// RST は先に書く
			if( rst ) {
				if( Write_data( 400, 0, true, false, false, 1 ) != 0 ) return;
				Thread.Sleep( 500 );
			}
			if( fix ) {
				if( ( now & 0x8000 ) != 0 && Write_data( 2048, 1, true, false, false, 1 ) != 0 ) return;
			}
			else {
				// 運転中はスタートパターンを変えない
				if( ( now & 1 ) == 0 && Write_data( 2050, str_ptn, true, false, false, 1 ) != 0 ) return;
				if( ( now & 0x8000 ) == 0 && Write_data( 2048, 0, true, false, false, 1 ) != 0 ) return;
			}
			if( rst ) return;
			if( Write_data( 400, 1, true, false, false, 1 ) != 0 ) return;
			Thread.Sleep( 500 );
			// HOLD・ADV はプログラム運転中だけ
			if( fix || Read_data( 288, ref now, 0, true, false, false, 1 ) != 0 || ( now & 1 ) == 0 ) return;
			if( Write_data( 401, hld, true, false, false, 1 ) != 0 ) return;
			Thread.Sleep( 200 );
			if( adv ) {
				Write_data( 402, 1, true, false, false, 1 );
			}
		}

		private void FP23_Controller_Load( object sender, EventArgs e )
		{
			bool prog_run;

			ComExec( 0, true );
			prog_run = ( stat & 0x8001 ) == 0x8001;
			cmb_run = add_sel( Resources.MSG_RUN + "/" + Resources.MSG_RST, stat & 1,
				new struct_cmbbox( 0, Resources.MSG_RST ), new struct_cmbbox( 1, Resources.MSG_RUN ) );
			cmb_prog = add_sel( Resources.MSG_FIX + "/" + Resources.MSG_PROG, ( stat & 0x8000 ) != 0 ? 0 : 1,
				new struct_cmbbox( 1, Resources.MSG_FIX ), new struct_cmbbox( 0, Resources.MSG_PROG ) );
			cmb_ptn = add_cmb( Resources.MSG_START_PTN );
			parent_form.make_FP23strptn_cmb( ref cmb_ptn, ptn_cnt == 0 ? 20 : ptn_cnt );
			cmb_set( cmb_ptn, str_ptn );
			cmb_ptn.Enabled = ptn_cnt != 0 && !prog_run;
			cmb_hld = add_sel( Resources.MSG_HLD, ( stat >> 1 ) & 1,
				new struct_cmbbox( 0, Resources.MSG_OFF ), new struct_cmbbox( 1, Resources.MSG_ON ) );
			chk_adv = add_row( "ADV", new CheckBox() );
			cmb_hld.Enabled = chk_adv.Enabled = prog_run;
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			rst = cmb_get( cmb_run ) == 0;
			fix = cmb_get( cmb_prog ) == 1;
			str_ptn = cmb_get( cmb_ptn );
			hld = cmb_get( cmb_hld );
			adv = chk_adv.Checked;
			ComExec( 1, true );
		}
	}
}
