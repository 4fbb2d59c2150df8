namespace priroza
{
    partial class FP33_Event
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_Event));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.grp_ev3 = new System.Windows.Forms.GroupBox();
            this.cmb_lch3 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cmb_evmd3 = new System.Windows.Forms.ComboBox();
            this.txt_evlvl3 = new System.Windows.Forms.TextBox();
            this.cmb_delay3 = new System.Windows.Forms.ComboBox();
            this.txt_evdf3 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cmb_wait3 = new System.Windows.Forms.ComboBox();
            this.cmb_act3 = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_evmd1 = new System.Windows.Forms.ComboBox();
            this.txt_evlvl1 = new System.Windows.Forms.TextBox();
            this.txt_evdf1 = new System.Windows.Forms.TextBox();
            this.cmb_wait1 = new System.Windows.Forms.ComboBox();
            this.cmb_act1 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_delay1 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.grp_ev1 = new System.Windows.Forms.GroupBox();
            this.cmb_lch1 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.grp_ev2 = new System.Windows.Forms.GroupBox();
            this.cmb_lch2 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmb_evmd2 = new System.Windows.Forms.ComboBox();
            this.txt_evlvl2 = new System.Windows.Forms.TextBox();
            this.cmb_delay2 = new System.Windows.Forms.ComboBox();
            this.txt_evdf2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmb_wait2 = new System.Windows.Forms.ComboBox();
            this.cmb_act2 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.grp_ev4 = new System.Windows.Forms.GroupBox();
            this.cmb_lch4 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmb_evmd4 = new System.Windows.Forms.ComboBox();
            this.txt_evlvl4 = new System.Windows.Forms.TextBox();
            this.cmb_delay4 = new System.Windows.Forms.ComboBox();
            this.txt_evdf4 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmb_wait4 = new System.Windows.Forms.ComboBox();
            this.cmb_act4 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.grp_ev3.SuspendLayout();
            this.grp_ev1.SuspendLayout();
            this.grp_ev2.SuspendLayout();
            this.grp_ev4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // grp_ev3
            // 
            resources.ApplyResources(this.grp_ev3, "grp_ev3");
            this.grp_ev3.Controls.Add(this.cmb_lch3);
            this.grp_ev3.Controls.Add(this.label19);
            this.grp_ev3.Controls.Add(this.label28);
            this.grp_ev3.Controls.Add(this.label29);
            this.grp_ev3.Controls.Add(this.label30);
            this.grp_ev3.Controls.Add(this.label31);
            this.grp_ev3.Controls.Add(this.cmb_evmd3);
            this.grp_ev3.Controls.Add(this.txt_evlvl3);
            this.grp_ev3.Controls.Add(this.cmb_delay3);
            this.grp_ev3.Controls.Add(this.txt_evdf3);
            this.grp_ev3.Controls.Add(this.label33);
            this.grp_ev3.Controls.Add(this.cmb_wait3);
            this.grp_ev3.Controls.Add(this.cmb_act3);
            this.grp_ev3.Controls.Add(this.label35);
            this.grp_ev3.Name = "grp_ev3";
            this.grp_ev3.TabStop = false;
            // 
            // cmb_lch3
            // 
            resources.ApplyResources(this.cmb_lch3, "cmb_lch3");
            this.cmb_lch3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch3.FormattingEnabled = true;
            this.cmb_lch3.Items.AddRange(new object[] {
            resources.GetString("cmb_lch3.Items"),
            resources.GetString("cmb_lch3.Items1")});
            this.cmb_lch3.Name = "cmb_lch3";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // cmb_evmd3
            // 
            resources.ApplyResources(this.cmb_evmd3, "cmb_evmd3");
            this.cmb_evmd3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_evmd3.FormattingEnabled = true;
            this.cmb_evmd3.Name = "cmb_evmd3";
            this.cmb_evmd3.SelectionChangeCommitted += new System.EventHandler(this.cmb_evmd3_SelectionChangeCommitted);
            // 
            // txt_evlvl3
            // 
            resources.ApplyResources(this.txt_evlvl3, "txt_evlvl3");
            this.txt_evlvl3.Name = "txt_evlvl3";
            this.txt_evlvl3.Enter += new System.EventHandler(this.txt_evlvl3_Enter);
            this.txt_evlvl3.Leave += new System.EventHandler(this.txt_evlvl3_Leave);
            // 
            // cmb_delay3
            // 
            resources.ApplyResources(this.cmb_delay3, "cmb_delay3");
            this.cmb_delay3.FormattingEnabled = true;
            this.cmb_delay3.Items.AddRange(new object[] {
            resources.GetString("cmb_delay3.Items")});
            this.cmb_delay3.Name = "cmb_delay3";
            this.cmb_delay3.Enter += new System.EventHandler(this.cmb_delay3_Enter);
            this.cmb_delay3.Leave += new System.EventHandler(this.cmb_delay3_Leave);
            // 
            // txt_evdf3
            // 
            resources.ApplyResources(this.txt_evdf3, "txt_evdf3");
            this.txt_evdf3.Name = "txt_evdf3";
            this.txt_evdf3.Enter += new System.EventHandler(this.txt_evdf3_Enter);
            this.txt_evdf3.Leave += new System.EventHandler(this.txt_evdf3_Leave);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // cmb_wait3
            // 
            resources.ApplyResources(this.cmb_wait3, "cmb_wait3");
            this.cmb_wait3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait3.FormattingEnabled = true;
            this.cmb_wait3.Name = "cmb_wait3";
            // 
            // cmb_act3
            // 
            resources.ApplyResources(this.cmb_act3, "cmb_act3");
            this.cmb_act3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act3.FormattingEnabled = true;
            this.cmb_act3.Items.AddRange(new object[] {
            resources.GetString("cmb_act3.Items"),
            resources.GetString("cmb_act3.Items1")});
            this.cmb_act3.Name = "cmb_act3";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmb_evmd1
            // 
            resources.ApplyResources(this.cmb_evmd1, "cmb_evmd1");
            this.cmb_evmd1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_evmd1.FormattingEnabled = true;
            this.cmb_evmd1.Name = "cmb_evmd1";
            this.cmb_evmd1.SelectionChangeCommitted += new System.EventHandler(this.cmb_evmd1_SelectionChangeCommitted);
            // 
            // txt_evlvl1
            // 
            resources.ApplyResources(this.txt_evlvl1, "txt_evlvl1");
            this.txt_evlvl1.Name = "txt_evlvl1";
            this.txt_evlvl1.Enter += new System.EventHandler(this.txt_evlvl1_Enter);
            this.txt_evlvl1.Leave += new System.EventHandler(this.txt_evlvl_Leave);
            // 
            // txt_evdf1
            // 
            resources.ApplyResources(this.txt_evdf1, "txt_evdf1");
            this.txt_evdf1.Name = "txt_evdf1";
            this.txt_evdf1.Enter += new System.EventHandler(this.txt_evdf1_Enter);
            this.txt_evdf1.Leave += new System.EventHandler(this.txt_evdf_Leave);
            // 
            // cmb_wait1
            // 
            resources.ApplyResources(this.cmb_wait1, "cmb_wait1");
            this.cmb_wait1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait1.FormattingEnabled = true;
            this.cmb_wait1.Name = "cmb_wait1";
            // 
            // cmb_act1
            // 
            resources.ApplyResources(this.cmb_act1, "cmb_act1");
            this.cmb_act1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act1.FormattingEnabled = true;
            this.cmb_act1.Items.AddRange(new object[] {
            resources.GetString("cmb_act1.Items"),
            resources.GetString("cmb_act1.Items1")});
            this.cmb_act1.Name = "cmb_act1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmb_delay1
            // 
            resources.ApplyResources(this.cmb_delay1, "cmb_delay1");
            this.cmb_delay1.FormattingEnabled = true;
            this.cmb_delay1.Items.AddRange(new object[] {
            resources.GetString("cmb_delay1.Items")});
            this.cmb_delay1.Name = "cmb_delay1";
            this.cmb_delay1.Enter += new System.EventHandler(this.cmb_delay1_Enter);
            this.cmb_delay1.Leave += new System.EventHandler(this.cmb_delay1_Leave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // grp_ev1
            // 
            resources.ApplyResources(this.grp_ev1, "grp_ev1");
            this.grp_ev1.Controls.Add(this.cmb_lch1);
            this.grp_ev1.Controls.Add(this.label13);
            this.grp_ev1.Controls.Add(this.label2);
            this.grp_ev1.Controls.Add(this.label9);
            this.grp_ev1.Controls.Add(this.label3);
            this.grp_ev1.Controls.Add(this.label4);
            this.grp_ev1.Controls.Add(this.cmb_evmd1);
            this.grp_ev1.Controls.Add(this.txt_evlvl1);
            this.grp_ev1.Controls.Add(this.cmb_delay1);
            this.grp_ev1.Controls.Add(this.txt_evdf1);
            this.grp_ev1.Controls.Add(this.label7);
            this.grp_ev1.Controls.Add(this.cmb_wait1);
            this.grp_ev1.Controls.Add(this.cmb_act1);
            this.grp_ev1.Controls.Add(this.label6);
            this.grp_ev1.Name = "grp_ev1";
            this.grp_ev1.TabStop = false;
            // 
            // cmb_lch1
            // 
            resources.ApplyResources(this.cmb_lch1, "cmb_lch1");
            this.cmb_lch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch1.FormattingEnabled = true;
            this.cmb_lch1.Items.AddRange(new object[] {
            resources.GetString("cmb_lch1.Items"),
            resources.GetString("cmb_lch1.Items1")});
            this.cmb_lch1.Name = "cmb_lch1";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // grp_ev2
            // 
            resources.ApplyResources(this.grp_ev2, "grp_ev2");
            this.grp_ev2.Controls.Add(this.cmb_lch2);
            this.grp_ev2.Controls.Add(this.label14);
            this.grp_ev2.Controls.Add(this.label15);
            this.grp_ev2.Controls.Add(this.label16);
            this.grp_ev2.Controls.Add(this.label17);
            this.grp_ev2.Controls.Add(this.label18);
            this.grp_ev2.Controls.Add(this.cmb_evmd2);
            this.grp_ev2.Controls.Add(this.txt_evlvl2);
            this.grp_ev2.Controls.Add(this.cmb_delay2);
            this.grp_ev2.Controls.Add(this.txt_evdf2);
            this.grp_ev2.Controls.Add(this.label20);
            this.grp_ev2.Controls.Add(this.cmb_wait2);
            this.grp_ev2.Controls.Add(this.cmb_act2);
            this.grp_ev2.Controls.Add(this.label22);
            this.grp_ev2.Name = "grp_ev2";
            this.grp_ev2.TabStop = false;
            // 
            // cmb_lch2
            // 
            resources.ApplyResources(this.cmb_lch2, "cmb_lch2");
            this.cmb_lch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch2.FormattingEnabled = true;
            this.cmb_lch2.Items.AddRange(new object[] {
            resources.GetString("cmb_lch2.Items"),
            resources.GetString("cmb_lch2.Items1")});
            this.cmb_lch2.Name = "cmb_lch2";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // cmb_evmd2
            // 
            resources.ApplyResources(this.cmb_evmd2, "cmb_evmd2");
            this.cmb_evmd2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_evmd2.FormattingEnabled = true;
            this.cmb_evmd2.Name = "cmb_evmd2";
            this.cmb_evmd2.SelectionChangeCommitted += new System.EventHandler(this.cmb_evmd2_SelectionChangeCommitted);
            // 
            // txt_evlvl2
            // 
            resources.ApplyResources(this.txt_evlvl2, "txt_evlvl2");
            this.txt_evlvl2.Name = "txt_evlvl2";
            this.txt_evlvl2.Enter += new System.EventHandler(this.txt_evlvl2_Enter);
            this.txt_evlvl2.Leave += new System.EventHandler(this.txt_evlvl2_Leave);
            // 
            // cmb_delay2
            // 
            resources.ApplyResources(this.cmb_delay2, "cmb_delay2");
            this.cmb_delay2.FormattingEnabled = true;
            this.cmb_delay2.Items.AddRange(new object[] {
            resources.GetString("cmb_delay2.Items")});
            this.cmb_delay2.Name = "cmb_delay2";
            this.cmb_delay2.Enter += new System.EventHandler(this.cmb_delay2_Enter);
            this.cmb_delay2.Leave += new System.EventHandler(this.cmb_delay2_Leave);
            // 
            // txt_evdf2
            // 
            resources.ApplyResources(this.txt_evdf2, "txt_evdf2");
            this.txt_evdf2.Name = "txt_evdf2";
            this.txt_evdf2.Enter += new System.EventHandler(this.txt_evdf2_Enter);
            this.txt_evdf2.Leave += new System.EventHandler(this.txt_evdf2_Leave);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cmb_wait2
            // 
            resources.ApplyResources(this.cmb_wait2, "cmb_wait2");
            this.cmb_wait2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait2.FormattingEnabled = true;
            this.cmb_wait2.Name = "cmb_wait2";
            // 
            // cmb_act2
            // 
            resources.ApplyResources(this.cmb_act2, "cmb_act2");
            this.cmb_act2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act2.FormattingEnabled = true;
            this.cmb_act2.Items.AddRange(new object[] {
            resources.GetString("cmb_act2.Items"),
            resources.GetString("cmb_act2.Items1")});
            this.cmb_act2.Name = "cmb_act2";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // grp_ev4
            // 
            resources.ApplyResources(this.grp_ev4, "grp_ev4");
            this.grp_ev4.Controls.Add(this.cmb_lch4);
            this.grp_ev4.Controls.Add(this.label21);
            this.grp_ev4.Controls.Add(this.label1);
            this.grp_ev4.Controls.Add(this.label5);
            this.grp_ev4.Controls.Add(this.label8);
            this.grp_ev4.Controls.Add(this.label10);
            this.grp_ev4.Controls.Add(this.cmb_evmd4);
            this.grp_ev4.Controls.Add(this.txt_evlvl4);
            this.grp_ev4.Controls.Add(this.cmb_delay4);
            this.grp_ev4.Controls.Add(this.txt_evdf4);
            this.grp_ev4.Controls.Add(this.label11);
            this.grp_ev4.Controls.Add(this.cmb_wait4);
            this.grp_ev4.Controls.Add(this.cmb_act4);
            this.grp_ev4.Controls.Add(this.label12);
            this.grp_ev4.Name = "grp_ev4";
            this.grp_ev4.TabStop = false;
            // 
            // cmb_lch4
            // 
            resources.ApplyResources(this.cmb_lch4, "cmb_lch4");
            this.cmb_lch4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch4.FormattingEnabled = true;
            this.cmb_lch4.Items.AddRange(new object[] {
            resources.GetString("cmb_lch4.Items"),
            resources.GetString("cmb_lch4.Items1")});
            this.cmb_lch4.Name = "cmb_lch4";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmb_evmd4
            // 
            resources.ApplyResources(this.cmb_evmd4, "cmb_evmd4");
            this.cmb_evmd4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_evmd4.FormattingEnabled = true;
            this.cmb_evmd4.Name = "cmb_evmd4";
            this.cmb_evmd4.SelectionChangeCommitted += new System.EventHandler(this.cmb_evmd4_SelectionChangeCommitted);
            // 
            // txt_evlvl4
            // 
            resources.ApplyResources(this.txt_evlvl4, "txt_evlvl4");
            this.txt_evlvl4.Name = "txt_evlvl4";
            this.txt_evlvl4.Enter += new System.EventHandler(this.txt_evlvl4_Enter);
            this.txt_evlvl4.Leave += new System.EventHandler(this.txt_evlvl4_Leave);
            // 
            // cmb_delay4
            // 
            resources.ApplyResources(this.cmb_delay4, "cmb_delay4");
            this.cmb_delay4.FormattingEnabled = true;
            this.cmb_delay4.Items.AddRange(new object[] {
            resources.GetString("cmb_delay4.Items")});
            this.cmb_delay4.Name = "cmb_delay4";
            this.cmb_delay4.Enter += new System.EventHandler(this.cmb_delay4_Enter);
            this.cmb_delay4.Leave += new System.EventHandler(this.cmb_delay4_Leave);
            // 
            // txt_evdf4
            // 
            resources.ApplyResources(this.txt_evdf4, "txt_evdf4");
            this.txt_evdf4.Name = "txt_evdf4";
            this.txt_evdf4.Enter += new System.EventHandler(this.txt_evdf4_Enter);
            this.txt_evdf4.Leave += new System.EventHandler(this.txt_evdf4_Leave);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // cmb_wait4
            // 
            resources.ApplyResources(this.cmb_wait4, "cmb_wait4");
            this.cmb_wait4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait4.FormattingEnabled = true;
            this.cmb_wait4.Name = "cmb_wait4";
            // 
            // cmb_act4
            // 
            resources.ApplyResources(this.cmb_act4, "cmb_act4");
            this.cmb_act4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act4.FormattingEnabled = true;
            this.cmb_act4.Items.AddRange(new object[] {
            resources.GetString("cmb_act4.Items"),
            resources.GetString("cmb_act4.Items1")});
            this.cmb_act4.Name = "cmb_act4";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grp_ev4);
            this.Controls.Add(this.grp_ev3);
            this.Controls.Add(this.grp_ev2);
            this.Controls.Add(this.grp_ev1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP33_Event";
            this.Load += new System.EventHandler(this.FP33_Event_Load);
            this.grp_ev3.ResumeLayout(false);
            this.grp_ev3.PerformLayout();
            this.grp_ev1.ResumeLayout(false);
            this.grp_ev1.PerformLayout();
            this.grp_ev2.ResumeLayout(false);
            this.grp_ev2.PerformLayout();
            this.grp_ev4.ResumeLayout(false);
            this.grp_ev4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_evmd1;
        private System.Windows.Forms.TextBox txt_evlvl1;
        private System.Windows.Forms.TextBox txt_evdf1;
        private System.Windows.Forms.ComboBox cmb_wait1;
        private System.Windows.Forms.ComboBox cmb_act1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmb_delay1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox grp_ev1;
        private System.Windows.Forms.GroupBox grp_ev2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmb_evmd2;
        private System.Windows.Forms.TextBox txt_evlvl2;
        private System.Windows.Forms.ComboBox cmb_delay2;
        private System.Windows.Forms.TextBox txt_evdf2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmb_wait2;
        private System.Windows.Forms.ComboBox cmb_act2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox grp_ev3;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cmb_evmd3;
        private System.Windows.Forms.TextBox txt_evlvl3;
        private System.Windows.Forms.ComboBox cmb_delay3;
        private System.Windows.Forms.TextBox txt_evdf3;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cmb_wait3;
        private System.Windows.Forms.ComboBox cmb_act3;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox cmb_lch1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmb_lch2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox grp_ev4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmb_evmd4;
        private System.Windows.Forms.TextBox txt_evlvl4;
        private System.Windows.Forms.ComboBox cmb_delay4;
        private System.Windows.Forms.TextBox txt_evdf4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmb_wait4;
        private System.Windows.Forms.ComboBox cmb_act4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmb_lch3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmb_lch4;
        private System.Windows.Forms.Label label21;
    }
}
