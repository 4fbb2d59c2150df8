/*
 * Dialog that reads a controller's run state with Read_data, lets the user change run or reset,
 * fixed or program mode, SV number, start pattern, hold and advance, and writes the choices back
 * with Write_data. Reading and Writing are the read and write overrides; Load requests a read with
 * ComExec(com_job.RD), and OK requests a write with com_job.WR after copying the control states
 * into fields. The flags Reading sets (rem_flg, fix_flg, fixno_flg, prg_op and the di_ flags) both
 * lock controls in Load and skip writes in Writing.
 */
namespace priroza
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// MR33_Controllerクラス
	/// </summary>
	public class MR33_Controller : BaseSetForm
	{
		#region フィールド

		IContainer components;
		Label label1;
		Label lbl_mode;
		GroupBox groupBox1;
		RadioButton rdo_run;
		RadioButton rdo_rst;
		GroupBox groupBox2;
		GroupBox group_fix;
		Label label3;
		TextBox txt_str_ptn;
		Label fix_sv_lbl;
        RadioButton rdo_prog;
        RadioButton rdo_fix;
        GroupBox group_prog;
        RadioButton rdo_adv;
        RadioButton rdo_hold_on;
        RadioButton rdo_hold_off;
        Button btn_ok;
        Button btn_cancel;
        ComboBox cmb_svno;
        bool prg_op;				//プログラム解除
		/// <summary>
		/// run_rst, fix_prog and hold_flg hold bits 0, 15 and 1 of register 288 as 0 or 1, as read
		/// by Reading; only Load uses them.
		/// </summary>
		int run_rst;
		int fix_prog;
		int hold_flg;
		short svno;
		short str_ptn;
		short ptn_cnt;
		bool di_run;					//10A DI運転コマンド設定済みflg
		bool di_hld;					//10A DIホールドコマンド設定済みflg
		bool di_adv;					//10A DIアドバンスコマンド設定済みflg
		/// <summary>
		/// The _chk fields are filled by btn_ok_Click and read only by Writing; rst_chk and hld_chk
		/// are written to the device as they stand.
		/// </summary>
		bool run_chk;
		bool prog_chk;
		bool fix_chk;
		bool adv_chk;
		short rst_chk;
		short hld_chk;
		UInt32 m_op_flg;
		short m_sub;
		bool rem_flg;				//リモートSV機能 true=あり
		bool fix_flg;				//外部設定値の制御 true=外SV
		bool fixno_flg;
		bool flw_flg;
		/// <summary>
		/// Indexed by the high byte of register 0x0580; each entry is a bit mask over m_sub, with
		/// bit 0 for m_sub 1. Example: index 3 gives 0x03, so m_sub 1 and 2 both match.
		/// </summary>
		readonly short[] chbit ={ 0x01,0x02,0x04,0x03,0x05,0x06,0x07,};	/* 制御出力別 */

        #endregion

		/* ---------------------------------------------------------- */
		#region コンストラクタ

		/// <summary>
		/// .ctor
		/// </summary>
		public MR33_Controller()
		{
			InitializeComponent();
		}
		 
		/// <summary>
		/// .ctor
		/// </summary>
		/// <param name="fm">親</param>
		public MR33_Controller(Priroza fm):base(fm)
		{
			InitializeComponent();
		}
		#endregion
		
		#region フォームの追加のスロット

        /// <summary>
        /// データの読み込み
        /// </summary>
		public override void Reading()
		{
			short mr_dat = 0;
			
			// Cached copies; the option tests below read m_op_flg from parent_form again rather
			// than from this field.
			m_op_flg=parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;
			m_sub = parent_form.m_machine_type[parent_form.m_sel_index].m_sub;

			// Either of the two option bits in 0xC00000 enables the remote SV check, which holds
			// only when register 794 equals m_sub.
			if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xC00000u)!=0)
			{
				if(Read_data(794,ref mr_dat,0,true,false,false,1)!=0){return;}		/* cmd:読出し */
				if(mr_dat==m_sub)									/* フロント表示ユニットNo */
				{
					rem_flg=true;
				}
			}

			if(Read_data(807,ref mr_dat,0,true,false,false,1)!=0){	return;	}  //機器機能
			// For m_sub 1 or 2 a nonzero register 807 marks external SV control; for m_sub 2 it
			// also withdraws the remote SV found above.
			if(m_sub==1||m_sub==2)
			{
				if(mr_dat!=0x00)
				{
					fix_flg=true;
					if(m_sub==2)
						rem_flg=false;
				}
			}
			if(Read_data(260,ref mr_dat,0,true,false,false,1)!=0){	return;	}  //22-13
			// Bit 0 of register 260 locks the SV number; bit 4 (tested next) forces fixed
			// operation.
			if((mr_dat&0x1)!=0)
			{
				fixno_flg=true;
			}
			
			if((mr_dat&0x10)!=0) //固定運転
			{
				fix_flg=true;
				rem_flg=false;
				/* 運転DI */
				if(Write_data(2457,1,true,false,false,1) !=0){			return;			}
				// Register 2457 is set to 1 before this read and back to 0 after it, the same
				// bracket used for the m_sub 1 reads below.
				if(Read_data(0x0251,ref mr_dat,0,true,false,false,1)!=0){	return;	}	/* CMD:読み出し */
				if((mr_dat&0x8000) ==0x8000)  di_run=true;
				if(Write_data(2457,0,true,false,false,1) !=0){return;}		/* cmd:書き込み */
			}
			/* 運転状態　fp93＋MR33 4No目は追加 */
			if(Read_data(288,ref mr_dat,0,true,false,false,1)!=0){return;}  // 運転状態
			// Example: a status of 0x8003 gives fix_prog 1, run_rst 1 and hold_flg 1.
			if((mr_dat & 0x8000)== 0x8000)
			{	fix_prog = 1;	}		/* 定値 */
			else
			{	fix_prog = 0;	}		/* プログラム */
			if((mr_dat &0x0001)==1)
			{	run_rst = 1 ;	}		/* 運転 */
			else
			{	run_rst = 0;	}		/* 運転停止(RESET) */
			if((mr_dat &0x02) == 2)
			{	hold_flg = 1 ;	}		/* ホールド開始 */
			else
			{	hold_flg = 0;	}		/* ホールド解除 */
				
			if(m_sub == 1)		//固定出力
			{
				if(Write_data(2457,1,true,false,false,1) !=0){return;}
				for(int i=1;i<=2;i++)
				{
					// Reads 0x025C and 0x0268 (i = 1 and 2); both bits 0x11 must be set in either
					// register to mark fixed output.
					if(Read_data((short)(0x0250+i*12),ref mr_dat,0,true,false,false,1)!=0){return;}	/* CMD:読み出し */
					if((mr_dat &0x11) ==0x11)
					{
						fix_flg=true;
						if(fix_prog==0)
							fixno_flg=true;
					}
				}
				if(Write_data(2457,0,true,false,false,1) !=0){return;}		/* cmd:書き込み */
			}
			/* MR33暫定出力 2012/09/14 */
			if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x200000u) !=0)
			{
				short chket=0;
				// Unlike the other reads this passes false as its second flag, and a failure does
				// not end Reading; the DI flags just stay as they are.
				if(Read_data(0x0580,ref mr_dat,0,false,false,false,1)==0)
				{
					chket=(short)(mr_dat>>8);
					// Example: a value of 0x0304 gives index 3, mask 0x03; for m_sub 2 the test
					// 0x03 & 0x02 passes and low byte 4 sets di_hld.
					if((chbit[chket]&(1<<(m_sub-1)))!=0)
					{
						if((mr_dat&0xff)==1) 		di_run=true;
						if((mr_dat&0xff)==2) 		di_run=true;
						if((mr_dat&0xff)==4) 		di_hld=true;
						if((mr_dat&0xff)==5) 		di_adv=true;					
					}
				}
			}
			// The SV number is read for every model; Load turns it into the combo index svno - 1.
			if(Read_data(0x0106,ref svno,0,true,false,false,1)!=0){return;}   //外部設定値選択
			if((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x10000u)!=0)
			{
				prg_op=true;
				if(Read_data(0x0802,ref str_ptn,0,true,false,false,1)!=0){return;}    //パターン番号
				// Its result is not checked, so Reading ends here whether or not the pattern count
				// was read.
				Read_data(0x0818,ref ptn_cnt,0,true,false,false,1);   //パターン本数
			}
		}

        /// <summary>
        /// データの書き込み
        /// </summary>
		public override void Writing()
		{
			short mr_dat=0;
			short run=0;
			short fix=0;
			// The status is read again here, not taken from Reading, so the fixed/program and run
			// decisions use the device's state at write time.
			if(Read_data(288,ref mr_dat,0,true,false,false,1)!=0){return;}	// 運転状態
			if((mr_dat & 0x8000)==0x8000){  fix = 1;}
			else {  fix=0;}
			if((mr_dat &0x0001)==1){  run=1;}
			else {  run=0; }

			// Writing 0 to register 400 comes before the mode change and writing 1 comes after it,
			// so the device is stopped before the mode changes and started only once it is set;
			// both are skipped when di_run is set.
			if(!di_run)
			{
				if(rst_chk==0)
				{	
					if(Write_data(400,rst_chk , true, false , false,1) !=0){return;}
					System.Threading.Thread.Sleep(500);
				}
			}
			/* 固定・プログラム変更 */
			if(fix_chk)		//　定値運転
			{
				// In fixed mode the SV number is written unless fixno_flg locks it; register
				// 0x0800 is written only when fix_flg is clear.
				if(!fixno_flg)
				{
					if(Write_data(384,svno , true, false , false,1) !=0){return;}
				}
				if(fix==1 && !fix_flg)
				{	
					if(Write_data(0x0800,1 , true, false , false,1) !=0){return;}
				}
			}
			else				// プログラム運転
			{
				// The start pattern is written only when the status read above shows the device
				// stopped.
				if(run==0)
				{
					if(Write_data(0x0802,str_ptn, true, false , false,1) !=0){return;}
				}
				if(fix==0 && !fix_flg)	
				{
					if(Write_data(0x0800,0, true, false , false,1) !=0){return;}
				}
			}
			if(!di_run)
			{
				if(rst_chk==1)
				{	
					if(Write_data(400,rst_chk , true, false , false,1) !=0){return;}
					System.Threading.Thread.Sleep(500);
				}
			}

			// Hold and advance apply only when both run and program were chosen.
			if(run_chk && prog_chk)		//プログラム運転選択時のみホールド、アドバンス有効
			{
				// Re-read because the run command above may have changed the state; bit 0 must be
				// set for hold or advance to be written.
				if(Read_data(288,ref mr_dat,0,true,false,false,1)!=0){return;}	// 運転状態
				if((mr_dat &0x0001)==1)		/* 運転時のみ変更可能 */
				{
					if(!di_hld)
					{
						if(Write_data(401,hld_chk , true, false , false,1) !=0){return;}
						System.Threading.Thread.Sleep(200);			//ホールド解除時,アドバンス出力不正の為
					}
					if(!di_adv)
					{
						if(adv_chk)
						{
							// Advance is a one-shot write of 1 to register 402; nothing writes 0
							// to it here.
							if(Write_data(402,1 , true, false , false,1) !=0){return;}
						}
					}
				}
			}
			// Final pause after all writes before returning.
			System.Threading.Thread.Sleep(300);
		}

		/// <summary>
		/// コントロールコードの表示
		/// </summary>
		/// <param name="sender">発信者</param>
		/// <param name="e">イベント</param>
		private void FP93_Controller_Load(object sender, EventArgs e)
		{
			// The fields read below are those Reading sets; if the read stops early they keep
			// their earlier values.
			ComExec(com_job.RD, true);

			string lbl_text;
			//運転情報
			if(fix_prog == 1)
			{
				rdo_prog.Checked = true;
				rdo_fix.Checked = false;
				lbl_text = priroza.Properties.Resources.MSG_PROG;
			}
			else
			{
				rdo_prog.Checked = false;
				rdo_fix.Checked = true;
				lbl_text = priroza.Properties.Resources.MSG_FIX;
			}
			if(run_rst == 1)
			{
				rdo_run.Checked = true;
				rdo_rst.Checked = false;
				lbl_text += priroza.Properties.Resources.MSG__RUN;
				//プログラム運転なら
				if(rdo_prog.Checked)
				{
					// In run with program mode, hold and advance are offered; under di_hld the
					// hold buttons stay enabled but are drawn in ControlDark, while di_adv
					// disables advance.
					rdo_hold_off.Enabled = true;
					rdo_hold_on.Enabled = true;
					rdo_adv.Enabled = true;
					txt_str_ptn.Enabled = false;
					if(di_hld)
					{
						rdo_hold_off.ForeColor = SystemColors.ControlDark;
						rdo_hold_on.ForeColor = SystemColors.ControlDark;
					}
					if(di_adv)
					{
						rdo_adv.Enabled = false;
					}
				}
			}
			else
			{
				rdo_run.Checked = false;
				rdo_rst.Checked = true;
				lbl_text += priroza.Properties.Resources.MSG__RST;
				//プログラム運転なら
				if(rdo_prog.Checked)
				{
					rdo_hold_off.Enabled = false;
					rdo_hold_on.Enabled = false;
					rdo_adv.Enabled = false;
				}
			}

			// Run and reset are locked when di_run is set, matching Writing, which then skips
			// register 400.
			if(di_run)
			{
				rdo_rst.Enabled = false;
				rdo_run.Enabled = false;
			}

			if(hold_flg == 1)
			{
				rdo_hold_on.Checked = true;
				rdo_hold_off.Checked = false;
				rdo_adv.Checked = false;
			}
			else
			{
				rdo_hold_on.Checked = false;
				rdo_hold_off.Checked = true;
				rdo_adv.Checked = false;
			}

			//プログラム運転なし
			if(!prg_op)
			{
				rdo_prog.Enabled = false;
				group_prog.Enabled = false;
			}
			//外部運転あり
			if(fix_flg)
			{
				rdo_fix.Enabled = false;
				rdo_prog.Enabled = false;
			}

			for (int i = 0; i < 3; i++)
			{
				// Items are SV1 to SV3 built from the MSG_SV resource, giving indexes 0 to 2.
				cmb_svno.Items.Add(priroza.Properties.Resources.MSG_SV + (i + 1).ToString());
			}
			if (rem_flg || svno == 4)
			{
				cmb_svno.Items.Add("REM");
			}
			// svno is read from the device; values 1 to 3 select SV1 to SV3 and 4 selects "REM",
			// which is listed when rem_flg is set or the device already has it selected. Any other
			// value gives an index outside the list and throws.
			cmb_svno.SelectedIndex = (short)(svno - 1);
			if(fixno_flg)
				cmb_svno.Enabled=false;
			lbl_mode.Text = lbl_text;
			txt_str_ptn.Text =str_ptn.ToString();
		}

		/// <summary>
		/// Okボタンのクリック処理
		/// </summary>
		/// <param name="sender">発信者</param>
		/// <param name="e">イベント</param>
		private void btn_ok_Click(object sender, EventArgs e)
		{
			// Combo index 0 to 3 maps back to svno 1 to 4.
			svno = (short)(cmb_svno.SelectedIndex + 1);
			// Throws on empty or non-numeric text; the Leave handler range-checks the value and
			// restores the previous pattern when the text is not a number.
			str_ptn = (short)int.Parse(txt_str_ptn.Text);
			
			run_chk = rdo_run.Checked;
			prog_chk = rdo_prog.Checked;
			fix_chk = rdo_fix.Checked;
			adv_chk = rdo_adv.Checked;
			// rst_chk is 0 for reset and 1 otherwise; hld_chk is 1 only for hold on, so hold off
			// and advance both give 0.
			if(rdo_rst.Checked)
				rst_chk =0;
			else
				rst_chk =1;
			if(rdo_hold_on.Checked)
				hld_chk=1;
			else
				hld_chk=0;

			// btn_ok has DialogResult OK, so the dialog closes after this handler returns.
			ComExec(com_job.WR, true);
		}

		/// <summary>
		/// fixed modeラジオボタンのクリック処理
		/// </summary>
		/// <param name="sender">発信者</param>
		/// <param name="e">イベント</param>
		private void rdo_fix_CheckedChanged(object sender, EventArgs e)
		{
			// Neither mode handler tests Checked, so each also runs when its button is unchecked.
			group_fix.Enabled = true;
			group_prog.Enabled = false;
		}

		/// <summary>
		/// program modeラジオボタンのクリック処理
		/// </summary>
		/// <param name="sender">発信者</param>
		/// <param name="e">イベント</param>
		private void rdo_prog_CheckedChanged(object sender, EventArgs e)
		{
			group_fix.Enabled = false;
			group_prog.Enabled = true;
		}

		/// <summary>
		/// stopラジオボタンのクリック処理
		/// </summary>
		/// <param name="sender">発信者</param>
		/// <param name="e">イベント</param>
		private void rdo_rst_CheckedChanged(object sender, EventArgs e)
		{
			// Stop disables hold and advance; run re-enables them and re-applies the DI locks set
			// in Reading.
			rdo_adv.Enabled = false;
			rdo_hold_off.Enabled = false;
			rdo_hold_on.Enabled = false;
		}

		/// <summary>
		/// runラジオボタンのクリック処理
		/// </summary>
		/// <param name="sender">発信者</param>
		/// <param name="e">イベント</param>
		private void rdo_run_CheckedChanged(object sender, EventArgs e)
		{
			rdo_adv.Enabled = true;
			rdo_hold_off.Enabled = true;
			rdo_hold_on.Enabled = true;
			if(di_hld)
			{
				rdo_hold_off.ForeColor = SystemColors.ControlDark;
				rdo_hold_on.ForeColor = SystemColors.ControlDark;
			}
			if(di_adv)
			{
				rdo_adv.Enabled = false;
			}
		}

		/// <summary>
		/// str_ptnテキストボックスのフォーカス喪失処理
		/// </summary>
		/// <param name="sender">発信者</param>
		/// <param name="e">イベント</param>
		private void txt_str_ptn_Leave(object sender, EventArgs e)
		{
			int tmp_int;
			// Non-numeric text falls back to the last accepted str_ptn before the range check.
			if(!int.TryParse(txt_str_ptn.Text, out tmp_int))
				tmp_int = str_ptn;
			// Bounds are 1 and ptn_cnt; example: with ptn_cnt 8 and text 12 the checked value is
			// passed to text_change for display.
			parent_form.vol_check(ref tmp_int, 1, (int)ptn_cnt);
			txt_str_ptn.Text = parent_form.text_change((short)tmp_int, 0);
			// Clears the range hint that txt_str_ptn_Enter set.
			parent_form.Para_Rang_Label("");
		}

		/// <summary>
		/// str_ptnテキストボックスのフォーカス取得処理
		/// </summary>
		/// <param name="sender">発信者</param>
		/// <param name="e">イベント</param>
		private void txt_str_ptn_Enter(object sender, EventArgs e)
		{
			// Example: with ptn_cnt 8 the hint reads SPtn (1 - 8).
			parent_form.Para_Rang_Label("SPtn (1 - " + ptn_cnt.ToString() + ")");
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MR33_Controller));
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
			this.lbl_mode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lbl_mode, "lbl_mode");
			this.lbl_mode.Name = "lbl_mode";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rdo_run);
			this.groupBox1.Controls.Add(this.rdo_rst);
			this.groupBox1.Controls.Add(this.groupBox2);
			resources.ApplyResources(this.groupBox1, "groupBox1");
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
			this.groupBox2.Controls.Add(this.group_prog);
			this.groupBox2.Controls.Add(this.group_fix);
			this.groupBox2.Controls.Add(this.rdo_prog);
			this.groupBox2.Controls.Add(this.rdo_fix);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// group_prog
			// 
			this.group_prog.Controls.Add(this.rdo_adv);
			this.group_prog.Controls.Add(this.rdo_hold_on);
			this.group_prog.Controls.Add(this.rdo_hold_off);
			this.group_prog.Controls.Add(this.label3);
			this.group_prog.Controls.Add(this.txt_str_ptn);
			resources.ApplyResources(this.group_prog, "group_prog");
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
			this.group_fix.Controls.Add(this.cmb_svno);
			this.group_fix.Controls.Add(this.fix_sv_lbl);
			resources.ApplyResources(this.group_fix, "group_fix");
			this.group_fix.Name = "group_fix";
			this.group_fix.TabStop = false;
			// 
			// cmb_svno
			// 
			this.cmb_svno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_svno.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmb_svno.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_svno, "cmb_svno");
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
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btn_ok, "btn_ok");
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btn_cancel, "btn_cancel");
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// MR33_Controller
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
			this.Name = "MR33_Controller";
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

		#endregion
		/// <summary>
		/// The values match the low-byte codes tested on register 0x0580 in Reading: 1 and 2 set
		/// di_run, 4 di_hld, 5 di_adv.
		/// </summary>
		private enum DI_10AMODE
		{  	DI_NON=0,		//無し
			DI_RUN1=0x1,    //運転
			DI_RUN2=0x2,    //運転
			DI_FLW=0x3,		//流量積算復帰
			DI_HLD=0x4,		//ホールド
			DI_ADV=0x5,		//アドバンス
		}
	}
}
