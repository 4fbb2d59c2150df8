/*
 * A dialog that reads a controller's operating state and lets the user choose RUN or RST, FIX or
 * PROG, an SV number, a start pattern, and hold or advance, then sends those choices back. Reading
 * pulls status words and DI selections from the device into fields. The Load handler turns those
 * fields into checked, enabled or greyed controls. The OK handler copies the controls into the
 * *_chk fields, svno and str_ptn, then calls ComExec(1, true). Writing sends the choices in a
 * fixed order with pauses between steps. Each DI flag from Reading makes Writing skip the matching
 * write and disables or greys the matching control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// 運転モード設定画面
	/// </summary>
	public class MRH57_Controller : BaseSetForm
	{

		////////////////////////////////////////////////////////////////////////
		#region 定数宣言

		private enum DI_10AMODE
		{
			/// <summary>
			/// Members are numbered 0 to 12 in declaration order and are matched against the low
			/// byte that Reading extracts. Only RUN1, RUN2, SV, PROG, HLD, ADV and PTN have any
			/// effect there.
			/// </summary>
			DI_NON,		// None
			DI_RUN1,	// DI-1 RUN
			DI_RUN2,	// DI-2 RUN
			DI_MAN,		// DI-3 MAN
			DI_AT,		// DI-4 AT
			DI_SV,		// DI-5 MAN TO SV
			DI_ACT1,	// DI-6 DO-1
			DI_ACT2,	// DI-7 DO-2
			DI_PROG,	// DI-8 FIX/PROG
			DI_HLD,		// DI-9 HLD
			DI_ADV,		// DI-10 ADV
			DI_PTN,		// DI-11 SPtn
			DI_LRS,		// DI-12 L→R
		}

		#endregion


		////////////////////////////////////////////////////////////////////////
		#region コントロール

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbl_mode;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rdo_run;
		private System.Windows.Forms.RadioButton rdo_rst;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox group_fix;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txt_str_ptn;
		private System.Windows.Forms.Label fix_sv_lbl;
		private System.Windows.Forms.RadioButton rdo_prog;
		private System.Windows.Forms.RadioButton rdo_fix;
		private System.Windows.Forms.GroupBox group_prog;
		private System.Windows.Forms.RadioButton rdo_adv;
		private System.Windows.Forms.RadioButton rdo_hold_on;
		private System.Windows.Forms.RadioButton rdo_hold_off;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.ComboBox cmb_svno;

		#endregion


		////////////////////////////////////////////////////////////////////////
		#region 変数宣言

		private bool	prg_op;			// プログラム操作可否
		private int		run_rst;		// 1:RUN/0:RST
		private int		fix_prog;		// 1:PROG/0:FIX
		private int		hold_flg;		// 1:HOLD
		private short	svno;			// SV No
		private short	str_ptn;		// スタートパターン
		private short	ptn_cnt;		// 最大パターン数
		/// <summary>
		/// These DI flags are only ever set to true, by Reading and also by Load for di_str. When a
		/// flag is true, Writing skips the write that matches it.
		/// </summary>
		private bool	di_str;
		private bool	di_run;
		private bool	di_hld;
		private bool	di_adv;
		private bool	di_esv;
		private bool	di_prog;
		/// <summary>
		/// Snapshots of the controls taken by btn_ok_Click, so that Writing works from fields and
		/// not from the controls themselves.
		/// </summary>
		private bool	run_chk;
		private bool	prog_chk;
		private bool	fix_chk;
		private bool	adv_chk;
		private short	rst_chk;		// 0:RST/1:RUN
		private short	hld_chk;		// 1:HOLD ON/0:HOLD OFF

		#endregion


		////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		////////////////////////////////////////////////////////////////////
		protected override void Dispose(bool disposing)
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 画面レイアウト
		/// </summary>
		////////////////////////////////////////////////////////////////////
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MRM57_Controller));
			this.label1 = new System.Windows.Forms.Label();
			this.lbl_mode = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rdo_run = new System.Windows.Forms.RadioButton();
			this.rdo_rst = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.group_prog = new System.Windows.Forms.GroupBox();
			this.rdo_adv = new System.Windows.Forms.RadioButton();
			this.rdo_hold_on = new System.Windows.Forms.RadioButton();
			this.rdo_hold_off = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_str_ptn = new System.Windows.Forms.TextBox();
			this.group_fix = new System.Windows.Forms.GroupBox();
			this.cmb_svno = new System.Windows.Forms.ComboBox();
			this.fix_sv_lbl = new System.Windows.Forms.Label();
			this.rdo_prog = new System.Windows.Forms.RadioButton();
			this.rdo_fix = new System.Windows.Forms.RadioButton();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.group_prog.SuspendLayout();
			this.group_fix.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// lbl_mode
			// 
			resources.ApplyResources(this.lbl_mode, "lbl_mode");
			this.lbl_mode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl_mode.Name = "lbl_mode";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.rdo_run);
			this.groupBox1.Controls.Add(this.rdo_rst);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// rdo_run
			// 
			resources.ApplyResources(this.rdo_run, "rdo_run");
			this.rdo_run.Name = "rdo_run";
			this.rdo_run.TabStop = true;
			this.rdo_run.UseVisualStyleBackColor = true;
			this.rdo_run.CheckedChanged += new System.EventHandler(this.rdo_run_CheckedChanged);
			// 
			// rdo_rst
			// 
			resources.ApplyResources(this.rdo_rst, "rdo_rst");
			this.rdo_rst.Name = "rdo_rst";
			this.rdo_rst.TabStop = true;
			this.rdo_rst.UseVisualStyleBackColor = true;
			this.rdo_rst.CheckedChanged += new System.EventHandler(this.rdo_rst_CheckedChanged);
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.group_prog);
			this.groupBox2.Controls.Add(this.group_fix);
			this.groupBox2.Controls.Add(this.rdo_prog);
			this.groupBox2.Controls.Add(this.rdo_fix);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// group_prog
			// 
			resources.ApplyResources(this.group_prog, "group_prog");
			this.group_prog.Controls.Add(this.rdo_adv);
			this.group_prog.Controls.Add(this.rdo_hold_on);
			this.group_prog.Controls.Add(this.rdo_hold_off);
			this.group_prog.Controls.Add(this.label3);
			this.group_prog.Controls.Add(this.txt_str_ptn);
			this.group_prog.Name = "group_prog";
			this.group_prog.TabStop = false;
			// 
			// rdo_adv
			// 
			resources.ApplyResources(this.rdo_adv, "rdo_adv");
			this.rdo_adv.Name = "rdo_adv";
			this.rdo_adv.TabStop = true;
			this.rdo_adv.UseVisualStyleBackColor = true;
			// 
			// rdo_hold_on
			// 
			resources.ApplyResources(this.rdo_hold_on, "rdo_hold_on");
			this.rdo_hold_on.Name = "rdo_hold_on";
			this.rdo_hold_on.TabStop = true;
			this.rdo_hold_on.UseVisualStyleBackColor = true;
			// 
			// rdo_hold_off
			// 
			resources.ApplyResources(this.rdo_hold_off, "rdo_hold_off");
			this.rdo_hold_off.Name = "rdo_hold_off";
			this.rdo_hold_off.TabStop = true;
			this.rdo_hold_off.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// txt_str_ptn
			// 
			resources.ApplyResources(this.txt_str_ptn, "txt_str_ptn");
			this.txt_str_ptn.Name = "txt_str_ptn";
			this.txt_str_ptn.Enter += new System.EventHandler(this.txt_str_ptn_Enter);
			this.txt_str_ptn.Leave += new System.EventHandler(this.txt_str_ptn_Leave);
			// 
			// group_fix
			// 
			resources.ApplyResources(this.group_fix, "group_fix");
			this.group_fix.Controls.Add(this.cmb_svno);
			this.group_fix.Controls.Add(this.fix_sv_lbl);
			this.group_fix.Name = "group_fix";
			this.group_fix.TabStop = false;
			// 
			// cmb_svno
			// 
			resources.ApplyResources(this.cmb_svno, "cmb_svno");
			this.cmb_svno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_svno.FormattingEnabled = true;
			this.cmb_svno.Name = "cmb_svno";
			// 
			// fix_sv_lbl
			// 
			resources.ApplyResources(this.fix_sv_lbl, "fix_sv_lbl");
			this.fix_sv_lbl.Name = "fix_sv_lbl";
			// 
			// rdo_prog
			// 
			resources.ApplyResources(this.rdo_prog, "rdo_prog");
			this.rdo_prog.Name = "rdo_prog";
			this.rdo_prog.TabStop = true;
			this.rdo_prog.UseVisualStyleBackColor = true;
			this.rdo_prog.CheckedChanged += new System.EventHandler(this.rdo_prog_CheckedChanged);
			// 
			// rdo_fix
			// 
			resources.ApplyResources(this.rdo_fix, "rdo_fix");
			this.rdo_fix.Name = "rdo_fix";
			this.rdo_fix.TabStop = true;
			this.rdo_fix.UseVisualStyleBackColor = true;
			this.rdo_fix.CheckedChanged += new System.EventHandler(this.rdo_fix_CheckedChanged);
			// 
			// btn_ok
			// 
			resources.ApplyResources(this.btn_ok, "btn_ok");
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			resources.ApplyResources(this.btn_cancel, "btn_cancel");
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// MRM57_Controller
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lbl_mode);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MRM57_Controller";
			this.Load += new System.EventHandler(this.FP93_Controller_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.group_prog.ResumeLayout(false);
			this.group_prog.PerformLayout();
			this.group_fix.ResumeLayout(false);
			this.group_fix.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}


		////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 初期化
		/// </summary>
		////////////////////////////////////////////////////////////////////
		public MRH57_Controller()
		{
			// 初期化
			InitializeComponent();
		}


		////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 初期化
		/// <para>親画面取得</para>
		/// </summary>
		/// <param name="fm">
		///    親画面
		/// </param>
		////////////////////////////////////////////////////////////////////
		public MRH57_Controller(Priroza fm) : base(fm)
		{
			// 初期化
			InitializeComponent();
		}


		////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 機器からの読紱ｳ
		/// </summary>
		////////////////////////////////////////////////////////////////////
		public override void Reading()
		{
			UInt32 ret;						// 戻り値
			// Only dt[0] is used, and each read overwrites it.
			Int16[] dt = new Int16[10];		// 受信データ格納エリア

			// 動作モード(1:PROG/0:FIX)
			//   ―運転モード
			ret = Read_data( 288, ref dt[0], 0, true, false, false, 1 );
			// A nonzero return is a failure. The early return leaves every field below with its
			// previous value.
			if ( ret != 0 )
			{
				// 通信でエラー
				return;
			}
			// In the word at address 288, bit 0x8000 gives FIX/PROG, bit 0x0001 gives RUN/RST and
			// bit 0x0002 gives hold. For example, 0x8003 gives fix_prog 1, run_rst 1 and hold_flg
			// 1.
			if ( (dt[0] & 0x8000) == 0x8000 )
			{
				fix_prog = 1;
			}
			else
			{
				fix_prog = 0;
			}
			if ( (dt[0] & 0x0001) == 0x0001 )
			{
				run_rst = 1;
			}
			else
			{
				run_rst = 0;
			}

			if ( (dt[0] & 0x0002) == 0x0002 )
			{
				hold_flg = 1;
			}
			else
			{
				hold_flg = 0;
			}

			// L側DI選択
			if ( (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x2000u) == 0x2000u )
			{
				// Only machine types whose m_op_flg has bit 0x2000 read the L-side selection at
				// address 1408. A failed read here is passed over rather than ending Reading.
				short di_10a;
				short b = 0;
				ret = Read_data( 1408, ref dt[0], 0, false, false, false, 1 );			// C3 L DIO SEL
				if ( ret == 0 )
				{
					// The high byte must be 2 or m_sub-1, and the low byte is a DI_10AMODE value.
					// For example, 0x0209 gives b = 2 and low byte 9, which is DI_HLD, so di_hld
					// becomes true. Values with no case, such as DI_MAN or DI_LRS, change nothing.
					b = (short)(dt[0] >> 8);
					if ( b == 2 || b == parent_form.m_machine_type[parent_form.m_sel_index].m_sub-1 )
					{
						// 形式が対応している時はその選択情報取得
						di_10a = (short)( dt[0] & 0x00ff );
						switch ( di_10a )
						{
							case (int)DI_10AMODE.DI_RUN1:
								di_run = true;
								break;
							case (int)DI_10AMODE.DI_RUN2:
								di_run = true;
								break;
							case (int)DI_10AMODE.DI_SV:
								di_esv = true;
								break;
							case (int)DI_10AMODE.DI_PROG:
								di_prog = true;
								break;
							case (int)DI_10AMODE.DI_HLD:
								di_hld = true;
								break;
							case (int)DI_10AMODE.DI_ADV:
								di_adv = true;
								break;
							case (int)DI_10AMODE.DI_PTN:
								di_str = true;
								break;
						}
					}
				}
			}

			// R側DI選択
			if ( (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0400u) == 0x0400u )
			{
				// Decoding is the same as on the L side, for machine types with bit 0x0400,
				// reading address 1409. Because flags are only ever set to true, a function
				// assigned on either side counts.
				short di_10a;
				short b = 0;
				ret = Read_data(1409, ref dt[0], 0, false, false, false, 1);		// C3 R DIO SEL
				if ( ret == 0 )
				{
					b = (short)(dt[0] >> 8);
					if (b == 2 || b == parent_form.m_machine_type[parent_form.m_sel_index].m_sub-1)
					{
						// 形式が対応している時はその選択情報取得
						di_10a = (short)(dt[0] & 0x00ff);
						switch (di_10a)
						{
							case (int)DI_10AMODE.DI_RUN1:
								di_run = true;
								break;
							case (int)DI_10AMODE.DI_RUN2:
								di_run = true;
								break;
							case (int)DI_10AMODE.DI_SV:
								di_esv = true;
								break;
							case (int)DI_10AMODE.DI_PROG:
								di_prog = true;
								break;
							case (int)DI_10AMODE.DI_HLD:
								di_hld = true;
								break;
							case (int)DI_10AMODE.DI_ADV:
								di_adv = true;
								break;
							case (int)DI_10AMODE.DI_PTN:
								di_str = true;
								break;
						}
					}
				}
			}

			// SV設定数
			ret = Read_data( 262, ref svno, 0, true, false, false, 1 );
			// The value read lands directly in svno, which Load later turns into combo index svno
			// - 1.
			if ( ret != 0 )
			{
				// 通信でエラー
				return;
			}

			// SV No変更不可の形式
			if ( (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xA0000000u) == 0xA0000000u )
			{
				// Both bits of 0xA0000000 must be set. This path returns before the start-pattern
				// block, so prg_op stays false and Load disables PROG and its group.
				di_esv = true;
				return;
			}

			// スタートパターン操作可の形式
			if ( (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0200u) == 0x0200u )
			{
				// prg_op is set before the reads, so a failed read still leaves PROG enabled, with
				// str_ptn and ptn_cnt unchanged.
				prg_op = true;
				// スタートパターン
				ret = Read_data(2050, ref str_ptn, 0, true, false, false, 1);
				if ( ret != 0 )
				{
					// 通信でエラー
					return;
				}
				// 最大パターン数
				ret = Read_data(2072, ref ptn_cnt, 0, true, false, false, 1);
				// ptn_cnt becomes the upper bound used by txt_str_ptn_Leave and shown by
				// txt_str_ptn_Enter.
				if ( ret != 0 )
				{
					// 通信でエラー
					return;
				}
			}
		}

		////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 機器へ読狽ﾝ
		/// </summary>
		////////////////////////////////////////////////////////////////////////
		public override void Writing()
		{
			UInt32	ret;		// 戻り値
			short	dt = 0;
			short	prog = 0;

			// それぞれの状態を取得しておく(書混ﾟ出す時用)
			ret = Read_data(288, ref dt, 0, true, false, false, 1);
			// The PROG bit is taken from the device now, not from the value read at load time. It
			// decides whether address 2048 is written below.
			if ( ret != 0 )
			{
				// 通信でエラー
				return;
			}
			if ( (dt & 0x8000) == 0x8000 )
			{
				prog = 1;
			}
			else
			{
				prog = 0;
			}

			// RST指定時は先にRSTを書込む
			if ( ( di_run == false ) && ( rst_chk == 0 ) )
			{
				// Choosing RST writes 0 to address 400 before the FIX/PROG writes, followed by a
				// 500 ms pause. Choosing RUN writes 1 to the same address only after those writes,
				// further down.
				ret = Write_data(400, rst_chk, true, false, false, 1);
				if ( ret != 0 )
				{
					// 通信でエラー
					return;
				}
				Thread.Sleep(500);
			}

			// FIX
			if ( fix_chk )
			{
				// SV No
				if ( di_esv == false )
				{
					// In FIX mode the SV number goes to address 384 unless a DI drives SV
					// selection.
					ret = Write_data(384, svno, true, false, false, 1);
					if ( ret != 0 )
					{
						// 通信でエラー
						return;
					}
				}
				// プログラム
				if ( prog == 1 )
				{
					// Address 2048 is written here only when the device bit read above was PROG,
					// and the value sent is 1.
					if ( di_prog == false )
					{
						ret = Write_data(2048, 1, true, false, false, 1);
						if ( ret != 0 )
						{
							// 通信でエラー
							return;
						}
					}
				}
			}
			else
			{
				// パターン
				if ( di_str == false )
				{
					// When FIX is not chosen, the start pattern goes to address 2050 unless di_str
					// is set. Then 0 is written to 2048, but only when the device bit was FIX.
					ret = Write_data(2050, str_ptn, true, false, false, 1);
					if ( ret != 0 )
					{
						// 通信でエラー
						return;
					}
				}
				// プログラム
				if ( prog == 0 )
				{
					if ( di_prog == false )
					{
						ret = Write_data(2048, 0, true, false, false, 1);
						if ( ret != 0 )
						{
							// 通信でエラー
							return;
						}
					}
				}
			}

			// 運転モード
			if ( di_run == false )
			{
				if ( rst_chk == 1 )
				{
					ret = Write_data(400, rst_chk, true, false, false, 1);
					if ( ret != 0 )
					{
						// 通信でエラー
						return;
					}
					Thread.Sleep(500);
				}
			}

			// RUN & PROG
			if ( run_chk && prog_chk )
			{
				// 運転状態を見る
				ret = Read_data(288, ref dt, 0, true, false, false, 1);
				// The status word is read again, so hold and advance are sent only when bit 0x1
				// reports running after the mode writes.
				if ( ret != 0 )
				{
					// 通信でエラー
					return;
				}

				// ＲＵＮ時
				if ( ( dt & 0x1 ) == 0x1 )
				{
					// HOLD
					if ( di_hld == false )
					{
						// hld_chk, 1 or 0, goes to address 401, followed by a 200 ms pause before
						// advance.
						ret = Write_data(401, hld_chk, true, false, false, 1);
						if ( ret != 0 )
						{
							// 通信でエラー
							return;
						}
						Thread.Sleep(200);
					}
					// ADVANCE
					if ( ( di_adv == false ) && ( adv_chk ) )
					{
						// Advance is a single write of 1 to address 402, made only when that radio
						// button was picked.
						ret = Write_data(402, 1, true, false, false, 1);
						if ( ret != 0 )
						{
							// 通信でエラー
							return;
						}
					}
				}
			}
			// 写体ｿ気がﾍﾟりすぎると返してくる側の処理が追紊Aないので
			// ちょっと開けてあげる
			Thread.Sleep(300);
		}


		////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 画面表示時
		/// </summary>
		////////////////////////////////////////////////////////////////////
		private void FP93_Controller_Load(object sender, EventArgs e)
		{
			// msg builds the mode text: MSG_PROG or MSG_FIX, then MSG__RUN or MSG__RST appended,
			// and is shown in lbl_mode at the end. Every field read below is one that Reading
			// assigns.
			string msg;

			// 機器から読込み
			ComExec(0, true);

			// 動作モード
			if ( fix_prog == 1 )
			{
				// Setting Checked raises the CheckedChanged handlers, which also change group
				// enabling. The prg_op block further down runs after them, so its disabling of
				// group_prog wins.
				rdo_prog.Checked = true;
				rdo_fix.Checked = false;
				msg = Properties.Resources.MSG_PROG;
				if ( run_rst == 1 )
				{
					// PROG while running locks the start-pattern box as if a DI held it, which
					// also makes Writing skip address 2050.
					di_str = true;
				}
			}
			else
			{
				rdo_prog.Checked = false;
				rdo_fix.Checked = true;
				msg = Properties.Resources.MSG_FIX;
			}
			if ( di_prog )
			{
				rdo_prog.Enabled = false;
				rdo_fix.Enabled = false;
			}
			if ( di_str )
			{
				txt_str_ptn.Enabled = false;
			}

			// 運転モード
			if ( run_rst == 1 )
			{
				rdo_run.Checked = true;
				rdo_rst.Checked = false;
				msg += Properties.Resources.MSG__RUN;
				if ( rdo_prog.Checked )
				{
					rdo_hold_off.Enabled = true;
					rdo_hold_on.Enabled = true;
					rdo_adv.Enabled = true;
					// di_hld only greys the hold buttons and leaves them clickable. Writing then
					// skips address 401.
					if ( di_hld )
					{
						rdo_hold_off.ForeColor = SystemColors.ControlDark;
						rdo_hold_on.ForeColor = SystemColors.ControlDark;
					}
					if ( di_adv )
					{
						rdo_adv.Enabled = false;
					}
				}
			}
			else
			{
				rdo_run.Checked = false;
				rdo_rst.Checked = true;
				msg += Properties.Resources.MSG__RST;
				if ( rdo_prog.Checked )
				{
					rdo_hold_off.Enabled = false;
					rdo_hold_on.Enabled = false;
					rdo_adv.Enabled = false;
				}
			}
			if ( di_run )
			{
				rdo_rst.Enabled = false;
				rdo_run.Enabled = false;
			}

			// HOLD
			if ( hold_flg == 1 )
			{
				rdo_hold_on.Checked = true;
				rdo_hold_off.Checked = false;
				// Advance is always unchecked on open, so it is sent only if chosen in this
				// session.
				rdo_adv.Checked = false;
			}
			else
			{
				rdo_hold_on.Checked = false;
				rdo_hold_off.Checked = true;
				rdo_adv.Checked = false;
			}

			// プログラム操作不可
			if ( prg_op == false )
			{
				rdo_prog.Enabled = false;
				group_prog.Enabled = false;
			}

			// SV No
			for ( int i = 0; i < 9; i++ )
			{
				// Adds nine entries: MSG_SV followed by 1 to 9.
				cmb_svno.Items.Add(Properties.Resources.MSG_SV + (i + 1).ToString());
			}
			// svno 1 to 9 maps to index 0 to 8. For example, svno 3 selects the third entry.
			cmb_svno.SelectedIndex = (short)(svno - 1);

			lbl_mode.Text = msg;
			txt_str_ptn.Text = str_ptn.ToString();
		}


		////////////////////////////////////////////////////////////////////
		/// <summary>
		/// OKボタン
		/// </summary>
		////////////////////////////////////////////////////////////////////
		private void btn_ok_Click(object sender, EventArgs e)
		{
			// Reverses the Load mapping: index 2 gives svno 3. txt_str_ptn_Leave rewrites the text
			// box whenever focus leaves it.
			svno = (short)(cmb_svno.SelectedIndex + 1);
			str_ptn = (short)int.Parse(txt_str_ptn.Text);
			run_chk = rdo_run.Checked;
			prog_chk = rdo_prog.Checked;
			fix_chk = rdo_fix.Checked;
			adv_chk = rdo_adv.Checked;
			// RST maps to 0 and RUN to 1, the values Writing sends to address 400.
			if ( rdo_rst.Checked )
			{
				rst_chk = 0;
			}
			else
			{
				rst_chk = 1;
			}
			// Hold on maps to 1 and off to 0, the value Writing sends to address 401.
			if ( rdo_hold_on.Checked )
			{
				hld_chk = 1;
			}
			else
			{
				hld_chk = 0;
			}

			// 機器へ書込み
			ComExec(1, true);
		}


		////////////////////////////////////////////////////////////////////
		/// <summary>
		/// FIX選択
		/// </summary>
		////////////////////////////////////////////////////////////////////
		private void rdo_fix_CheckedChanged(object sender, EventArgs e)
		{
			// Runs on both check and uncheck without testing which. It opens the SV group only
			// when no DI drives SV selection.
			if ( di_esv )
			{
				group_fix.Enabled = false;
			}
			else
			{
				group_fix.Enabled = true;
			}
			group_prog.Enabled = false;
		}


		////////////////////////////////////////////////////////////////////
		/// <summary>
		/// PROG選択
		/// </summary>
		////////////////////////////////////////////////////////////////////
		private void rdo_prog_CheckedChanged(object sender, EventArgs e)
		{
			group_fix.Enabled = false;
			group_prog.Enabled = true;
		}


		////////////////////////////////////////////////////////////////////
		/// <summary>
		/// RST選択
		/// </summary>
		////////////////////////////////////////////////////////////////////
		private void rdo_rst_CheckedChanged(object sender, EventArgs e)
		{
			// Hold and advance only apply while running, so RST disables all three.
			rdo_adv.Enabled = false;
			rdo_hold_off.Enabled = false;
			rdo_hold_on.Enabled = false;
		}


		////////////////////////////////////////////////////////////////////
		/// <summary>
		/// RUN選択
		/// </summary>
		////////////////////////////////////////////////////////////////////
		private void rdo_run_CheckedChanged(object sender, EventArgs e)
		{
			rdo_adv.Enabled = true;
			rdo_hold_off.Enabled = true;
			rdo_hold_on.Enabled = true;
			// As in Load, an input-driven hold is shown greyed rather than disabled.
			if ( di_hld )
			{
				rdo_hold_off.ForeColor = SystemColors.ControlDark;
				rdo_hold_on.ForeColor = SystemColors.ControlDark;
			}
			if ( di_adv )
			{
				rdo_adv.Enabled = false;
			}
		}


		////////////////////////////////////////////////////////////////////
		/// <summary>
		/// スタートパターン入力終了
		/// </summary>
		////////////////////////////////////////////////////////////////////
		private void txt_str_ptn_Leave(object sender, EventArgs e)
		{
			int ptn;
			// Non-numeric text falls back to the last accepted str_ptn. The value is then passed
			// by ref to vol_check with bounds 1 and ptn_cnt, and written back through text_change.
			// str_ptn itself is updated only in btn_ok_Click.
			if ( !int.TryParse(txt_str_ptn.Text, out ptn) )
			{
				ptn = str_ptn;
			}
			parent_form.vol_check(ref ptn, 1, ptn_cnt);
			txt_str_ptn.Text = parent_form.text_change((short)ptn, 0);
			// Clears the range hint that txt_str_ptn_Enter shows.
			parent_form.Para_Rang_Label("");
		}


		////////////////////////////////////////////////////////////////////
		/// <summary>
		/// スタートパターン入力開始
		/// </summary>
		////////////////////////////////////////////////////////////////////
		private void txt_str_ptn_Enter(object sender, EventArgs e)
		{
			// For example, ptn_cnt 16 shows "SPtn (1 - 16)".
			parent_form.Para_Rang_Label("SPtn (1 - " + ptn_cnt.ToString() + ")");
		}

	}
}
