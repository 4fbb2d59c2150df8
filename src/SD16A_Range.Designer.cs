namespace priroza
{
    partial class SD16A_Range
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SD16A_Range));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.cmb_cj = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_range = new System.Windows.Forms.ComboBox();
            this.cmb_unit = new System.Windows.Forms.ComboBox();
            this.cmb_dp = new System.Windows.Forms.ComboBox();
            this.txt_scl = new System.Windows.Forms.TextBox();
            this.txt_sch = new System.Windows.Forms.TextBox();
            this.cmb_dpyn = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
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
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // cmb_cj
            // 
            resources.ApplyResources(this.cmb_cj, "cmb_cj");
            this.cmb_cj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_cj.FormattingEnabled = true;
            this.cmb_cj.Items.AddRange(new object[] {
            resources.GetString("cmb_cj.Items"),
            resources.GetString("cmb_cj.Items1")});
            this.cmb_cj.Name = "cmb_cj";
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmb_range
            // 
            resources.ApplyResources(this.cmb_range, "cmb_range");
            this.cmb_range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_range.FormattingEnabled = true;
            this.cmb_range.Name = "cmb_range";
            this.cmb_range.SelectionChangeCommitted += new System.EventHandler(this.cmb_range_SelectionChangeCommitted);
            // 
            // cmb_unit
            // 
            resources.ApplyResources(this.cmb_unit, "cmb_unit");
            this.cmb_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_unit.FormattingEnabled = true;
            this.cmb_unit.Items.AddRange(new object[] {
            resources.GetString("cmb_unit.Items"),
            resources.GetString("cmb_unit.Items1"),
            resources.GetString("cmb_unit.Items2"),
            resources.GetString("cmb_unit.Items3"),
            resources.GetString("cmb_unit.Items4")});
            this.cmb_unit.Name = "cmb_unit";
            this.cmb_unit.SelectionChangeCommitted += new System.EventHandler(this.cmb_unit_SelectionChangeCommitted);
            // 
            // cmb_dp
            // 
            resources.ApplyResources(this.cmb_dp, "cmb_dp");
            this.cmb_dp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_dp.FormattingEnabled = true;
            this.cmb_dp.Name = "cmb_dp";
            this.cmb_dp.SelectionChangeCommitted += new System.EventHandler(this.cmb_dp_SelectionChangeCommitted);
            // 
            // txt_scl
            // 
            resources.ApplyResources(this.txt_scl, "txt_scl");
            this.txt_scl.Name = "txt_scl";
            this.txt_scl.Enter += new System.EventHandler(this.txt_scl_Enter);
            this.txt_scl.Leave += new System.EventHandler(this.txt_scl_Leave);
            // 
            // txt_sch
            // 
            resources.ApplyResources(this.txt_sch, "txt_sch");
            this.txt_sch.Name = "txt_sch";
            this.txt_sch.Enter += new System.EventHandler(this.txt_sch_Enter);
            this.txt_sch.Leave += new System.EventHandler(this.txt_sch_Leave);
            // 
            // cmb_dpyn
            // 
            resources.ApplyResources(this.cmb_dpyn, "cmb_dpyn");
            this.cmb_dpyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_dpyn.FormattingEnabled = true;
            this.cmb_dpyn.Items.AddRange(new object[] {
            resources.GetString("cmb_dpyn.Items"),
            resources.GetString("cmb_dpyn.Items1")});
            this.cmb_dpyn.Name = "cmb_dpyn";
            this.cmb_dpyn.SelectionChangeCommitted += new System.EventHandler(this.cmb_dpyn_SelectionChangeCommitted);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // SD16A_Range
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btn_Cancel;
            this.Controls.Add(this.cmb_cj);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmb_dpyn);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_sch);
            this.Controls.Add(this.txt_scl);
            this.Controls.Add(this.cmb_dp);
            this.Controls.Add(this.cmb_unit);
            this.Controls.Add(this.cmb_range);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SD16A_Range";
            this.Load += new System.EventHandler(this.SD16A_Range_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_range;
        private System.Windows.Forms.ComboBox cmb_unit;
        private System.Windows.Forms.ComboBox cmb_dp;
        private System.Windows.Forms.TextBox txt_scl;
        private System.Windows.Forms.TextBox txt_sch;
        private System.Windows.Forms.ComboBox cmb_dpyn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmb_cj;
        private System.Windows.Forms.Label label7;
    }
}
