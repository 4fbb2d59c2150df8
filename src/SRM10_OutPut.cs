/*
 * A fixed dialog that reads the selected device's output mode and manual output values, lets the
 * user choose auto or manual and edit one or two output percentages, and sends the result back.
 * Reading fills the shared fields: limits, output types, the control index pid_no, and flags from
 * the DI and sequence monitors. The load handler calls ComExec(0, true) and then builds the
 * controls from those fields. The OK handler copies the controls into out_mode and out_vol before
 * ComExec(1, true), and Writing uses the same flags to decide which registers it sends.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// 出力画面クラス
    /// </summary>
    public class SRM10_OutPut : BaseSetForm
    {
        // フォーム
        private IContainer components;                      // 部品コンテナ

        // 処理用変数
        private GroupBox groupBox1;
        private RadioButton rdo_man;
        private RadioButton rdo_auto;
        private Label label2;
        private Button btn_cancel;
        private Button btn_ok;
        private Label lbl_out2;
        private NumericUpDown num_out1;
        private NumericUpDown num_out2;
        /// <summary>
        /// 0 means auto and 1 means manual, both in the load handler and in the OK handler.
        /// </summary>
        private short out_mode;			// 出力モード
        /// <summary>
        /// Values are in tenths of a percent: index 0 is output 1 and index 1 is output 2, so 37.5
        /// % is stored as 375.
        /// </summary>
        private short[] out_vol = new short[2];	// 出力値
        /// <summary>
        /// Row i is read from register 0x405 + 8 * i. Only column 0 is ever assigned, so column 1
        /// keeps 0, and the two-position check in num_out1_Leave therefore accepts 0 or the upper
        /// limit.
        /// </summary>
        private short[,] out_lim1 = new short[4, 2];	// 出力リミット値
        private short[,] out_lim2 = new short[4, 2];	// 出力リミット値
        private short[] out_p1 = new short[4];	// 出力１タイプ
        private short[] out_p2 = new short[4];	// 出力２タイプ
        /// <summary>
        /// Copied from m_op_flg; the leave handlers test its top bits to pick which validation
        /// applies.
        /// </summary>
        private uint out_type;		// 機種別出力ビットパターン
        private short pid_no;
        /// <summary>
        /// Set once any assigned DI has input mode 0 and never cleared; it locks the mode group and
        /// stops Writing from sending the mode.
        /// </summary>
        private bool di_man;
        /// <summary>
        /// Set from DI state bit 0; it blocks manual editing and writing of output 1.
        /// </summary>
        private bool di_pri1;
        private bool di_pri2;
        /// <summary>
        /// Push-pull mode, which limits both outputs to 0 or 100 and changes the write order.
        /// </summary>
        private bool poc_flg;
        /// <summary>
        /// Set when the sequence monitor has bit 0 or bit 2 set; it disables every input and makes
        /// Writing send nothing.
        /// </summary>
        private bool exe_flg;

        /// <summary>
        /// 後始末処理
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースが破棄される場合 true、破棄されない場合は false
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR80_OutPut));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lbl_out2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdo_man = new System.Windows.Forms.RadioButton();
            this.rdo_auto = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.num_out1 = new System.Windows.Forms.NumericUpDown();
            this.num_out2 = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_out1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_out2)).BeginInit();
            this.SuspendLayout();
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
            // lbl_out2
            // 
            resources.ApplyResources(this.lbl_out2, "lbl_out2");
            this.lbl_out2.Name = "lbl_out2";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.rdo_man);
            this.groupBox1.Controls.Add(this.rdo_auto);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdo_man
            // 
            resources.ApplyResources(this.rdo_man, "rdo_man");
            this.rdo_man.Name = "rdo_man";
            this.rdo_man.TabStop = true;
            this.rdo_man.UseVisualStyleBackColor = true;
            this.rdo_man.CheckedChanged += new System.EventHandler(this.rdo_man_CheckedChanged);
            // 
            // rdo_auto
            // 
            resources.ApplyResources(this.rdo_auto, "rdo_auto");
            this.rdo_auto.Name = "rdo_auto";
            this.rdo_auto.TabStop = true;
            this.rdo_auto.UseVisualStyleBackColor = true;
            this.rdo_auto.CheckedChanged += new System.EventHandler(this.rdo_auto_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // num_out1
            // 
            resources.ApplyResources(this.num_out1, "num_out1");
            this.num_out1.DecimalPlaces = 1;
            this.num_out1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_out1.Name = "num_out1";
            this.num_out1.Enter += new System.EventHandler(this.num_out1_Enter);
            this.num_out1.Leave += new System.EventHandler(this.num_out1_Leave);
            // 
            // num_out2
            // 
            resources.ApplyResources(this.num_out2, "num_out2");
            this.num_out2.DecimalPlaces = 1;
            this.num_out2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_out2.Name = "num_out2";
            this.num_out2.Enter += new System.EventHandler(this.num_out2_Enter);
            this.num_out2.Leave += new System.EventHandler(this.num_out2_Leave);
            // 
            // SRM10_OutPut
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.num_out2);
            this.Controls.Add(this.num_out1);
            this.Controls.Add(this.lbl_out2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR80_OutPut";
            this.Load += new System.EventHandler(this.SR90_OutPut_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_out1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_out2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#region	---------- コンストラクタ／デストラクタ ----------

		/// <summary>
		/// SRM10 出力クラス デフォルト コンストラクタ
		/// </summary>
		public SRM10_OutPut()
		{
			InitializeComponent();
		}

		/// <summary>
		/// SRM10 出力クラス コンストラクタ
		/// </summary>
		/// <param name="fm">メインフォーム</param>
		public SRM10_OutPut(priroza.Priroza fm)
			: base(fm)
		{
			InitializeComponent();
		}

		#endregion

		#region	---------- メソッド ----------

		/// <summary>
		/// パラメータ値読み込み処理
		/// </summary>
		public override void Reading()
		{
			short dt = 0;

			// Any failed Read_data returns at once, leaving the remaining fields at their defaults
			// or earlier values.
			out_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;

			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x40000) == 0x40000)	// 外部インタフェイスオプション実装機種
			{
				short[] di_type = new short[5];
				short di_dt = 0;
				int di_max = 5;

				// The DI count is 2 for the model named SRM12, 3 when any bit of 0x00c00000 is
				// set, and 5 otherwise.
				if (parent_form.m_machine_type[parent_form.m_sel_index].m_type_name == "SRM12")
					di_max = 2;
				else if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00c00000) != 0)
					di_max = 3;

				// 外部インタフェイスＤＩ機能割付 (1408 - 1412)
				if (Read_data(0x580, ref di_type[0], (byte)(di_max - 1), true, false, false, 1) != 0)
					return;

				// Only DIs whose assignment reads 2 have their input mode fetched, from 0x5c0 +
				// ii.
				for (int ii = 0; ii < di_max; ii++)
				{
					if (di_type[ii] == 2)
					{
						// 外部接点入力モード (1472 - 1476)
						if (Read_data((short)(0x5c0 + ii), ref di_dt, 0, true, false, false, 1) != 0)
							return;

						if (di_dt == 0)
						{
							di_man = true;		// 自動専用
						}
					}
				}
			}

			// シーケンスモニタ (260)
			if (Read_data(0x104, ref dt, 0, true, false, false, 1) != 0)
				return;

			// Tests bits 0 and 2 together: dt = 4 sets exe_flg, while dt = 2 does not.
			if ((dt & 5) != 0)
				exe_flg = true;

			// Reads four rows at a stride of 8, e.g. row 2 uses 0x405 + 16 = 0x415. Output 2 rows
			// are read only on two-output models.
			for (int i = 0; i < 4; i++)
			{
				// 出力１リミット値上限 (1029) + 8 * i
				if (Read_data((short)(0x405 + 8 * i), ref out_lim1[i, 0], 1, true, false, false, 1) != 0)
					return;

				// 出力１タイプ (1024) + 8 * i
				if (Read_data((short)(0x400 + 8 * i), ref out_p1[i], 0, true, false, false, 1) != 0)
					return;

				if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)	// ２系統出力
				{
					// 出力２リミット値上限 (1125) + 8 * i
					if (Read_data((short)(0x465 + 8 * i), ref out_lim2[i, 0], 1, true, false, false, 1) != 0)
						return;

					// 出力２タイプ (1120) + 8 * i
					if (Read_data((short)(0x460 + 8 * i), ref out_p2[i], 0, true, false, false, 1) != 0)
						return;
				}
			}

			// 制御演算出力 (384)
			if (Read_data(0x180, ref pid_no, 0, true, false, false, 1) != 0)
				return;

			// Converts the device value to a zero-based row index, so 1 selects row 0 of the limit
			// and type arrays.
			pid_no--;

			// シーケンスモニタ (260)
			if (Read_data(0x104, ref dt, 0, true, false, false, 1) != 0)
				return;

			// Bit 1 selects manual, and only out_vol[0] is read back from the device; out_vol[1]
			// keeps its previous value.
			if ((dt & 2) == 0x02)	// モニタ中
			{
				out_mode = 1;	// 手動

				// 出力値 (258)
				if (Read_data(0x102, ref out_vol[0], 1, true, false, false, 1) != 0)
					return;
			}
			else
			{
				out_mode = 0;	// 出力値
				// In auto mode, a type-0 output whose out_type bits are 01 or 11 starts at its
				// upper limit, a value the two-position check on leave accepts.
				if (out_p1[pid_no] == 0)
				{
					if (((out_type & 0xC0000000) == 0x40000000) ||
						((out_type & 0xC0000000) == 0xC0000000))
					{
						out_vol[0] = out_lim1[pid_no,0];	// 出力値
					}
				}

				if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)	// ２系統出力
				{
					if (out_p2[pid_no] == 0)
					{
						if (((out_type & 0x30000000) == 0x10000000) ||
							((out_type & 0x30000000) == 0x20000000))
						{
							out_vol[1] = out_lim2[pid_no,0];	// 出力値
						}
					}
				}
			}

			// ＤＩ状態モニタ (268)
			if (Read_data(0x10C, ref dt, 0, true, false, false, 1) != 0)
				return;

			// Checked in order, so when DI-1 is on, di_pri2 is not set even if bit 1 is also on.
			if ((dt & 0x0001) == 0x0001)	// ＤＩ-１
			{
				di_pri1 = true;	// ＤＩ-１オン
			}
			else if ((dt & 0x0002) == 0x0002)	// ＤＩ-２
			{
				di_pri2 = true;	// ＤＩ-２オン
			}

			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)	// ２系統出力
			{
				// Ｑ２５０ 送り出しモード確認 (1245)
				if (Read_data(0x4dd, ref dt, 0, true, false, false, 1) != 0)
					return;

				if (dt == 1)
				{
					// プッシュプル出力
					poc_flg = true;
				}
			}
		}

		/// <summary>
		/// パラメータ値書き込み処理
		/// </summary>
		public override void Writing()
		{
			// Nothing is written while the sequence flags are active.
			if (!exe_flg)
			{
				if (!di_man)
				{	/* 外部接点入力で"自動専用"以外の時のみ 出力モード選択 */
					// 手動モード (389)
					if (Write_data(0x185, out_mode, true, false, false, 1) != 0)
						return;
				}

				if (out_mode == 1)		// 手動時のみ 出力値１書き込み
				{
					// With DI-1 on and push-pull off, output 1 is not written at all.
					if (!di_pri1 && !poc_flg)
					{
						// 手動操作値１ (386)
						if (Write_data(0x182, out_vol[0], true, false, false, 1) != 0)
							return;
					}
					else if (poc_flg)
					{
						// プッシュプル出力
						if (out_vol[0] == 0)
						{
							// 手動操作値１ (386)
							if (Write_data(0x182, out_vol[0], true, false, false, 1) != 0)
								return;

							// 手動操作値２ (387)
							if (Write_data(0x183, out_vol[1], true, false, false, 1) != 0)
								return;
						}
						else
						{
							// 手動操作値２ (387)
							if (Write_data(0x183, out_vol[1], true, false, false, 1) != 0)
								return;

							// 手動操作値１ (386)
							if (Write_data(0x182, out_vol[0], true, false, false, 1) != 0)
								return;
						}
					}


					// In push-pull mode output 2 has already been sent above, so it is sent here
					// only when both DI-2 and push-pull are off.
					if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)	// ２系統出力
					{	/* ２系統出力 ＤＩ２オフかつプッシュプルオフのときのみ出力値2送信 */
						if (!di_pri2 && !poc_flg)
							// 手動操作値２ (387)
							Write_data(0x183, out_vol[1], true, false, false, 1);
					}
				}
			}
		}
		#endregion

		#region	---------- イベント ----------

		// 出力設定 ロード時処理
		private void SR90_OutPut_Load(object sender, EventArgs e)
		{
			// パラメータ値読み込み
			ComExec(0, true);

			// 出力方式モード
			if (out_mode == 0)
			{
				// Setting Checked raises the CheckedChanged handlers, but the enable states are
				// then set explicitly below.
				rdo_auto.Checked = true;
				rdo_man.Checked = false;
			}
			else
			{
				rdo_auto.Checked = false;
				rdo_man.Checked = true;
			}

			// Converts tenths to percent, e.g. 375 shows as 37.5.
			num_out1.Value = (decimal)((double)out_vol[0] * 0.1);
			num_out2.Value = (decimal)((double)out_vol[1] * 0.1);

			// ラジオボタン オートチェック時テキストボックスの出力処理
			if (rdo_man.Checked)
			{
				// ラジオボタン マニュアルチェック時テキストボックスの出力処理
				if (!di_pri1)
				{
					num_out1.Enabled = true;
				}
				else
				{
					num_out1.Enabled = false;
				}
			}
			else
			{
				num_out1.Enabled = false;
			}

			// ２系統出力
			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)
			{
				if (rdo_man.Checked)
				{
					// ラジオボタン マニュアルチェック時テキストボックスの出力処理
					if (!di_pri2)
					{
						num_out2.Enabled = true;
					}
					else
					{
						num_out2.Enabled = false;
					}
				}
				else
				{
					num_out2.Enabled = false;
				}
			}
			else
			{
				// Single-output models hide the second input entirely.
				lbl_out2.Hide();
				num_out2.Hide();
			}

			// These checks come last, so they override the enable states chosen above.
			if (di_man)
			{
				groupBox1.Enabled = false;        // 外部接点入力で"自動専用"の場合はグループボックスを無効とする
			}

			if (exe_flg)
			{
				groupBox1.Enabled = false;
				num_out1.Enabled = false;
				num_out2.Enabled = false;
			}
		}

		// ＯＫボタン押下時処理
		private void btn_ok_Click(object sender, EventArgs e)
		{
			if (rdo_auto.Checked)//ラジオボタンオートが選択されたら出力モード「0」をセット
			{
				out_mode = 0;
			}
			else
			{
				out_mode = 1;		// 出力モード
			}

			// Converts percent back to tenths, e.g. 37.5 becomes 375.
			out_vol[0] = (Int16)(num_out1.Value * 10);
			out_vol[1] = (Int16)(num_out2.Value * 10);

			ComExec(1, true); // パラメータ値書き込み
		}

		// オートチェックボックス変更時処理
		private void rdo_auto_CheckedChanged(object sender, EventArgs e)
		{
			// Switching to auto disables both inputs; the output 2 label stays enabled only on
			// two-output models.
			num_out1.Enabled = false;					// 出力値入力１の無効処理
			num_out2.Enabled = false;					// 出力値入力２の無効処理
			// ２系統出力
			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)
			{
				lbl_out2.Enabled = true;//出力値入力２ラベルの有効処理
			}
			else
			{
				lbl_out2.Enabled = false;//出力値入力２ラベルの無効処理	
			}
		}

		// マニュアルチェックボックス変更時処理
		private void rdo_man_CheckedChanged(object sender, EventArgs e)
		{
			// Manual mode enables each input only when its DI is off.
			if (!di_pri1)//ＤＩがオフの場合は出力値入力１が押下された場合、値の入力を有効処理とする
			{
				num_out1.Enabled = true;
			}
			else
			{
				num_out1.Enabled = false;
			}
			// ２系統出力
			if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0x00000001)
			{
				lbl_out2.Enabled = true;//出力値入力２ラベルの有効処理
				if (!di_pri2)//ＤＩがオフの場合は出力値入力２が押下された場合、値の入力を有効処理とする
				{
					num_out2.Enabled = true;
				}
				else
				{
					num_out2.Enabled = false;
				}
			}

			// 押下処理を行った後
			num_out1.Focus();		// 出力値入力１にフォーカス
		}

		// 出力値入力１テキストボックスの範囲フォーカスアウト処理
		private void num_out1_Leave(object sender, EventArgs e)
		{
			// Works in tenths, so 100.0 becomes 1000.
			int value = (Int32)(num_out1.Value * (decimal)10.0);

			// In push-pull mode only 0 or 100 is allowed, and not 100 while output 2 is already
			// 100; a rejected value becomes 0.
			if (poc_flg)	// プッシュプルモード
			{
				switch (value)
				{
					case 0:     // 0.0
					case 1000:  // 100.0
						if (value == 1000 && num_out2.Value == 100)
						{
							MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "",
										MessageBoxButtons.OK, MessageBoxIcon.Error);
							value = 0;	// 0.0 %
						}
						break;
					default:
						MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "",
										MessageBoxButtons.OK, MessageBoxIcon.Error);
						value = 0;	// 0.0 %
						break;
				}
			}
			else
			{
				// A type-0 output is checked by the top two bits of out_type: 00 or 10 allows only
				// 0 or 1000, while 01 or 11 allows only the two limit columns and otherwise falls
				// back to column 0.
				if (out_p1[pid_no] == 0)
				{
					// 連続
					if (((out_type & 0xC0000000) == 0x00000000) ||
						((out_type & 0xC0000000) == 0x80000000))
					{
						switch (value)
						{
							case 0:     // 0.0
							case 1000:  // 100.0
								break;
							default:
								MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "",
												MessageBoxButtons.OK, MessageBoxIcon.Error);
								value = 0;	// 0.0 %
								break;
						}
					}
					// ２位置式
					else if (((out_type & 0xC0000000) == 0x40000000) ||			// 比例
							 ((out_type & 0xC0000000) == 0xC0000000))			// 比例＋積分
					{
						if (value != out_lim1[pid_no, 0] && value != out_lim1[pid_no, 1])
						{
							MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "",
											MessageBoxButtons.OK, MessageBoxIcon.Error);
							value = out_lim1[pid_no, 0];
						}
					}
				}
				else
				{
					// Other output types pass value by reference to parent_form.vol_check with
					// bounds 0 and 1000.
					parent_form.vol_check(ref value, 0, 1000);
				}
			}

			// The validated value is written back to the control, so a rejected entry appears
			// corrected.
			num_out1.Value = (decimal)((double)value * 0.1);


			// パラメータ設定値範囲表示
			parent_form.Para_Rang_Label("");
		}

		/// <summary>
		/// Shows the allowed range while the field has focus; the leave handler clears it.
		/// </summary>
		private void num_out1_Enter(object sender, EventArgs e)
		{
			// パラメータ設定値範囲表示
			parent_form.Para_Rang_Label("OutPut1 (0 - 100 %)");
		}

		/// <summary>
		/// Mirrors num_out1_Leave for output 2. It uses the other input for the push-pull conflict,
		/// the out_lim2 and out_p2 rows, and the out_type mask 0x38000000 with its own bit
		/// patterns.
		/// </summary>
		private void num_out2_Leave(object sender, EventArgs e)
		{

			int value = (Int32)(num_out2.Value * (decimal)(10.0));

			if (poc_flg)	// プッシュプルモード
			{
				switch (value)
				{
					case 0:     // 0.0
					case 1000:  // 100.0
						if (value == 1000 && num_out1.Value == 100)
						{
							MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "",
										MessageBoxButtons.OK, MessageBoxIcon.Error);
							value = 0;	// 0.0 %
						}
						break;
					default:
						MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "",
										MessageBoxButtons.OK, MessageBoxIcon.Error);
						value = 0;	// 0.0 %
						break;
				}
			}
			else
			{
				if (out_p2[pid_no] == 0)
				{
					// 連続
					if (((out_type & 0x38000000) == 0x08000000) ||
						((out_type & 0x38000000) == 0x18000000))
					{
						switch (value)
						{
							case 0:     // 0.0
							case 1000:  // 100.0

								break;
							default:

								// メッセージを表示する
								MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "",
												MessageBoxButtons.OK, MessageBoxIcon.Error);

								value = 0;	// 0.0 %
								break;
						}
					}
					// ２位置式
					else if (((out_type & 0x38000000) == 0x10000000) ||			// 比例
							 ((out_type & 0x38000000) == 0x20000000))			// 比例＋積分
					{
						if (value != out_lim2[pid_no, 0] && value != out_lim2[pid_no, 1])
						{
							// メッセージを表示する
							MessageBox.Show(Properties.Resources.MSG_PARA_ERR, "",
											MessageBoxButtons.OK, MessageBoxIcon.Error);

							value = out_lim2[pid_no, 0];
						}
					}
				}
				else
				{
					parent_form.vol_check(ref value, 0, 1000);
				}
			}

			num_out2.Value = (decimal)((double)value * 0.1);
			// パラメータ設定値範囲表示
			parent_form.Para_Rang_Label("");
		}

		private void num_out2_Enter(object sender, EventArgs e)
		{
			// パラメータ設定値範囲表示
			parent_form.Para_Rang_Label("OutPut2 (0 - 100 %)");
		}
		#endregion

    }
}
