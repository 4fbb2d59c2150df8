namespace priroza
{
    partial class FP93_DIDO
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

        #region Windows フォーム デザイナ で生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP93_DIDO));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lbl_4 = new System.Windows.Forms.Label();
            this.lbl_3 = new System.Windows.Forms.Label();
            this.lbl_2 = new System.Windows.Forms.Label();
            this.lbl_1 = new System.Windows.Forms.Label();
            this.cmb_4 = new System.Windows.Forms.ComboBox();
            this.cmb_3 = new System.Windows.Forms.ComboBox();
            this.cmb_2 = new System.Windows.Forms.ComboBox();
            this.cmb_1 = new System.Windows.Forms.ComboBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // lbl_4
            // 
            resources.ApplyResources(this.lbl_4, "lbl_4");
            this.lbl_4.Name = "lbl_4";
            // 
            // lbl_3
            // 
            resources.ApplyResources(this.lbl_3, "lbl_3");
            this.lbl_3.Name = "lbl_3";
            // 
            // lbl_2
            // 
            resources.ApplyResources(this.lbl_2, "lbl_2");
            this.lbl_2.Name = "lbl_2";
            // 
            // lbl_1
            // 
            resources.ApplyResources(this.lbl_1, "lbl_1");
            this.lbl_1.Name = "lbl_1";
            // 
            // cmb_4
            // 
            resources.ApplyResources(this.cmb_4, "cmb_4");
            this.cmb_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_4.FormattingEnabled = true;
            this.cmb_4.Name = "cmb_4";
            // 
            // cmb_3
            // 
            resources.ApplyResources(this.cmb_3, "cmb_3");
            this.cmb_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_3.FormattingEnabled = true;
            this.cmb_3.Name = "cmb_3";
            // 
            // cmb_2
            // 
            resources.ApplyResources(this.cmb_2, "cmb_2");
            this.cmb_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_2.FormattingEnabled = true;
            this.cmb_2.Name = "cmb_2";
            this.cmb_2.SelectionChangeCommitted += new System.EventHandler(this.cmb_2_SelectionChangeCommitted);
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
            // FP93_DIDO
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.lbl_4);
            this.Controls.Add(this.lbl_3);
            this.Controls.Add(this.lbl_2);
            this.Controls.Add(this.lbl_1);
            this.Controls.Add(this.cmb_4);
            this.Controls.Add(this.cmb_3);
            this.Controls.Add(this.cmb_2);
            this.Controls.Add(this.cmb_1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP93_DIDO";
            this.Load += new System.EventHandler(this.FP93_DIDO_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.ComboBox cmb_1;
        private System.Windows.Forms.ComboBox cmb_2;
        private System.Windows.Forms.ComboBox cmb_3;
        private System.Windows.Forms.ComboBox cmb_4;
        private System.Windows.Forms.Label lbl_1;
        private System.Windows.Forms.Label lbl_2;
        private System.Windows.Forms.Label lbl_3;
        private System.Windows.Forms.Label lbl_4;
        private short[] md_data = new short[4];         // 読み書きの格納場所

        dido_info info;			// DI/DO情報

        bool exe_flg = false;	// プログラム動作中フラグ
    }

}
