namespace priroza
{
    partial class MR33_REM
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MR33_REM));
            this.btn_ok = new System.Windows.Forms.Button();
            this.txt_remb = new System.Windows.Forms.TextBox();
            this.cmb_pid = new System.Windows.Forms.ComboBox();
            this.grp_rem = new System.Windows.Forms.GroupBox();
            this.cmb_remf = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_remch = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_reml = new System.Windows.Forms.TextBox();
            this.txt_remh = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.grp_rem.SuspendLayout();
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
            // txt_remb
            // 
            resources.ApplyResources(this.txt_remb, "txt_remb");
            this.txt_remb.Name = "txt_remb";
            this.txt_remb.Enter += new System.EventHandler(this.txt_remb_Enter);
            this.txt_remb.Leave += new System.EventHandler(this.txt_remb_Leave);
            // 
            // cmb_pid
            // 
            resources.ApplyResources(this.cmb_pid, "cmb_pid");
            this.cmb_pid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_pid.FormattingEnabled = true;
            this.cmb_pid.Name = "cmb_pid";
            // 
            // grp_rem
            // 
            resources.ApplyResources(this.grp_rem, "grp_rem");
            this.grp_rem.Controls.Add(this.cmb_remf);
            this.grp_rem.Controls.Add(this.label9);
            this.grp_rem.Controls.Add(this.cmb_remch);
            this.grp_rem.Controls.Add(this.txt_remb);
            this.grp_rem.Controls.Add(this.cmb_pid);
            this.grp_rem.Controls.Add(this.label13);
            this.grp_rem.Controls.Add(this.label12);
            this.grp_rem.Controls.Add(this.label10);
            this.grp_rem.Controls.Add(this.label14);
            this.grp_rem.Controls.Add(this.label11);
            this.grp_rem.Controls.Add(this.txt_reml);
            this.grp_rem.Controls.Add(this.txt_remh);
            this.grp_rem.Name = "grp_rem";
            this.grp_rem.TabStop = false;
            // 
            // cmb_remf
            // 
            resources.ApplyResources(this.cmb_remf, "cmb_remf");
            this.cmb_remf.FormattingEnabled = true;
            this.cmb_remf.Items.AddRange(new object[] {
            resources.GetString("cmb_remf.Items")});
            this.cmb_remf.Name = "cmb_remf";
            this.cmb_remf.Enter += new System.EventHandler(this.cmb_remf_Enter);
            this.cmb_remf.Leave += new System.EventHandler(this.cmb_remf_Leave);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmb_remch
            // 
            resources.ApplyResources(this.cmb_remch, "cmb_remch");
            this.cmb_remch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_remch.FormattingEnabled = true;
            this.cmb_remch.Name = "cmb_remch";
            this.cmb_remch.SelectionChangeCommitted += new System.EventHandler(this.cmb_remch_SelectionChangeCommitted);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txt_reml
            // 
            resources.ApplyResources(this.txt_reml, "txt_reml");
            this.txt_reml.Name = "txt_reml";
            this.txt_reml.Enter += new System.EventHandler(this.txt_reml_Enter);
            this.txt_reml.Leave += new System.EventHandler(this.txt_reml_Leave);
            // 
            // txt_remh
            // 
            resources.ApplyResources(this.txt_remh, "txt_remh");
            this.txt_remh.Name = "txt_remh";
            this.txt_remh.Enter += new System.EventHandler(this.txt_remh_Enter);
            this.txt_remh.Leave += new System.EventHandler(this.txt_remh_Leave);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // MR33_REM
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.grp_rem);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MR33_REM";
            this.Load += new System.EventHandler(this.SRM10_REM_Load);
            this.grp_rem.ResumeLayout(false);
            this.grp_rem.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.TextBox txt_remb;
        private System.Windows.Forms.ComboBox cmb_pid;
        private System.Windows.Forms.GroupBox grp_rem;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_reml;
        private System.Windows.Forms.TextBox txt_remh;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmb_remch;
        private System.Windows.Forms.ComboBox cmb_remf;
    }
}
