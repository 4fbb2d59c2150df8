namespace priroza
{
    partial class FP23_DO2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP23_DO2));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.cmb_ch13 = new System.Windows.Forms.ComboBox();
            this.grp_do10 = new System.Windows.Forms.GroupBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.cmb_domd10 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl10 = new System.Windows.Forms.TextBox();
            this.cmb_delay10 = new System.Windows.Forms.ComboBox();
            this.txt_dodf10 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.cmb_wait10 = new System.Windows.Forms.ComboBox();
            this.cmb_act10 = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.cmb_ch10 = new System.Windows.Forms.ComboBox();
            this.lbl_ch10 = new System.Windows.Forms.Label();
            this.cmb_ch8 = new System.Windows.Forms.ComboBox();
            this.lbl_ch8 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_domd6 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl6 = new System.Windows.Forms.TextBox();
            this.txt_dodf6 = new System.Windows.Forms.TextBox();
            this.cmb_wait6 = new System.Windows.Forms.ComboBox();
            this.cmb_act6 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_delay6 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_ch6 = new System.Windows.Forms.ComboBox();
            this.lbl_ch6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.grp_do6 = new System.Windows.Forms.GroupBox();
            this.grp_do7 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmb_domd7 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl7 = new System.Windows.Forms.TextBox();
            this.cmb_delay7 = new System.Windows.Forms.ComboBox();
            this.txt_dodf7 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmb_wait7 = new System.Windows.Forms.ComboBox();
            this.cmb_act7 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmb_ch7 = new System.Windows.Forms.ComboBox();
            this.lbl_ch7 = new System.Windows.Forms.Label();
            this.grp_do9 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.cmb_domd9 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl9 = new System.Windows.Forms.TextBox();
            this.cmb_delay9 = new System.Windows.Forms.ComboBox();
            this.txt_dodf9 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cmb_wait9 = new System.Windows.Forms.ComboBox();
            this.cmb_act9 = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cmb_ch9 = new System.Windows.Forms.ComboBox();
            this.lbl_ch9 = new System.Windows.Forms.Label();
            this.cmb_ch11 = new System.Windows.Forms.ComboBox();
            this.grp_do11 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmb_domd11 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl11 = new System.Windows.Forms.TextBox();
            this.cmb_delay11 = new System.Windows.Forms.ComboBox();
            this.txt_dodf11 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmb_wait11 = new System.Windows.Forms.ComboBox();
            this.cmb_act11 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.lbl_ch11 = new System.Windows.Forms.Label();
            this.cmb_ch12 = new System.Windows.Forms.ComboBox();
            this.grp_do12 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.cmb_domd12 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl12 = new System.Windows.Forms.TextBox();
            this.cmb_delay12 = new System.Windows.Forms.ComboBox();
            this.txt_dodf12 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cmb_wait12 = new System.Windows.Forms.ComboBox();
            this.cmb_act12 = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.lbl_ch12 = new System.Windows.Forms.Label();
            this.grp_do13 = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.cmb_domd13 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl13 = new System.Windows.Forms.TextBox();
            this.cmb_delay13 = new System.Windows.Forms.ComboBox();
            this.txt_dodf13 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.cmb_wait13 = new System.Windows.Forms.ComboBox();
            this.cmb_act13 = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.lbl_ch13 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.cmb_act8 = new System.Windows.Forms.ComboBox();
            this.cmb_wait8 = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txt_dodf8 = new System.Windows.Forms.TextBox();
            this.cmb_delay8 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl8 = new System.Windows.Forms.TextBox();
            this.cmb_domd8 = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.grp_do8 = new System.Windows.Forms.GroupBox();
            this.grp_do10.SuspendLayout();
            this.grp_do6.SuspendLayout();
            this.grp_do7.SuspendLayout();
            this.grp_do9.SuspendLayout();
            this.grp_do11.SuspendLayout();
            this.grp_do12.SuspendLayout();
            this.grp_do13.SuspendLayout();
            this.grp_do8.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // cmb_ch13
            // 
            resources.ApplyResources(this.cmb_ch13, "cmb_ch13");
            this.cmb_ch13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch13.FormattingEnabled = true;
            this.cmb_ch13.Items.AddRange(new object[] {
            resources.GetString("cmb_ch13.Items"),
            resources.GetString("cmb_ch13.Items1")});
            this.cmb_ch13.Name = "cmb_ch13";
            this.cmb_ch13.SelectedIndexChanged += new System.EventHandler(this.cmb_ch13_SelectedIndexChanged);
            // 
            // grp_do10
            // 
            resources.ApplyResources(this.grp_do10, "grp_do10");
            this.grp_do10.Controls.Add(this.label50);
            this.grp_do10.Controls.Add(this.label51);
            this.grp_do10.Controls.Add(this.label52);
            this.grp_do10.Controls.Add(this.label53);
            this.grp_do10.Controls.Add(this.cmb_domd10);
            this.grp_do10.Controls.Add(this.txt_dolvl10);
            this.grp_do10.Controls.Add(this.cmb_delay10);
            this.grp_do10.Controls.Add(this.txt_dodf10);
            this.grp_do10.Controls.Add(this.label55);
            this.grp_do10.Controls.Add(this.cmb_wait10);
            this.grp_do10.Controls.Add(this.cmb_act10);
            this.grp_do10.Controls.Add(this.label57);
            this.grp_do10.Name = "grp_do10";
            this.grp_do10.TabStop = false;
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // cmb_domd10
            // 
            resources.ApplyResources(this.cmb_domd10, "cmb_domd10");
            this.cmb_domd10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd10.FormattingEnabled = true;
            this.cmb_domd10.Name = "cmb_domd10";
            this.cmb_domd10.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd10_SelectionChangeCommitted);
            // 
            // txt_dolvl10
            // 
            resources.ApplyResources(this.txt_dolvl10, "txt_dolvl10");
            this.txt_dolvl10.Name = "txt_dolvl10";
            this.txt_dolvl10.Enter += new System.EventHandler(this.txt_dolvl10_Enter);
            this.txt_dolvl10.Leave += new System.EventHandler(this.txt_dolvl5_Leave);
            // 
            // cmb_delay10
            // 
            resources.ApplyResources(this.cmb_delay10, "cmb_delay10");
            this.cmb_delay10.FormattingEnabled = true;
            this.cmb_delay10.Items.AddRange(new object[] {
            resources.GetString("cmb_delay10.Items")});
            this.cmb_delay10.Name = "cmb_delay10";
            this.cmb_delay10.Enter += new System.EventHandler(this.cmb_delay10_Enter);
            this.cmb_delay10.Leave += new System.EventHandler(this.cmb_delay5_Leave);
            // 
            // txt_dodf10
            // 
            resources.ApplyResources(this.txt_dodf10, "txt_dodf10");
            this.txt_dodf10.Name = "txt_dodf10";
            this.txt_dodf10.Enter += new System.EventHandler(this.txt_dodf10_Enter);
            this.txt_dodf10.Leave += new System.EventHandler(this.txt_dodf5_Leave);
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // cmb_wait10
            // 
            resources.ApplyResources(this.cmb_wait10, "cmb_wait10");
            this.cmb_wait10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait10.FormattingEnabled = true;
            this.cmb_wait10.Name = "cmb_wait10";
            // 
            // cmb_act10
            // 
            resources.ApplyResources(this.cmb_act10, "cmb_act10");
            this.cmb_act10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act10.FormattingEnabled = true;
            this.cmb_act10.Items.AddRange(new object[] {
            resources.GetString("cmb_act10.Items"),
            resources.GetString("cmb_act10.Items1")});
            this.cmb_act10.Name = "cmb_act10";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // cmb_ch10
            // 
            resources.ApplyResources(this.cmb_ch10, "cmb_ch10");
            this.cmb_ch10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch10.FormattingEnabled = true;
            this.cmb_ch10.Items.AddRange(new object[] {
            resources.GetString("cmb_ch10.Items"),
            resources.GetString("cmb_ch10.Items1")});
            this.cmb_ch10.Name = "cmb_ch10";
            this.cmb_ch10.SelectedIndexChanged += new System.EventHandler(this.cmb_ch10_SelectedIndexChanged);
            // 
            // lbl_ch10
            // 
            resources.ApplyResources(this.lbl_ch10, "lbl_ch10");
            this.lbl_ch10.Name = "lbl_ch10";
            // 
            // cmb_ch8
            // 
            resources.ApplyResources(this.cmb_ch8, "cmb_ch8");
            this.cmb_ch8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch8.FormattingEnabled = true;
            this.cmb_ch8.Items.AddRange(new object[] {
            resources.GetString("cmb_ch8.Items"),
            resources.GetString("cmb_ch8.Items1")});
            this.cmb_ch8.Name = "cmb_ch8";
            this.cmb_ch8.SelectedIndexChanged += new System.EventHandler(this.cmb_ch8_SelectedIndexChanged);
            // 
            // lbl_ch8
            // 
            resources.ApplyResources(this.lbl_ch8, "lbl_ch8");
            this.lbl_ch8.Name = "lbl_ch8";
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
            // cmb_domd6
            // 
            resources.ApplyResources(this.cmb_domd6, "cmb_domd6");
            this.cmb_domd6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd6.FormattingEnabled = true;
            this.cmb_domd6.Name = "cmb_domd6";
            this.cmb_domd6.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd6_SelectionChangeCommitted);
            // 
            // txt_dolvl6
            // 
            resources.ApplyResources(this.txt_dolvl6, "txt_dolvl6");
            this.txt_dolvl6.Name = "txt_dolvl6";
            this.txt_dolvl6.Enter += new System.EventHandler(this.txt_dolvl6_Enter);
            this.txt_dolvl6.Leave += new System.EventHandler(this.txt_evlvl_Leave);
            // 
            // txt_dodf6
            // 
            resources.ApplyResources(this.txt_dodf6, "txt_dodf6");
            this.txt_dodf6.Name = "txt_dodf6";
            this.txt_dodf6.Enter += new System.EventHandler(this.txt_dodf6_Enter);
            this.txt_dodf6.Leave += new System.EventHandler(this.txt_evdf_Leave);
            // 
            // cmb_wait6
            // 
            resources.ApplyResources(this.cmb_wait6, "cmb_wait6");
            this.cmb_wait6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait6.FormattingEnabled = true;
            this.cmb_wait6.Name = "cmb_wait6";
            // 
            // cmb_act6
            // 
            resources.ApplyResources(this.cmb_act6, "cmb_act6");
            this.cmb_act6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act6.FormattingEnabled = true;
            this.cmb_act6.Items.AddRange(new object[] {
            resources.GetString("cmb_act6.Items"),
            resources.GetString("cmb_act6.Items1")});
            this.cmb_act6.Name = "cmb_act6";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmb_delay6
            // 
            resources.ApplyResources(this.cmb_delay6, "cmb_delay6");
            this.cmb_delay6.FormattingEnabled = true;
            this.cmb_delay6.Items.AddRange(new object[] {
            resources.GetString("cmb_delay6.Items")});
            this.cmb_delay6.Name = "cmb_delay6";
            this.cmb_delay6.Enter += new System.EventHandler(this.cmb_delay6_Enter);
            this.cmb_delay6.Leave += new System.EventHandler(this.cmb_delay1_Leave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmb_ch6
            // 
            resources.ApplyResources(this.cmb_ch6, "cmb_ch6");
            this.cmb_ch6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch6.FormattingEnabled = true;
            this.cmb_ch6.Items.AddRange(new object[] {
            resources.GetString("cmb_ch6.Items"),
            resources.GetString("cmb_ch6.Items1")});
            this.cmb_ch6.Name = "cmb_ch6";
            this.cmb_ch6.SelectedIndexChanged += new System.EventHandler(this.cmb_ch6_SelectedIndexChanged);
            // 
            // lbl_ch6
            // 
            resources.ApplyResources(this.lbl_ch6, "lbl_ch6");
            this.lbl_ch6.Name = "lbl_ch6";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // grp_do6
            // 
            resources.ApplyResources(this.grp_do6, "grp_do6");
            this.grp_do6.Controls.Add(this.label2);
            this.grp_do6.Controls.Add(this.label9);
            this.grp_do6.Controls.Add(this.label3);
            this.grp_do6.Controls.Add(this.label4);
            this.grp_do6.Controls.Add(this.cmb_domd6);
            this.grp_do6.Controls.Add(this.txt_dolvl6);
            this.grp_do6.Controls.Add(this.cmb_delay6);
            this.grp_do6.Controls.Add(this.txt_dodf6);
            this.grp_do6.Controls.Add(this.label7);
            this.grp_do6.Controls.Add(this.cmb_wait6);
            this.grp_do6.Controls.Add(this.cmb_act6);
            this.grp_do6.Controls.Add(this.label6);
            this.grp_do6.Name = "grp_do6";
            this.grp_do6.TabStop = false;
            // 
            // grp_do7
            // 
            resources.ApplyResources(this.grp_do7, "grp_do7");
            this.grp_do7.Controls.Add(this.label15);
            this.grp_do7.Controls.Add(this.label16);
            this.grp_do7.Controls.Add(this.label17);
            this.grp_do7.Controls.Add(this.label18);
            this.grp_do7.Controls.Add(this.cmb_domd7);
            this.grp_do7.Controls.Add(this.txt_dolvl7);
            this.grp_do7.Controls.Add(this.cmb_delay7);
            this.grp_do7.Controls.Add(this.txt_dodf7);
            this.grp_do7.Controls.Add(this.label20);
            this.grp_do7.Controls.Add(this.cmb_wait7);
            this.grp_do7.Controls.Add(this.cmb_act7);
            this.grp_do7.Controls.Add(this.label22);
            this.grp_do7.Name = "grp_do7";
            this.grp_do7.TabStop = false;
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
            // cmb_domd7
            // 
            resources.ApplyResources(this.cmb_domd7, "cmb_domd7");
            this.cmb_domd7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd7.FormattingEnabled = true;
            this.cmb_domd7.Name = "cmb_domd7";
            this.cmb_domd7.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd7_SelectionChangeCommitted);
            // 
            // txt_dolvl7
            // 
            resources.ApplyResources(this.txt_dolvl7, "txt_dolvl7");
            this.txt_dolvl7.Name = "txt_dolvl7";
            this.txt_dolvl7.Enter += new System.EventHandler(this.txt_dolvl7_Enter);
            this.txt_dolvl7.Leave += new System.EventHandler(this.txt_dolvl2_Leave);
            // 
            // cmb_delay7
            // 
            resources.ApplyResources(this.cmb_delay7, "cmb_delay7");
            this.cmb_delay7.FormattingEnabled = true;
            this.cmb_delay7.Items.AddRange(new object[] {
            resources.GetString("cmb_delay7.Items")});
            this.cmb_delay7.Name = "cmb_delay7";
            this.cmb_delay7.Enter += new System.EventHandler(this.cmb_delay7_Enter);
            this.cmb_delay7.Leave += new System.EventHandler(this.cmb_delay2_Leave);
            // 
            // txt_dodf7
            // 
            resources.ApplyResources(this.txt_dodf7, "txt_dodf7");
            this.txt_dodf7.Name = "txt_dodf7";
            this.txt_dodf7.Enter += new System.EventHandler(this.txt_dodf7_Enter);
            this.txt_dodf7.Leave += new System.EventHandler(this.txt_dodf2_Leave);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cmb_wait7
            // 
            resources.ApplyResources(this.cmb_wait7, "cmb_wait7");
            this.cmb_wait7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait7.FormattingEnabled = true;
            this.cmb_wait7.Name = "cmb_wait7";
            // 
            // cmb_act7
            // 
            resources.ApplyResources(this.cmb_act7, "cmb_act7");
            this.cmb_act7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act7.FormattingEnabled = true;
            this.cmb_act7.Items.AddRange(new object[] {
            resources.GetString("cmb_act7.Items"),
            resources.GetString("cmb_act7.Items1")});
            this.cmb_act7.Name = "cmb_act7";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // cmb_ch7
            // 
            resources.ApplyResources(this.cmb_ch7, "cmb_ch7");
            this.cmb_ch7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch7.FormattingEnabled = true;
            this.cmb_ch7.Items.AddRange(new object[] {
            resources.GetString("cmb_ch7.Items"),
            resources.GetString("cmb_ch7.Items1")});
            this.cmb_ch7.Name = "cmb_ch7";
            this.cmb_ch7.SelectedIndexChanged += new System.EventHandler(this.cmb_ch7_SelectedIndexChanged);
            // 
            // lbl_ch7
            // 
            resources.ApplyResources(this.lbl_ch7, "lbl_ch7");
            this.lbl_ch7.Name = "lbl_ch7";
            // 
            // grp_do9
            // 
            resources.ApplyResources(this.grp_do9, "grp_do9");
            this.grp_do9.Controls.Add(this.label1);
            this.grp_do9.Controls.Add(this.label8);
            this.grp_do9.Controls.Add(this.label19);
            this.grp_do9.Controls.Add(this.label32);
            this.grp_do9.Controls.Add(this.cmb_domd9);
            this.grp_do9.Controls.Add(this.txt_dolvl9);
            this.grp_do9.Controls.Add(this.cmb_delay9);
            this.grp_do9.Controls.Add(this.txt_dodf9);
            this.grp_do9.Controls.Add(this.label42);
            this.grp_do9.Controls.Add(this.cmb_wait9);
            this.grp_do9.Controls.Add(this.cmb_act9);
            this.grp_do9.Controls.Add(this.label44);
            this.grp_do9.Name = "grp_do9";
            this.grp_do9.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // cmb_domd9
            // 
            resources.ApplyResources(this.cmb_domd9, "cmb_domd9");
            this.cmb_domd9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd9.FormattingEnabled = true;
            this.cmb_domd9.Name = "cmb_domd9";
            this.cmb_domd9.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd9_SelectionChangeCommitted);
            // 
            // txt_dolvl9
            // 
            resources.ApplyResources(this.txt_dolvl9, "txt_dolvl9");
            this.txt_dolvl9.Name = "txt_dolvl9";
            this.txt_dolvl9.Enter += new System.EventHandler(this.txt_dolvl9_Enter);
            this.txt_dolvl9.Leave += new System.EventHandler(this.txt_dolvl4_Leave);
            // 
            // cmb_delay9
            // 
            resources.ApplyResources(this.cmb_delay9, "cmb_delay9");
            this.cmb_delay9.FormattingEnabled = true;
            this.cmb_delay9.Items.AddRange(new object[] {
            resources.GetString("cmb_delay9.Items")});
            this.cmb_delay9.Name = "cmb_delay9";
            this.cmb_delay9.Enter += new System.EventHandler(this.cmb_delay9_Enter);
            this.cmb_delay9.Leave += new System.EventHandler(this.cmb_delay4_Leave);
            // 
            // txt_dodf9
            // 
            resources.ApplyResources(this.txt_dodf9, "txt_dodf9");
            this.txt_dodf9.Name = "txt_dodf9";
            this.txt_dodf9.Enter += new System.EventHandler(this.txt_dodf9_Enter);
            this.txt_dodf9.Leave += new System.EventHandler(this.txt_dodf4_Leave);
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // cmb_wait9
            // 
            resources.ApplyResources(this.cmb_wait9, "cmb_wait9");
            this.cmb_wait9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait9.FormattingEnabled = true;
            this.cmb_wait9.Name = "cmb_wait9";
            // 
            // cmb_act9
            // 
            resources.ApplyResources(this.cmb_act9, "cmb_act9");
            this.cmb_act9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act9.FormattingEnabled = true;
            this.cmb_act9.Items.AddRange(new object[] {
            resources.GetString("cmb_act9.Items"),
            resources.GetString("cmb_act9.Items1")});
            this.cmb_act9.Name = "cmb_act9";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // cmb_ch9
            // 
            resources.ApplyResources(this.cmb_ch9, "cmb_ch9");
            this.cmb_ch9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch9.FormattingEnabled = true;
            this.cmb_ch9.Items.AddRange(new object[] {
            resources.GetString("cmb_ch9.Items"),
            resources.GetString("cmb_ch9.Items1")});
            this.cmb_ch9.Name = "cmb_ch9";
            this.cmb_ch9.SelectedIndexChanged += new System.EventHandler(this.cmb_ch9_SelectedIndexChanged);
            // 
            // lbl_ch9
            // 
            resources.ApplyResources(this.lbl_ch9, "lbl_ch9");
            this.lbl_ch9.Name = "lbl_ch9";
            // 
            // cmb_ch11
            // 
            resources.ApplyResources(this.cmb_ch11, "cmb_ch11");
            this.cmb_ch11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch11.FormattingEnabled = true;
            this.cmb_ch11.Items.AddRange(new object[] {
            resources.GetString("cmb_ch11.Items"),
            resources.GetString("cmb_ch11.Items1")});
            this.cmb_ch11.Name = "cmb_ch11";
            this.cmb_ch11.SelectedIndexChanged += new System.EventHandler(this.cmb_ch11_SelectedIndexChanged);
            // 
            // grp_do11
            // 
            resources.ApplyResources(this.grp_do11, "grp_do11");
            this.grp_do11.Controls.Add(this.label10);
            this.grp_do11.Controls.Add(this.label11);
            this.grp_do11.Controls.Add(this.label12);
            this.grp_do11.Controls.Add(this.label13);
            this.grp_do11.Controls.Add(this.cmb_domd11);
            this.grp_do11.Controls.Add(this.txt_dolvl11);
            this.grp_do11.Controls.Add(this.cmb_delay11);
            this.grp_do11.Controls.Add(this.txt_dodf11);
            this.grp_do11.Controls.Add(this.label14);
            this.grp_do11.Controls.Add(this.cmb_wait11);
            this.grp_do11.Controls.Add(this.cmb_act11);
            this.grp_do11.Controls.Add(this.label24);
            this.grp_do11.Name = "grp_do11";
            this.grp_do11.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // cmb_domd11
            // 
            resources.ApplyResources(this.cmb_domd11, "cmb_domd11");
            this.cmb_domd11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd11.FormattingEnabled = true;
            this.cmb_domd11.Name = "cmb_domd11";
            this.cmb_domd11.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd11_SelectionChangeCommitted);
            // 
            // txt_dolvl11
            // 
            resources.ApplyResources(this.txt_dolvl11, "txt_dolvl11");
            this.txt_dolvl11.Name = "txt_dolvl11";
            this.txt_dolvl11.Enter += new System.EventHandler(this.txt_dolvl11_Enter);
            this.txt_dolvl11.Leave += new System.EventHandler(this.txt_dolvl11_Leave);
            // 
            // cmb_delay11
            // 
            resources.ApplyResources(this.cmb_delay11, "cmb_delay11");
            this.cmb_delay11.FormattingEnabled = true;
            this.cmb_delay11.Items.AddRange(new object[] {
            resources.GetString("cmb_delay11.Items")});
            this.cmb_delay11.Name = "cmb_delay11";
            this.cmb_delay11.Enter += new System.EventHandler(this.cmb_delay11_Enter);
            this.cmb_delay11.Leave += new System.EventHandler(this.cmb_delay11_Leave);
            // 
            // txt_dodf11
            // 
            resources.ApplyResources(this.txt_dodf11, "txt_dodf11");
            this.txt_dodf11.Name = "txt_dodf11";
            this.txt_dodf11.Enter += new System.EventHandler(this.txt_dodf11_Enter);
            this.txt_dodf11.Leave += new System.EventHandler(this.txt_dodf11_Leave);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // cmb_wait11
            // 
            resources.ApplyResources(this.cmb_wait11, "cmb_wait11");
            this.cmb_wait11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait11.FormattingEnabled = true;
            this.cmb_wait11.Name = "cmb_wait11";
            // 
            // cmb_act11
            // 
            resources.ApplyResources(this.cmb_act11, "cmb_act11");
            this.cmb_act11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act11.FormattingEnabled = true;
            this.cmb_act11.Items.AddRange(new object[] {
            resources.GetString("cmb_act11.Items"),
            resources.GetString("cmb_act11.Items1")});
            this.cmb_act11.Name = "cmb_act11";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // lbl_ch11
            // 
            resources.ApplyResources(this.lbl_ch11, "lbl_ch11");
            this.lbl_ch11.Name = "lbl_ch11";
            // 
            // cmb_ch12
            // 
            resources.ApplyResources(this.cmb_ch12, "cmb_ch12");
            this.cmb_ch12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch12.FormattingEnabled = true;
            this.cmb_ch12.Items.AddRange(new object[] {
            resources.GetString("cmb_ch12.Items"),
            resources.GetString("cmb_ch12.Items1")});
            this.cmb_ch12.Name = "cmb_ch12";
            this.cmb_ch12.SelectedIndexChanged += new System.EventHandler(this.cmb_ch12_SelectedIndexChanged);
            // 
            // grp_do12
            // 
            resources.ApplyResources(this.grp_do12, "grp_do12");
            this.grp_do12.Controls.Add(this.label26);
            this.grp_do12.Controls.Add(this.label27);
            this.grp_do12.Controls.Add(this.label36);
            this.grp_do12.Controls.Add(this.label37);
            this.grp_do12.Controls.Add(this.cmb_domd12);
            this.grp_do12.Controls.Add(this.txt_dolvl12);
            this.grp_do12.Controls.Add(this.cmb_delay12);
            this.grp_do12.Controls.Add(this.txt_dodf12);
            this.grp_do12.Controls.Add(this.label38);
            this.grp_do12.Controls.Add(this.cmb_wait12);
            this.grp_do12.Controls.Add(this.cmb_act12);
            this.grp_do12.Controls.Add(this.label40);
            this.grp_do12.Name = "grp_do12";
            this.grp_do12.TabStop = false;
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // cmb_domd12
            // 
            resources.ApplyResources(this.cmb_domd12, "cmb_domd12");
            this.cmb_domd12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd12.FormattingEnabled = true;
            this.cmb_domd12.Name = "cmb_domd12";
            this.cmb_domd12.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd12_SelectionChangeCommitted);
            // 
            // txt_dolvl12
            // 
            resources.ApplyResources(this.txt_dolvl12, "txt_dolvl12");
            this.txt_dolvl12.Name = "txt_dolvl12";
            this.txt_dolvl12.Enter += new System.EventHandler(this.txt_dolvl12_Enter);
            this.txt_dolvl12.Leave += new System.EventHandler(this.txt_dolvl12_Leave);
            // 
            // cmb_delay12
            // 
            resources.ApplyResources(this.cmb_delay12, "cmb_delay12");
            this.cmb_delay12.FormattingEnabled = true;
            this.cmb_delay12.Items.AddRange(new object[] {
            resources.GetString("cmb_delay12.Items")});
            this.cmb_delay12.Name = "cmb_delay12";
            this.cmb_delay12.Enter += new System.EventHandler(this.cmb_delay12_Enter);
            this.cmb_delay12.Leave += new System.EventHandler(this.cmb_delay12_Leave);
            // 
            // txt_dodf12
            // 
            resources.ApplyResources(this.txt_dodf12, "txt_dodf12");
            this.txt_dodf12.Name = "txt_dodf12";
            this.txt_dodf12.Enter += new System.EventHandler(this.txt_dodf12_Enter);
            this.txt_dodf12.Leave += new System.EventHandler(this.txt_dodf12_Leave);
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // cmb_wait12
            // 
            resources.ApplyResources(this.cmb_wait12, "cmb_wait12");
            this.cmb_wait12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait12.FormattingEnabled = true;
            this.cmb_wait12.Name = "cmb_wait12";
            // 
            // cmb_act12
            // 
            resources.ApplyResources(this.cmb_act12, "cmb_act12");
            this.cmb_act12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act12.FormattingEnabled = true;
            this.cmb_act12.Items.AddRange(new object[] {
            resources.GetString("cmb_act12.Items"),
            resources.GetString("cmb_act12.Items1")});
            this.cmb_act12.Name = "cmb_act12";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // lbl_ch12
            // 
            resources.ApplyResources(this.lbl_ch12, "lbl_ch12");
            this.lbl_ch12.Name = "lbl_ch12";
            // 
            // grp_do13
            // 
            resources.ApplyResources(this.grp_do13, "grp_do13");
            this.grp_do13.Controls.Add(this.label45);
            this.grp_do13.Controls.Add(this.label46);
            this.grp_do13.Controls.Add(this.label47);
            this.grp_do13.Controls.Add(this.label48);
            this.grp_do13.Controls.Add(this.cmb_domd13);
            this.grp_do13.Controls.Add(this.txt_dolvl13);
            this.grp_do13.Controls.Add(this.cmb_delay13);
            this.grp_do13.Controls.Add(this.txt_dodf13);
            this.grp_do13.Controls.Add(this.label49);
            this.grp_do13.Controls.Add(this.cmb_wait13);
            this.grp_do13.Controls.Add(this.cmb_act13);
            this.grp_do13.Controls.Add(this.label58);
            this.grp_do13.Name = "grp_do13";
            this.grp_do13.TabStop = false;
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // cmb_domd13
            // 
            resources.ApplyResources(this.cmb_domd13, "cmb_domd13");
            this.cmb_domd13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd13.FormattingEnabled = true;
            this.cmb_domd13.Name = "cmb_domd13";
            this.cmb_domd13.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd13_SelectionChangeCommitted);
            // 
            // txt_dolvl13
            // 
            resources.ApplyResources(this.txt_dolvl13, "txt_dolvl13");
            this.txt_dolvl13.Name = "txt_dolvl13";
            this.txt_dolvl13.Enter += new System.EventHandler(this.txt_dolvl13_Enter);
            this.txt_dolvl13.Leave += new System.EventHandler(this.txt_dolvl13_Leave);
            // 
            // cmb_delay13
            // 
            resources.ApplyResources(this.cmb_delay13, "cmb_delay13");
            this.cmb_delay13.FormattingEnabled = true;
            this.cmb_delay13.Items.AddRange(new object[] {
            resources.GetString("cmb_delay13.Items")});
            this.cmb_delay13.Name = "cmb_delay13";
            this.cmb_delay13.Enter += new System.EventHandler(this.cmb_delay13_Enter);
            this.cmb_delay13.Leave += new System.EventHandler(this.cmb_delay13_Leave);
            // 
            // txt_dodf13
            // 
            resources.ApplyResources(this.txt_dodf13, "txt_dodf13");
            this.txt_dodf13.Name = "txt_dodf13";
            this.txt_dodf13.Enter += new System.EventHandler(this.txt_dodf13_Enter);
            this.txt_dodf13.Leave += new System.EventHandler(this.txt_dodf13_Leave);
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // cmb_wait13
            // 
            resources.ApplyResources(this.cmb_wait13, "cmb_wait13");
            this.cmb_wait13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait13.FormattingEnabled = true;
            this.cmb_wait13.Name = "cmb_wait13";
            // 
            // cmb_act13
            // 
            resources.ApplyResources(this.cmb_act13, "cmb_act13");
            this.cmb_act13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act13.FormattingEnabled = true;
            this.cmb_act13.Items.AddRange(new object[] {
            resources.GetString("cmb_act13.Items"),
            resources.GetString("cmb_act13.Items1")});
            this.cmb_act13.Name = "cmb_act13";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // lbl_ch13
            // 
            resources.ApplyResources(this.lbl_ch13, "lbl_ch13");
            this.lbl_ch13.Name = "lbl_ch13";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // cmb_act8
            // 
            resources.ApplyResources(this.cmb_act8, "cmb_act8");
            this.cmb_act8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act8.FormattingEnabled = true;
            this.cmb_act8.Items.AddRange(new object[] {
            resources.GetString("cmb_act8.Items"),
            resources.GetString("cmb_act8.Items1")});
            this.cmb_act8.Name = "cmb_act8";
            // 
            // cmb_wait8
            // 
            resources.ApplyResources(this.cmb_wait8, "cmb_wait8");
            this.cmb_wait8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait8.FormattingEnabled = true;
            this.cmb_wait8.Name = "cmb_wait8";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // txt_dodf8
            // 
            resources.ApplyResources(this.txt_dodf8, "txt_dodf8");
            this.txt_dodf8.Name = "txt_dodf8";
            this.txt_dodf8.Enter += new System.EventHandler(this.txt_dodf8_Enter);
            this.txt_dodf8.Leave += new System.EventHandler(this.txt_dodf3_Leave);
            // 
            // cmb_delay8
            // 
            resources.ApplyResources(this.cmb_delay8, "cmb_delay8");
            this.cmb_delay8.FormattingEnabled = true;
            this.cmb_delay8.Items.AddRange(new object[] {
            resources.GetString("cmb_delay8.Items")});
            this.cmb_delay8.Name = "cmb_delay8";
            this.cmb_delay8.Enter += new System.EventHandler(this.cmb_delay8_Enter);
            this.cmb_delay8.Leave += new System.EventHandler(this.cmb_delay3_Leave);
            // 
            // txt_dolvl8
            // 
            resources.ApplyResources(this.txt_dolvl8, "txt_dolvl8");
            this.txt_dolvl8.Name = "txt_dolvl8";
            this.txt_dolvl8.Enter += new System.EventHandler(this.txt_dolvl8_Enter);
            this.txt_dolvl8.Leave += new System.EventHandler(this.txt_dolvl3_Leave);
            // 
            // cmb_domd8
            // 
            resources.ApplyResources(this.cmb_domd8, "cmb_domd8");
            this.cmb_domd8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd8.FormattingEnabled = true;
            this.cmb_domd8.Name = "cmb_domd8";
            this.cmb_domd8.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd8_SelectionChangeCommitted);
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // grp_do8
            // 
            resources.ApplyResources(this.grp_do8, "grp_do8");
            this.grp_do8.Controls.Add(this.label28);
            this.grp_do8.Controls.Add(this.label29);
            this.grp_do8.Controls.Add(this.label30);
            this.grp_do8.Controls.Add(this.label31);
            this.grp_do8.Controls.Add(this.cmb_domd8);
            this.grp_do8.Controls.Add(this.txt_dolvl8);
            this.grp_do8.Controls.Add(this.cmb_delay8);
            this.grp_do8.Controls.Add(this.txt_dodf8);
            this.grp_do8.Controls.Add(this.label33);
            this.grp_do8.Controls.Add(this.cmb_wait8);
            this.grp_do8.Controls.Add(this.cmb_act8);
            this.grp_do8.Controls.Add(this.label35);
            this.grp_do8.Name = "grp_do8";
            this.grp_do8.TabStop = false;
            // 
            // FP23_DO2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_ch13);
            this.Controls.Add(this.cmb_ch12);
            this.Controls.Add(this.grp_do13);
            this.Controls.Add(this.lbl_ch13);
            this.Controls.Add(this.grp_do12);
            this.Controls.Add(this.lbl_ch12);
            this.Controls.Add(this.cmb_ch11);
            this.Controls.Add(this.grp_do11);
            this.Controls.Add(this.lbl_ch11);
            this.Controls.Add(this.cmb_ch10);
            this.Controls.Add(this.cmb_ch9);
            this.Controls.Add(this.cmb_ch8);
            this.Controls.Add(this.cmb_ch7);
            this.Controls.Add(this.cmb_ch6);
            this.Controls.Add(this.grp_do10);
            this.Controls.Add(this.lbl_ch10);
            this.Controls.Add(this.grp_do9);
            this.Controls.Add(this.lbl_ch9);
            this.Controls.Add(this.lbl_ch8);
            this.Controls.Add(this.grp_do8);
            this.Controls.Add(this.lbl_ch7);
            this.Controls.Add(this.lbl_ch6);
            this.Controls.Add(this.grp_do7);
            this.Controls.Add(this.grp_do6);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP23_DO2";
            this.Load += new System.EventHandler(this.FP23_DO2_Load);
            this.grp_do10.ResumeLayout(false);
            this.grp_do10.PerformLayout();
            this.grp_do6.ResumeLayout(false);
            this.grp_do6.PerformLayout();
            this.grp_do7.ResumeLayout(false);
            this.grp_do7.PerformLayout();
            this.grp_do9.ResumeLayout(false);
            this.grp_do9.PerformLayout();
            this.grp_do11.ResumeLayout(false);
            this.grp_do11.PerformLayout();
            this.grp_do12.ResumeLayout(false);
            this.grp_do12.PerformLayout();
            this.grp_do13.ResumeLayout(false);
            this.grp_do13.PerformLayout();
            this.grp_do8.ResumeLayout(false);
            this.grp_do8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_domd6;
        private System.Windows.Forms.TextBox txt_dolvl6;
        private System.Windows.Forms.TextBox txt_dodf6;
        private System.Windows.Forms.ComboBox cmb_wait6;
        private System.Windows.Forms.ComboBox cmb_act6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmb_delay6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmb_ch6;
        private System.Windows.Forms.Label lbl_ch6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox grp_do6;
        private System.Windows.Forms.GroupBox grp_do7;
        private System.Windows.Forms.ComboBox cmb_ch7;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmb_domd7;
        private System.Windows.Forms.Label lbl_ch7;
        private System.Windows.Forms.TextBox txt_dolvl7;
        private System.Windows.Forms.ComboBox cmb_delay7;
        private System.Windows.Forms.TextBox txt_dodf7;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmb_wait7;
        private System.Windows.Forms.ComboBox cmb_act7;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmb_ch8;
        private System.Windows.Forms.Label lbl_ch8;
        private System.Windows.Forms.GroupBox grp_do9;
        private System.Windows.Forms.ComboBox cmb_ch9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox cmb_domd9;
        private System.Windows.Forms.Label lbl_ch9;
        private System.Windows.Forms.TextBox txt_dolvl9;
        private System.Windows.Forms.ComboBox cmb_delay9;
        private System.Windows.Forms.TextBox txt_dodf9;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cmb_wait9;
        private System.Windows.Forms.ComboBox cmb_act9;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.GroupBox grp_do10;
        private System.Windows.Forms.ComboBox cmb_ch10;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.ComboBox cmb_domd10;
        private System.Windows.Forms.Label lbl_ch10;
        private System.Windows.Forms.TextBox txt_dolvl10;
        private System.Windows.Forms.ComboBox cmb_delay10;
        private System.Windows.Forms.TextBox txt_dodf10;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.ComboBox cmb_wait10;
        private System.Windows.Forms.ComboBox cmb_act10;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.ComboBox cmb_ch11;
        private System.Windows.Forms.GroupBox grp_do11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmb_domd11;
        private System.Windows.Forms.TextBox txt_dolvl11;
        private System.Windows.Forms.ComboBox cmb_delay11;
        private System.Windows.Forms.TextBox txt_dodf11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmb_wait11;
        private System.Windows.Forms.ComboBox cmb_act11;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lbl_ch11;
        private System.Windows.Forms.ComboBox cmb_ch12;
        private System.Windows.Forms.GroupBox grp_do12;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cmb_domd12;
        private System.Windows.Forms.TextBox txt_dolvl12;
        private System.Windows.Forms.ComboBox cmb_delay12;
        private System.Windows.Forms.TextBox txt_dodf12;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox cmb_wait12;
        private System.Windows.Forms.ComboBox cmb_act12;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label lbl_ch12;
        private System.Windows.Forms.ComboBox cmb_ch13;
        private System.Windows.Forms.GroupBox grp_do13;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ComboBox cmb_domd13;
        private System.Windows.Forms.TextBox txt_dolvl13;
        private System.Windows.Forms.ComboBox cmb_delay13;
        private System.Windows.Forms.TextBox txt_dodf13;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox cmb_wait13;
        private System.Windows.Forms.ComboBox cmb_act13;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label lbl_ch13;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox cmb_act8;
        private System.Windows.Forms.ComboBox cmb_wait8;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txt_dodf8;
        private System.Windows.Forms.ComboBox cmb_delay8;
        private System.Windows.Forms.TextBox txt_dolvl8;
        private System.Windows.Forms.ComboBox cmb_domd8;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox grp_do8;
    }
}
