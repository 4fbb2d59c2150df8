namespace priroza
{
    partial class MR33_PROG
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MR33_PROG));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.cmb_prgfix = new System.Windows.Forms.ComboBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_setdisp = new System.Windows.Forms.Button();
            this.btn_p2 = new System.Windows.Forms.Button();
            this.btn_p1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txt_sv3 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_sv2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_sv1 = new System.Windows.Forms.TextBox();
            this.cmb_svno = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_ptncnt = new System.Windows.Forms.ComboBox();
            this.cmb_prog = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cmb_strptn = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // cmb_prgfix
            // 
            this.cmb_prgfix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_prgfix.FormattingEnabled = true;
            this.cmb_prgfix.Items.AddRange(new object[] {
            resources.GetString("cmb_prgfix.Items"),
            resources.GetString("cmb_prgfix.Items1")});
            resources.ApplyResources(this.cmb_prgfix, "cmb_prgfix");
            this.cmb_prgfix.Name = "cmb_prgfix";
            this.cmb_prgfix.SelectionChangeCommitted += new System.EventHandler(this.cmb_prgfix_SelectionChangeCommitted);
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_setdisp
            // 
            resources.ApplyResources(this.btn_setdisp, "btn_setdisp");
            this.btn_setdisp.Name = "btn_setdisp";
            this.btn_setdisp.UseVisualStyleBackColor = true;
            this.btn_setdisp.Click += new System.EventHandler(this.btn_setdisp_Click);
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
            this.groupBox2.Controls.Add(this.txt_sv3);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txt_sv2);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txt_sv1);
            this.groupBox2.Controls.Add(this.cmb_svno);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txt_sv3
            // 
            resources.ApplyResources(this.txt_sv3, "txt_sv3");
            this.txt_sv3.Name = "txt_sv3";
            this.txt_sv3.Enter += new System.EventHandler(this.txt_sv3_Enter);
            this.txt_sv3.Leave += new System.EventHandler(this.txt_sv3_Leave);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txt_sv2
            // 
            resources.ApplyResources(this.txt_sv2, "txt_sv2");
            this.txt_sv2.Name = "txt_sv2";
            this.txt_sv2.Enter += new System.EventHandler(this.txt_sv2_Enter);
            this.txt_sv2.Leave += new System.EventHandler(this.txt_sv2_Leave);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txt_sv1
            // 
            resources.ApplyResources(this.txt_sv1, "txt_sv1");
            this.txt_sv1.Name = "txt_sv1";
            this.txt_sv1.Enter += new System.EventHandler(this.txt_sv1_Enter);
            this.txt_sv1.Leave += new System.EventHandler(this.txt_sv1_Leave);
            // 
            // cmb_svno
            // 
            this.cmb_svno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_svno.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_svno, "cmb_svno");
            this.cmb_svno.Name = "cmb_svno";
            this.cmb_svno.SelectedIndexChanged += new System.EventHandler(this.cmb_pidno_SelectedIndexChanged);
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
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // cmb_strptn
            // 
            this.cmb_strptn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_strptn.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_strptn, "cmb_strptn");
            this.cmb_strptn.Name = "cmb_strptn";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // MR33_PROG
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmb_strptn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_prgfix);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.btn_setdisp);
            this.Controls.Add(this.btn_p2);
            this.Controls.Add(this.btn_p1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmb_ptncnt);
            this.Controls.Add(this.cmb_prog);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MR33_PROG";
            this.Load += new System.EventHandler(this.MR33_PROG_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_prog;
        private System.Windows.Forms.ComboBox cmb_ptncnt;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmb_svno;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_p1;
        private System.Windows.Forms.Button btn_p2;
        private System.Windows.Forms.Button btn_setdisp;
        private System.Windows.Forms.TextBox txt_sv1;
        private System.Windows.Forms.TextBox txt_sv3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_sv2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmb_prgfix;
        private System.Windows.Forms.ComboBox cmb_strptn;
        private System.Windows.Forms.Label label3;
    }
}
