namespace priroza
{
    partial class FP23_Exec
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.ComboBox cmb_10;
        private System.Windows.Forms.ComboBox cmb_9;
        private System.Windows.Forms.ComboBox cmb_rep;
        private System.Windows.Forms.ComboBox cmb_8;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmb_7;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmb_6;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmb_5;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmb_4;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmb_3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmb_2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmb_1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cmb_20;
        private System.Windows.Forms.ComboBox cmb_19;
        private System.Windows.Forms.ComboBox cmb_18;
        private System.Windows.Forms.ComboBox cmb_17;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_16;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_15;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_14;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_13;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmb_11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP23_Exec));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.cmb_10 = new System.Windows.Forms.ComboBox();
            this.cmb_9 = new System.Windows.Forms.ComboBox();
            this.cmb_rep = new System.Windows.Forms.ComboBox();
            this.cmb_8 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmb_7 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmb_6 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmb_5 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmb_4 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmb_3 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmb_2 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmb_1 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.cmb_20 = new System.Windows.Forms.ComboBox();
            this.cmb_19 = new System.Windows.Forms.ComboBox();
            this.cmb_18 = new System.Windows.Forms.ComboBox();
            this.cmb_17 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_16 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_15 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_14 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_13 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_12 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_11 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // cmb_10
            // 
            resources.ApplyResources(this.cmb_10, "cmb_10");
            this.cmb_10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_10.FormattingEnabled = true;
            this.cmb_10.Name = "cmb_10";
            // 
            // cmb_9
            // 
            resources.ApplyResources(this.cmb_9, "cmb_9");
            this.cmb_9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_9.FormattingEnabled = true;
            this.cmb_9.Name = "cmb_9";
            // 
            // cmb_rep
            // 
            resources.ApplyResources(this.cmb_rep, "cmb_rep");
            this.cmb_rep.FormattingEnabled = true;
            this.cmb_rep.Items.AddRange(new object[] {
            resources.GetString("cmb_rep.Items")});
            this.cmb_rep.Name = "cmb_rep";
            this.cmb_rep.Enter += new System.EventHandler(this.cmb_rep_Enter);
            this.cmb_rep.Leave += new System.EventHandler(this.cmb_rep_Leave);
            // 
            // cmb_8
            // 
            resources.ApplyResources(this.cmb_8, "cmb_8");
            this.cmb_8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_8.FormattingEnabled = true;
            this.cmb_8.Name = "cmb_8";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // cmb_7
            // 
            resources.ApplyResources(this.cmb_7, "cmb_7");
            this.cmb_7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_7.FormattingEnabled = true;
            this.cmb_7.Name = "cmb_7";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // cmb_6
            // 
            resources.ApplyResources(this.cmb_6, "cmb_6");
            this.cmb_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_6.FormattingEnabled = true;
            this.cmb_6.Name = "cmb_6";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // cmb_5
            // 
            resources.ApplyResources(this.cmb_5, "cmb_5");
            this.cmb_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_5.FormattingEnabled = true;
            this.cmb_5.Name = "cmb_5";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // cmb_4
            // 
            resources.ApplyResources(this.cmb_4, "cmb_4");
            this.cmb_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_4.FormattingEnabled = true;
            this.cmb_4.Name = "cmb_4";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cmb_3
            // 
            resources.ApplyResources(this.cmb_3, "cmb_3");
            this.cmb_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_3.FormattingEnabled = true;
            this.cmb_3.Name = "cmb_3";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // cmb_2
            // 
            resources.ApplyResources(this.cmb_2, "cmb_2");
            this.cmb_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_2.FormattingEnabled = true;
            this.cmb_2.Name = "cmb_2";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // cmb_1
            // 
            resources.ApplyResources(this.cmb_1, "cmb_1");
            this.cmb_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_1.FormattingEnabled = true;
            this.cmb_1.Name = "cmb_1";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // cmb_20
            // 
            resources.ApplyResources(this.cmb_20, "cmb_20");
            this.cmb_20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_20.FormattingEnabled = true;
            this.cmb_20.Name = "cmb_20";
            // 
            // cmb_19
            // 
            resources.ApplyResources(this.cmb_19, "cmb_19");
            this.cmb_19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_19.FormattingEnabled = true;
            this.cmb_19.Name = "cmb_19";
            // 
            // cmb_18
            // 
            resources.ApplyResources(this.cmb_18, "cmb_18");
            this.cmb_18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_18.FormattingEnabled = true;
            this.cmb_18.Name = "cmb_18";
            // 
            // cmb_17
            // 
            resources.ApplyResources(this.cmb_17, "cmb_17");
            this.cmb_17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_17.FormattingEnabled = true;
            this.cmb_17.Name = "cmb_17";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmb_16
            // 
            resources.ApplyResources(this.cmb_16, "cmb_16");
            this.cmb_16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_16.FormattingEnabled = true;
            this.cmb_16.Name = "cmb_16";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmb_15
            // 
            resources.ApplyResources(this.cmb_15, "cmb_15");
            this.cmb_15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_15.FormattingEnabled = true;
            this.cmb_15.Name = "cmb_15";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmb_14
            // 
            resources.ApplyResources(this.cmb_14, "cmb_14");
            this.cmb_14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_14.FormattingEnabled = true;
            this.cmb_14.Name = "cmb_14";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmb_13
            // 
            resources.ApplyResources(this.cmb_13, "cmb_13");
            this.cmb_13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_13.FormattingEnabled = true;
            this.cmb_13.Name = "cmb_13";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmb_12
            // 
            resources.ApplyResources(this.cmb_12, "cmb_12");
            this.cmb_12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_12.FormattingEnabled = true;
            this.cmb_12.Name = "cmb_12";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmb_11
            // 
            resources.ApplyResources(this.cmb_11, "cmb_11");
            this.cmb_11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_11.FormattingEnabled = true;
            this.cmb_11.Name = "cmb_11";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // FP23_Exec
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_20);
            this.Controls.Add(this.cmb_19);
            this.Controls.Add(this.cmb_18);
            this.Controls.Add(this.cmb_17);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_16);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_15);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_14);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_13);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb_12);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmb_11);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.cmb_10);
            this.Controls.Add(this.cmb_9);
            this.Controls.Add(this.cmb_rep);
            this.Controls.Add(this.cmb_8);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.cmb_7);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.cmb_6);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.cmb_5);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.cmb_4);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.cmb_3);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cmb_2);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cmb_1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label26);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP23_Exec";
            this.Load += new System.EventHandler(this.FP23_Exec_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
