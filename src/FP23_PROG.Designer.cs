namespace priroza
{
    partial class FP23_PROG
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP23_PROG));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_p20 = new System.Windows.Forms.Button();
            this.btn_p19 = new System.Windows.Forms.Button();
            this.btn_p18 = new System.Windows.Forms.Button();
            this.btn_p17 = new System.Windows.Forms.Button();
            this.btn_p8 = new System.Windows.Forms.Button();
            this.btn_p7 = new System.Windows.Forms.Button();
            this.btn_p6 = new System.Windows.Forms.Button();
            this.btn_p5 = new System.Windows.Forms.Button();
            this.btn_p16 = new System.Windows.Forms.Button();
            this.btn_p15 = new System.Windows.Forms.Button();
            this.btn_p14 = new System.Windows.Forms.Button();
            this.btn_p13 = new System.Windows.Forms.Button();
            this.btn_p10 = new System.Windows.Forms.Button();
            this.btn_p9 = new System.Windows.Forms.Button();
            this.btn_p12 = new System.Windows.Forms.Button();
            this.btn_p11 = new System.Windows.Forms.Button();
            this.btn_setdisp = new System.Windows.Forms.Button();
            this.btn_p4 = new System.Windows.Forms.Button();
            this.btn_p3 = new System.Windows.Forms.Button();
            this.btn_p2 = new System.Windows.Forms.Button();
            this.btn_p1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmb_fixmove = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_sv = new System.Windows.Forms.TextBox();
            this.cmb_pidno = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_advtime = new System.Windows.Forms.TextBox();
            this.cmb_advmode = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_pwait = new System.Windows.Forms.TextBox();
            this.cmb_so = new System.Windows.Forms.ComboBox();
            this.cmb_stop = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmb_timeunit = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_strptn = new System.Windows.Forms.ComboBox();
            this.cmb_ptncnt = new System.Windows.Forms.ComboBox();
            this.cmb_prog = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_efix = new System.Windows.Forms.ComboBox();
            this.lbl_efix = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_p20
            // 
            resources.ApplyResources(this.btn_p20, "btn_p20");
            this.btn_p20.Name = "btn_p20";
            this.btn_p20.UseVisualStyleBackColor = true;
            this.btn_p20.Click += new System.EventHandler(this.btn_p20_Click);
            // 
            // btn_p19
            // 
            resources.ApplyResources(this.btn_p19, "btn_p19");
            this.btn_p19.Name = "btn_p19";
            this.btn_p19.UseVisualStyleBackColor = true;
            this.btn_p19.Click += new System.EventHandler(this.btn_p19_Click);
            // 
            // btn_p18
            // 
            resources.ApplyResources(this.btn_p18, "btn_p18");
            this.btn_p18.Name = "btn_p18";
            this.btn_p18.UseVisualStyleBackColor = true;
            this.btn_p18.Click += new System.EventHandler(this.btn_p18_Click);
            // 
            // btn_p17
            // 
            resources.ApplyResources(this.btn_p17, "btn_p17");
            this.btn_p17.Name = "btn_p17";
            this.btn_p17.UseVisualStyleBackColor = true;
            this.btn_p17.Click += new System.EventHandler(this.btn_p17_Click);
            // 
            // btn_p8
            // 
            resources.ApplyResources(this.btn_p8, "btn_p8");
            this.btn_p8.Name = "btn_p8";
            this.btn_p8.UseVisualStyleBackColor = true;
            this.btn_p8.Click += new System.EventHandler(this.btn_p8_Click);
            // 
            // btn_p7
            // 
            resources.ApplyResources(this.btn_p7, "btn_p7");
            this.btn_p7.Name = "btn_p7";
            this.btn_p7.UseVisualStyleBackColor = true;
            this.btn_p7.Click += new System.EventHandler(this.btn_p7_Click);
            // 
            // btn_p6
            // 
            resources.ApplyResources(this.btn_p6, "btn_p6");
            this.btn_p6.Name = "btn_p6";
            this.btn_p6.UseVisualStyleBackColor = true;
            this.btn_p6.Click += new System.EventHandler(this.btn_p6_Click);
            // 
            // btn_p5
            // 
            resources.ApplyResources(this.btn_p5, "btn_p5");
            this.btn_p5.Name = "btn_p5";
            this.btn_p5.UseVisualStyleBackColor = true;
            this.btn_p5.Click += new System.EventHandler(this.btn_p5_Click);
            // 
            // btn_p16
            // 
            resources.ApplyResources(this.btn_p16, "btn_p16");
            this.btn_p16.Name = "btn_p16";
            this.btn_p16.UseVisualStyleBackColor = true;
            this.btn_p16.Click += new System.EventHandler(this.btn_p16_Click);
            // 
            // btn_p15
            // 
            resources.ApplyResources(this.btn_p15, "btn_p15");
            this.btn_p15.Name = "btn_p15";
            this.btn_p15.UseVisualStyleBackColor = true;
            this.btn_p15.Click += new System.EventHandler(this.btn_p15_Click);
            // 
            // btn_p14
            // 
            resources.ApplyResources(this.btn_p14, "btn_p14");
            this.btn_p14.Name = "btn_p14";
            this.btn_p14.UseVisualStyleBackColor = true;
            this.btn_p14.Click += new System.EventHandler(this.btn_p14_Click);
            // 
            // btn_p13
            // 
            resources.ApplyResources(this.btn_p13, "btn_p13");
            this.btn_p13.Name = "btn_p13";
            this.btn_p13.UseVisualStyleBackColor = true;
            this.btn_p13.Click += new System.EventHandler(this.btn_p13_Click);
            // 
            // btn_p10
            // 
            resources.ApplyResources(this.btn_p10, "btn_p10");
            this.btn_p10.Name = "btn_p10";
            this.btn_p10.UseVisualStyleBackColor = true;
            this.btn_p10.Click += new System.EventHandler(this.btn_p10_Click);
            // 
            // btn_p9
            // 
            resources.ApplyResources(this.btn_p9, "btn_p9");
            this.btn_p9.Name = "btn_p9";
            this.btn_p9.UseVisualStyleBackColor = true;
            this.btn_p9.Click += new System.EventHandler(this.btn_p9_Click);
            // 
            // btn_p12
            // 
            resources.ApplyResources(this.btn_p12, "btn_p12");
            this.btn_p12.Name = "btn_p12";
            this.btn_p12.UseVisualStyleBackColor = true;
            this.btn_p12.Click += new System.EventHandler(this.btn_p12_Click);
            // 
            // btn_p11
            // 
            resources.ApplyResources(this.btn_p11, "btn_p11");
            this.btn_p11.Name = "btn_p11";
            this.btn_p11.UseVisualStyleBackColor = true;
            this.btn_p11.Click += new System.EventHandler(this.btn_p11_Click);
            // 
            // btn_setdisp
            // 
            resources.ApplyResources(this.btn_setdisp, "btn_setdisp");
            this.btn_setdisp.Name = "btn_setdisp";
            this.btn_setdisp.UseVisualStyleBackColor = true;
            this.btn_setdisp.Click += new System.EventHandler(this.btn_setdisp_Click);
            // 
            // btn_p4
            // 
            resources.ApplyResources(this.btn_p4, "btn_p4");
            this.btn_p4.Name = "btn_p4";
            this.btn_p4.UseVisualStyleBackColor = true;
            this.btn_p4.Click += new System.EventHandler(this.btn_p4_Click);
            // 
            // btn_p3
            // 
            resources.ApplyResources(this.btn_p3, "btn_p3");
            this.btn_p3.Name = "btn_p3";
            this.btn_p3.UseVisualStyleBackColor = true;
            this.btn_p3.Click += new System.EventHandler(this.btn_p3_Click);
            // 
            // btn_p2
            // 
            resources.ApplyResources(this.btn_p2, "btn_p2");
            this.btn_p2.Name = "btn_p2";
            this.btn_p2.UseVisualStyleBackColor = true;
            this.btn_p2.Click += new System.EventHandler(this.btn_p2_Click);
            // 
            // btn_p1
            // 
            resources.ApplyResources(this.btn_p1, "btn_p1");
            this.btn_p1.Name = "btn_p1";
            this.btn_p1.UseVisualStyleBackColor = true;
            this.btn_p1.Click += new System.EventHandler(this.btn_p1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmb_fixmove);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txt_sv);
            this.groupBox2.Controls.Add(this.cmb_pidno);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmb_fixmove
            // 
            this.cmb_fixmove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_fixmove.FormattingEnabled = true;
            this.cmb_fixmove.Items.AddRange(new object[] {
            resources.GetString("cmb_fixmove.Items"),
            resources.GetString("cmb_fixmove.Items1"),
            resources.GetString("cmb_fixmove.Items2")});
            resources.ApplyResources(this.cmb_fixmove, "cmb_fixmove");
            this.cmb_fixmove.Name = "cmb_fixmove";
            this.cmb_fixmove.SelectedIndexChanged += new System.EventHandler(this.cmb_fixmove_SelectedIndexChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txt_sv
            // 
            resources.ApplyResources(this.txt_sv, "txt_sv");
            this.txt_sv.Name = "txt_sv";
            this.txt_sv.Enter += new System.EventHandler(this.txt_sv_Enter);
            this.txt_sv.Leave += new System.EventHandler(this.txt_sv_Leave);
            // 
            // cmb_pidno
            // 
            this.cmb_pidno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_pidno.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_pidno, "cmb_pidno");
            this.cmb_pidno.Name = "cmb_pidno";
            this.cmb_pidno.SelectedIndexChanged += new System.EventHandler(this.cmb_pidno_SelectedIndexChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txt_advtime);
            this.groupBox1.Controls.Add(this.cmb_advmode);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_pwait);
            this.groupBox1.Controls.Add(this.cmb_so);
            this.groupBox1.Controls.Add(this.cmb_stop);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cmb_timeunit);
            this.groupBox1.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txt_advtime
            // 
            resources.ApplyResources(this.txt_advtime, "txt_advtime");
            this.txt_advtime.Name = "txt_advtime";
            this.txt_advtime.Enter += new System.EventHandler(this.txt_advtime_Enter);
            this.txt_advtime.Leave += new System.EventHandler(this.txt_advtime_Leave);
            // 
            // cmb_advmode
            // 
            this.cmb_advmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_advmode.FormattingEnabled = true;
            this.cmb_advmode.Items.AddRange(new object[] {
            resources.GetString("cmb_advmode.Items"),
            resources.GetString("cmb_advmode.Items1")});
            resources.ApplyResources(this.cmb_advmode, "cmb_advmode");
            this.cmb_advmode.Name = "cmb_advmode";
            this.cmb_advmode.SelectedIndexChanged += new System.EventHandler(this.cmb_advmode_SelectedIndexChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txt_pwait
            // 
            resources.ApplyResources(this.txt_pwait, "txt_pwait");
            this.txt_pwait.Name = "txt_pwait";
            this.txt_pwait.Enter += new System.EventHandler(this.txt_pwait_Enter);
            this.txt_pwait.Leave += new System.EventHandler(this.txt_pwait_Leave);
            // 
            // cmb_so
            // 
            this.cmb_so.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_so.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_so, "cmb_so");
            this.cmb_so.Name = "cmb_so";
            this.cmb_so.SelectionChangeCommitted += new System.EventHandler(this.cmb_so_SelectionChangeCommitted);
            // 
            // cmb_stop
            // 
            this.cmb_stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stop.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_stop, "cmb_stop");
            this.cmb_stop.Name = "cmb_stop";
            this.cmb_stop.SelectionChangeCommitted += new System.EventHandler(this.cmb_stop_SelectionChangeCommitted);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmb_timeunit
            // 
            this.cmb_timeunit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_timeunit.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_timeunit, "cmb_timeunit");
            this.cmb_timeunit.Name = "cmb_timeunit";
            this.cmb_timeunit.SelectionChangeCommitted += new System.EventHandler(this.cmb_timeunit_SelectionChangeCommitted);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmb_strptn
            // 
            this.cmb_strptn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_strptn.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_strptn, "cmb_strptn");
            this.cmb_strptn.Name = "cmb_strptn";
            this.cmb_strptn.SelectionChangeCommitted += new System.EventHandler(this.cmb_strptn_SelectionChangeCommitted);
            // 
            // cmb_ptncnt
            // 
            this.cmb_ptncnt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ptncnt.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_ptncnt, "cmb_ptncnt");
            this.cmb_ptncnt.Name = "cmb_ptncnt";
            this.cmb_ptncnt.SelectionChangeCommitted += new System.EventHandler(this.cmb_ptncnt_SelectionChangeCommitted);
            // 
            // cmb_prog
            // 
            this.cmb_prog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_prog.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_prog, "cmb_prog");
            this.cmb_prog.Name = "cmb_prog";
            this.cmb_prog.SelectionChangeCommitted += new System.EventHandler(this.cmb_prog_SelectionChangeCommitted);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmb_efix
            // 
            this.cmb_efix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_efix.FormattingEnabled = true;
            this.cmb_efix.Items.AddRange(new object[] {
            resources.GetString("cmb_efix.Items"),
            resources.GetString("cmb_efix.Items1")});
            resources.ApplyResources(this.cmb_efix, "cmb_efix");
            this.cmb_efix.Name = "cmb_efix";
            this.cmb_efix.SelectedIndexChanged += new System.EventHandler(this.cmb_efix_SelectedIndexChanged);
            // 
            // lbl_efix
            // 
            resources.ApplyResources(this.lbl_efix, "lbl_efix");
            this.lbl_efix.Name = "lbl_efix";
            // 
            // FP23_PROG
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lbl_efix);
            this.Controls.Add(this.cmb_efix);
            this.Controls.Add(this.btn_p20);
            this.Controls.Add(this.btn_p19);
            this.Controls.Add(this.btn_p18);
            this.Controls.Add(this.btn_p17);
            this.Controls.Add(this.btn_p8);
            this.Controls.Add(this.btn_p7);
            this.Controls.Add(this.btn_p6);
            this.Controls.Add(this.btn_p5);
            this.Controls.Add(this.btn_p16);
            this.Controls.Add(this.btn_p15);
            this.Controls.Add(this.btn_p14);
            this.Controls.Add(this.btn_p13);
            this.Controls.Add(this.btn_p10);
            this.Controls.Add(this.btn_p9);
            this.Controls.Add(this.btn_p12);
            this.Controls.Add(this.btn_p11);
            this.Controls.Add(this.btn_setdisp);
            this.Controls.Add(this.btn_p4);
            this.Controls.Add(this.btn_p3);
            this.Controls.Add(this.btn_p2);
            this.Controls.Add(this.btn_p1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmb_strptn);
            this.Controls.Add(this.cmb_ptncnt);
            this.Controls.Add(this.cmb_prog);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP23_PROG";
            this.Load += new System.EventHandler(this.FP23_PROG_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_prog;
        private System.Windows.Forms.ComboBox cmb_ptncnt;
        private System.Windows.Forms.ComboBox cmb_strptn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_so;
        private System.Windows.Forms.ComboBox cmb_stop;
        private System.Windows.Forms.ComboBox cmb_timeunit;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmb_pidno;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_p1;
        private System.Windows.Forms.Button btn_p2;
        private System.Windows.Forms.Button btn_p3;
        private System.Windows.Forms.Button btn_p4;
        private System.Windows.Forms.Button btn_setdisp;
        private System.Windows.Forms.TextBox txt_sv;
        private System.Windows.Forms.ComboBox cmb_fixmove;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_advtime;
        private System.Windows.Forms.ComboBox cmb_advmode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_pwait;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_p10;
        private System.Windows.Forms.Button btn_p9;
        private System.Windows.Forms.Button btn_p12;
        private System.Windows.Forms.Button btn_p11;
        private System.Windows.Forms.Button btn_p16;
        private System.Windows.Forms.Button btn_p15;
        private System.Windows.Forms.Button btn_p14;
        private System.Windows.Forms.Button btn_p13;
        private System.Windows.Forms.Button btn_p8;
        private System.Windows.Forms.Button btn_p7;
        private System.Windows.Forms.Button btn_p6;
        private System.Windows.Forms.Button btn_p5;
        private System.Windows.Forms.Button btn_p20;
        private System.Windows.Forms.Button btn_p19;
        private System.Windows.Forms.Button btn_p18;
        private System.Windows.Forms.Button btn_p17;
        private System.Windows.Forms.ComboBox cmb_efix;
        private System.Windows.Forms.Label lbl_efix;
    }
}
