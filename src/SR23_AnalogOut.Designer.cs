namespace priroza
{
    partial class SR23_AnalogOut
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR23_AnalogOut));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.txt_aoh1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_aol1 = new System.Windows.Forms.TextBox();
            this.cmb_aom1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpB_ana1 = new System.Windows.Forms.GroupBox();
            this.grpB_ana2 = new System.Windows.Forms.GroupBox();
            this.cmb_aom2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_aol2 = new System.Windows.Forms.TextBox();
            this.txt_aoh2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grpB_ana1.SuspendLayout();
            this.grpB_ana2.SuspendLayout();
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
            // txt_aoh1
            // 
            resources.ApplyResources(this.txt_aoh1, "txt_aoh1");
            this.txt_aoh1.Name = "txt_aoh1";
            this.txt_aoh1.Enter += new System.EventHandler(this.txt_aoh1_Enter);
            this.txt_aoh1.Leave += new System.EventHandler(this.txt_aoh1_Leave);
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
            // txt_aol1
            // 
            resources.ApplyResources(this.txt_aol1, "txt_aol1");
            this.txt_aol1.Name = "txt_aol1";
            this.txt_aol1.Enter += new System.EventHandler(this.txt_aol1_Enter);
            this.txt_aol1.Leave += new System.EventHandler(this.txt_aol1_Leave);
            // 
            // cmb_aom1
            // 
            resources.ApplyResources(this.cmb_aom1, "cmb_aom1");
            this.cmb_aom1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_aom1.FormattingEnabled = true;
            this.cmb_aom1.Name = "cmb_aom1";
            this.cmb_aom1.SelectionChangeCommitted += new System.EventHandler(this.cmb_aom1_SelectionChangeCommitted);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // grpB_ana1
            // 
            resources.ApplyResources(this.grpB_ana1, "grpB_ana1");
            this.grpB_ana1.Controls.Add(this.cmb_aom1);
            this.grpB_ana1.Controls.Add(this.label1);
            this.grpB_ana1.Controls.Add(this.txt_aol1);
            this.grpB_ana1.Controls.Add(this.txt_aoh1);
            this.grpB_ana1.Controls.Add(this.label2);
            this.grpB_ana1.Controls.Add(this.label3);
            this.grpB_ana1.Name = "grpB_ana1";
            this.grpB_ana1.TabStop = false;
            // 
            // grpB_ana2
            // 
            resources.ApplyResources(this.grpB_ana2, "grpB_ana2");
            this.grpB_ana2.Controls.Add(this.cmb_aom2);
            this.grpB_ana2.Controls.Add(this.label4);
            this.grpB_ana2.Controls.Add(this.txt_aol2);
            this.grpB_ana2.Controls.Add(this.txt_aoh2);
            this.grpB_ana2.Controls.Add(this.label5);
            this.grpB_ana2.Controls.Add(this.label6);
            this.grpB_ana2.Name = "grpB_ana2";
            this.grpB_ana2.TabStop = false;
            // 
            // cmb_aom2
            // 
            resources.ApplyResources(this.cmb_aom2, "cmb_aom2");
            this.cmb_aom2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_aom2.FormattingEnabled = true;
            this.cmb_aom2.Name = "cmb_aom2";
            this.cmb_aom2.SelectionChangeCommitted += new System.EventHandler(this.cmb_aom2_SelectionChangeCommitted);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txt_aol2
            // 
            resources.ApplyResources(this.txt_aol2, "txt_aol2");
            this.txt_aol2.Name = "txt_aol2";
            this.txt_aol2.Enter += new System.EventHandler(this.txt_aol2_Enter);
            this.txt_aol2.Leave += new System.EventHandler(this.txt_aol2_Leave);
            // 
            // txt_aoh2
            // 
            resources.ApplyResources(this.txt_aoh2, "txt_aoh2");
            this.txt_aoh2.Name = "txt_aoh2";
            this.txt_aoh2.Enter += new System.EventHandler(this.txt_aoh2_Enter);
            this.txt_aoh2.Leave += new System.EventHandler(this.txt_aoh2_Leave);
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
            // SR23_AnalogOut
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grpB_ana2);
            this.Controls.Add(this.grpB_ana1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR23_AnalogOut";
            this.Load += new System.EventHandler(this.SR23_AnalogOut_Load);
            this.grpB_ana1.ResumeLayout(false);
            this.grpB_ana1.PerformLayout();
            this.grpB_ana2.ResumeLayout(false);
            this.grpB_ana2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.TextBox txt_aoh1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_aol1;
        private System.Windows.Forms.ComboBox cmb_aom1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpB_ana1;
        private System.Windows.Forms.GroupBox grpB_ana2;
        private System.Windows.Forms.ComboBox cmb_aom2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_aol2;
        private System.Windows.Forms.TextBox txt_aoh2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
    }
}
