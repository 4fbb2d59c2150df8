namespace priroza
{
    partial class MR33_DI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MR33_DI));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.grp_di1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_ch1 = new System.Windows.Forms.Label();
            this.cmb_ch1 = new System.Windows.Forms.ComboBox();
            this.cmb_1 = new System.Windows.Forms.ComboBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.lbl_1 = new System.Windows.Forms.Label();
            this.grp_di1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // grp_di1
            // 
            resources.ApplyResources(this.grp_di1, "grp_di1");
            this.grp_di1.Controls.Add(this.label3);
            this.grp_di1.Controls.Add(this.lbl_ch1);
            this.grp_di1.Controls.Add(this.cmb_ch1);
            this.grp_di1.Controls.Add(this.cmb_1);
            this.grp_di1.Name = "grp_di1";
            this.grp_di1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lbl_ch1
            // 
            resources.ApplyResources(this.lbl_ch1, "lbl_ch1");
            this.lbl_ch1.Name = "lbl_ch1";
            // 
            // cmb_ch1
            // 
            resources.ApplyResources(this.cmb_ch1, "cmb_ch1");
            this.cmb_ch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch1.FormattingEnabled = true;
            this.cmb_ch1.Items.AddRange(new object[] {
            resources.GetString("cmb_ch1.Items"),
            resources.GetString("cmb_ch1.Items1"),
            resources.GetString("cmb_ch1.Items2"),
            resources.GetString("cmb_ch1.Items3"),
            resources.GetString("cmb_ch1.Items4"),
            resources.GetString("cmb_ch1.Items5"),
            resources.GetString("cmb_ch1.Items6")});
            this.cmb_ch1.Name = "cmb_ch1";
            this.cmb_ch1.SelectedIndexChanged += new System.EventHandler(this.cmb_ch1_SelectedIndexChanged);
            // 
            // cmb_1
            // 
            resources.ApplyResources(this.cmb_1, "cmb_1");
            this.cmb_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_1.FormattingEnabled = true;
            this.cmb_1.Name = "cmb_1";
            this.cmb_1.SelectionChangeCommitted += new System.EventHandler(this.cmb_1_SelectionChangeCommitted);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // lbl_1
            // 
            resources.ApplyResources(this.lbl_1, "lbl_1");
            this.lbl_1.Name = "lbl_1";
            // 
            // MR33_DI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grp_di1);
            this.Controls.Add(this.lbl_1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MR33_DI";
            this.Load += new System.EventHandler(this.SRS10A_DI_Load);
            this.grp_di1.ResumeLayout(false);
            this.grp_di1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.ComboBox cmb_1;
        private System.Windows.Forms.Label lbl_1;
        private System.Windows.Forms.GroupBox grp_di1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_ch1;
        private System.Windows.Forms.ComboBox cmb_ch1;
    }
}
