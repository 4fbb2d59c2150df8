namespace priroza
{
    partial class MR33_Latch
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MRH57_Latch));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_lch1 = new System.Windows.Forms.ComboBox();
            this.cmb_lch2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_lch3 = new System.Windows.Forms.ComboBox();
            this.cmb_lch4 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_lch5 = new System.Windows.Forms.ComboBox();
            this.cmb_lch6 = new System.Windows.Forms.ComboBox();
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            this.cmb_lch1.SelectedIndexChanged += new System.EventHandler(this.cmb_lch1_SelectedIndexChanged);
            // 
            // cmb_lch2
            // 
            resources.ApplyResources(this.cmb_lch2, "cmb_lch2");
            this.cmb_lch2.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmb_lch2.AutoCompleteCustomSource"),
            resources.GetString("cmb_lch2.AutoCompleteCustomSource1")});
            this.cmb_lch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch2.FormattingEnabled = true;
            this.cmb_lch2.Items.AddRange(new object[] {
            resources.GetString("cmb_lch2.Items"),
            resources.GetString("cmb_lch2.Items1")});
            this.cmb_lch2.Name = "cmb_lch2";
            this.cmb_lch2.SelectedIndexChanged += new System.EventHandler(this.cmb_lch2_SelectedIndexChanged);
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
            // cmb_lch3
            // 
            resources.ApplyResources(this.cmb_lch3, "cmb_lch3");
            this.cmb_lch3.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmb_lch3.AutoCompleteCustomSource"),
            resources.GetString("cmb_lch3.AutoCompleteCustomSource1")});
            this.cmb_lch3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch3.FormattingEnabled = true;
            this.cmb_lch3.Items.AddRange(new object[] {
            resources.GetString("cmb_lch3.Items"),
            resources.GetString("cmb_lch3.Items1")});
            this.cmb_lch3.Name = "cmb_lch3";
            this.cmb_lch3.SelectedIndexChanged += new System.EventHandler(this.cmb_lch3_SelectedIndexChanged);
            // 
            // cmb_lch4
            // 
            resources.ApplyResources(this.cmb_lch4, "cmb_lch4");
            this.cmb_lch4.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmb_lch4.AutoCompleteCustomSource"),
            resources.GetString("cmb_lch4.AutoCompleteCustomSource1")});
            this.cmb_lch4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch4.FormattingEnabled = true;
            this.cmb_lch4.Items.AddRange(new object[] {
            resources.GetString("cmb_lch4.Items"),
            resources.GetString("cmb_lch4.Items1")});
            this.cmb_lch4.Name = "cmb_lch4";
            this.cmb_lch4.SelectedIndexChanged += new System.EventHandler(this.cmb_lch4_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmb_lch5
            // 
            resources.ApplyResources(this.cmb_lch5, "cmb_lch5");
            this.cmb_lch5.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmb_lch5.AutoCompleteCustomSource"),
            resources.GetString("cmb_lch5.AutoCompleteCustomSource1")});
            this.cmb_lch5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch5.FormattingEnabled = true;
            this.cmb_lch5.Items.AddRange(new object[] {
            resources.GetString("cmb_lch5.Items"),
            resources.GetString("cmb_lch5.Items1")});
            this.cmb_lch5.Name = "cmb_lch5";
            // 
            // cmb_lch6
            // 
            resources.ApplyResources(this.cmb_lch6, "cmb_lch6");
            this.cmb_lch6.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmb_lch6.AutoCompleteCustomSource"),
            resources.GetString("cmb_lch6.AutoCompleteCustomSource1")});
            this.cmb_lch6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch6.FormattingEnabled = true;
            this.cmb_lch6.Items.AddRange(new object[] {
            resources.GetString("cmb_lch6.Items"),
            resources.GetString("cmb_lch6.Items1")});
            this.cmb_lch6.Name = "cmb_lch6";
            // 
            // MR33_Latch
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_lch6);
            this.Controls.Add(this.cmb_lch5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb_lch4);
            this.Controls.Add(this.cmb_lch3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_lch2);
            this.Controls.Add(this.cmb_lch1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRH57_Latch";
            this.Load += new System.EventHandler(this.SD16A_AL_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_lch1;
        private System.Windows.Forms.ComboBox cmb_lch2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_lch3;
        private System.Windows.Forms.ComboBox cmb_lch4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmb_lch5;
        private System.Windows.Forms.ComboBox cmb_lch6;
    }
}
