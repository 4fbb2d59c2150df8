using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP33_REM:FP33_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_REM));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.cmb_pid = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_remb = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_remf = new System.Windows.Forms.TextBox();
            this.txt_remh = new System.Windows.Forms.TextBox();
            this.txt_reml = new System.Windows.Forms.TextBox();
            this.txt_remrto = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cmb_remsq = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_remlc = new System.Windows.Forms.TextBox();
            this.grp_rem = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_trac = new System.Windows.Forms.ComboBox();
            this.grp_rem.SuspendLayout();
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
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmb_pid
            // 
            resources.ApplyResources(this.cmb_pid, "cmb_pid");
            this.cmb_pid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_pid.FormattingEnabled = true;
            this.cmb_pid.Name = "cmb_pid";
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
            // txt_remb
            // 
            resources.ApplyResources(this.txt_remb, "txt_remb");
            this.txt_remb.Name = "txt_remb";
            this.txt_remb.Enter += new System.EventHandler(this.txt_remb_Enter);
            this.txt_remb.Leave += new System.EventHandler(this.txt_remb_Leave);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txt_remf
            // 
            resources.ApplyResources(this.txt_remf, "txt_remf");
            this.txt_remf.Name = "txt_remf";
            this.txt_remf.Enter += new System.EventHandler(this.txt_remf_Enter);
            this.txt_remf.Leave += new System.EventHandler(this.txt_remf_Leave);
            // 
            // txt_remh
            // 
            resources.ApplyResources(this.txt_remh, "txt_remh");
            this.txt_remh.Name = "txt_remh";
            this.txt_remh.Enter += new System.EventHandler(this.txt_remh_Enter);
            this.txt_remh.Leave += new System.EventHandler(this.txt_remh_Leave);
            // 
            // txt_reml
            // 
            resources.ApplyResources(this.txt_reml, "txt_reml");
            this.txt_reml.Name = "txt_reml";
            this.txt_reml.Enter += new System.EventHandler(this.txt_reml_Enter);
            this.txt_reml.Leave += new System.EventHandler(this.txt_reml_Leave);
            // 
            // txt_remrto
            // 
            resources.ApplyResources(this.txt_remrto, "txt_remrto");
            this.txt_remrto.Name = "txt_remrto";
            this.txt_remrto.Enter += new System.EventHandler(this.txt_remrto_Enter);
            this.txt_remrto.Leave += new System.EventHandler(this.txt_remrto_Leave);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // cmb_remsq
            // 
            resources.ApplyResources(this.cmb_remsq, "cmb_remsq");
            this.cmb_remsq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_remsq.FormattingEnabled = true;
            this.cmb_remsq.Items.AddRange(new object[] {
            resources.GetString("cmb_remsq.Items"),
            resources.GetString("cmb_remsq.Items1")});
            this.cmb_remsq.Name = "cmb_remsq";
            this.cmb_remsq.SelectedIndexChanged += new System.EventHandler(this.cmb_remsq_SelectedIndexChanged);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // txt_remlc
            // 
            resources.ApplyResources(this.txt_remlc, "txt_remlc");
            this.txt_remlc.Name = "txt_remlc";
            this.txt_remlc.Enter += new System.EventHandler(this.txt_remlc_Enter);
            this.txt_remlc.Leave += new System.EventHandler(this.txt_remlc_Leave);
            // 
            // grp_rem
            // 
            resources.ApplyResources(this.grp_rem, "grp_rem");
            this.grp_rem.Controls.Add(this.label8);
            this.grp_rem.Controls.Add(this.label24);
            this.grp_rem.Controls.Add(this.cmb_trac);
            this.grp_rem.Controls.Add(this.txt_remlc);
            this.grp_rem.Controls.Add(this.txt_remf);
            this.grp_rem.Controls.Add(this.label23);
            this.grp_rem.Controls.Add(this.txt_remb);
            this.grp_rem.Controls.Add(this.cmb_remsq);
            this.grp_rem.Controls.Add(this.cmb_pid);
            this.grp_rem.Controls.Add(this.label13);
            this.grp_rem.Controls.Add(this.label12);
            this.grp_rem.Controls.Add(this.label19);
            this.grp_rem.Controls.Add(this.label10);
            this.grp_rem.Controls.Add(this.label14);
            this.grp_rem.Controls.Add(this.label11);
            this.grp_rem.Controls.Add(this.txt_reml);
            this.grp_rem.Controls.Add(this.txt_remh);
            this.grp_rem.Controls.Add(this.txt_remrto);
            this.grp_rem.Name = "grp_rem";
            this.grp_rem.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmb_trac
            // 
            resources.ApplyResources(this.cmb_trac, "cmb_trac");
            this.cmb_trac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_trac.FormattingEnabled = true;
            this.cmb_trac.Items.AddRange(new object[] {
            resources.GetString("cmb_trac.Items"),
            resources.GetString("cmb_trac.Items1")});
            this.cmb_trac.Name = "cmb_trac";
            // 
            // FP33_REM
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grp_rem);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP33_REM";
            this.Load += new System.EventHandler(this.FP33_REM_Load);
            this.grp_rem.ResumeLayout(false);
            this.grp_rem.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmb_pid;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_remb;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_remf;
        private System.Windows.Forms.TextBox txt_remh;
        private System.Windows.Forms.TextBox txt_reml;
        private System.Windows.Forms.TextBox txt_remrto;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmb_remsq;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txt_remlc;
        private System.Windows.Forms.GroupBox grp_rem;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmb_trac;
    }
}
