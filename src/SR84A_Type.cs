/*
 * Lets the user set the specification choices of an SR84A-type entry through eight drop-down
 * lists, keeping every choice packed as bit fields in the 32-bit word op, with a one-column grid
 * showing the text for each list's current choice. The constructor copies op from the record it is
 * given. On Load the grid is built, then type_cmb fills each list from op's fields and calls
 * ListSetItem once per list, so the grid and op agree before the user acts. Each user change goes
 * through the matching SelectionChangeCommitted handler to ListSetItem, which rewrites only that
 * list's bit field. op stays local until OK, which stores it and display-range fields derived from
 * range into the parent form's type table and calls IniTypeWrite.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    public class SR84A_Type : BaseSetForm
    {
        IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label lbl_series;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox combo8;
        private System.Windows.Forms.ComboBox combo7;
        private System.Windows.Forms.ComboBox combo6;
        private System.Windows.Forms.ComboBox combo5;
        private System.Windows.Forms.ComboBox combo4;
        private System.Windows.Forms.ComboBox combo3;
        private System.Windows.Forms.ComboBox combo2;
        private System.Windows.Forms.ComboBox combo1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Record handed to the constructor; its type name and flag word are read at construction,
        /// and OK writes op and the display fields back into it before putting it in the parent's
        /// table.
        /// </summary>
        private m_infomation w_infomation;
        /// <summary>
        /// Type name shown in lbl_series and passed to make_com_cmb.
        /// </summary>
        private string type;
        /// <summary>
        /// Working flag word. Fields used here: bits 30-31 input count, 27-28 control, 24-26 model,
        /// 22-23 PW, 21 chooses the EV list layout, 19-20 and 17-18 its two sub-fields, 12-13
        /// communication, 11 DI2 and 10 noteworthy. After construction, only ListSetItem changes
        /// it.
        /// </summary>
        private uint op;
        /// <summary>
        /// Stays 0 unless Read_data writes it through the ref argument in Reading; btn_ok_Click
        /// uses it only when bits 30-31 of op are clear.
        /// </summary>
        private short range;

        /// <summary>
        /// The designer container is disposed only on explicit disposal (disposing true); the base
        /// form then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the controls and wires btn_ok_Click, the eight SelectionChangeCommitted handlers
        /// and SR84A_Type_Load. Text, sizes and positions come from the form's resources. Both
        /// buttons carry a DialogResult, and btn_cancel is also the CancelButton, so Esc cancels.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR84A_Type));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.lbl_series = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.combo8 = new System.Windows.Forms.ComboBox();
            this.combo7 = new System.Windows.Forms.ComboBox();
            this.combo6 = new System.Windows.Forms.ComboBox();
            this.combo5 = new System.Windows.Forms.ComboBox();
            this.combo4 = new System.Windows.Forms.ComboBox();
            this.combo3 = new System.Windows.Forms.ComboBox();
            this.combo2 = new System.Windows.Forms.ComboBox();
            this.combo1 = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // lbl_series
            // 
            resources.ApplyResources(this.lbl_series, "lbl_series");
            this.lbl_series.Name = "lbl_series";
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
            // combo8
            // 
            this.combo8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo8, "combo8");
            this.combo8.FormattingEnabled = true;
            this.combo8.Name = "combo8";
            this.combo8.SelectionChangeCommitted += new System.EventHandler(this.combo8_SelectionChangeCommitted);
            // 
            // combo7
            // 
            this.combo7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo7, "combo7");
            this.combo7.FormattingEnabled = true;
            this.combo7.Name = "combo7";
            this.combo7.SelectionChangeCommitted += new System.EventHandler(this.combo7_SelectionChangeCommitted);
            // 
            // combo6
            // 
            this.combo6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo6, "combo6");
            this.combo6.FormattingEnabled = true;
            this.combo6.Name = "combo6";
            this.combo6.SelectionChangeCommitted += new System.EventHandler(this.combo6_SelectionChangeCommitted);
            // 
            // combo5
            // 
            this.combo5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo5, "combo5");
            this.combo5.FormattingEnabled = true;
            this.combo5.Name = "combo5";
            this.combo5.SelectionChangeCommitted += new System.EventHandler(this.combo5_SelectionChangeCommitted);
            // 
            // combo4
            // 
            this.combo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo4, "combo4");
            this.combo4.FormattingEnabled = true;
            this.combo4.Name = "combo4";
            this.combo4.SelectionChangeCommitted += new System.EventHandler(this.combo4_SelectionChangeCommitted);
            // 
            // combo3
            // 
            this.combo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo3, "combo3");
            this.combo3.FormattingEnabled = true;
            this.combo3.Name = "combo3";
            this.combo3.SelectionChangeCommitted += new System.EventHandler(this.combo3_SelectionChangeCommitted);
            // 
            // combo2
            // 
            this.combo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo2, "combo2");
            this.combo2.FormattingEnabled = true;
            this.combo2.Name = "combo2";
            this.combo2.SelectionChangeCommitted += new System.EventHandler(this.combo2_SelectionChangeCommitted);
            // 
            // combo1
            // 
            this.combo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo1, "combo1");
            this.combo1.FormattingEnabled = true;
            this.combo1.Name = "combo1";
            this.combo1.SelectionChangeCommitted += new System.EventHandler(this.combo1_SelectionChangeCommitted);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("SimSun", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 21;
            // 
            // SR84A_Type
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lbl_series);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.combo8);
            this.Controls.Add(this.combo7);
            this.Controls.Add(this.combo6);
            this.Controls.Add(this.combo5);
            this.Controls.Add(this.combo4);
            this.Controls.Add(this.combo3);
            this.Controls.Add(this.combo2);
            this.Controls.Add(this.combo1);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR84A_Type";
            this.Load += new System.EventHandler(this.SR84A_Type_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //SR84A型Form
        public SR84A_Type(Priroza fm,ref m_infomation infomation)
            : base(fm)
        {
            // op is copied before the controls exist because type_cmb reads it on Load to set
            // every list's starting selection.
            w_infomation = infomation;
            type = w_infomation.m_type_name;
            op = w_infomation.m_op_flg;

            InitializeComponent();

        }

//SR84A型ロード
        void SR84A_Type_Load(object sender, EventArgs e)
        {
        // DataGridViewの設定
            dataGridView1.AllowUserToAddRows = false;//空白行削除
            // The grid stays hidden while its column, rows and headers are built, and is shown
            // again at the end of Load.
            dataGridView1.Visible = false;//グリッドを非表示
            dataGridView1.RowHeadersWidth = 250;//ヘッダーの大きさを変更
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView1.TopLeftHeaderCell.Value = Properties.Resources.MSG_ITEM;//項目を表示
        // グリッドにカラム追加
            dataGridView1.Columns.Add("仕様",Properties.Resources.MSG_WAY);
            // A single read-only, unsortable column holds the text for each list's current choice;
            // the row headers name the item.
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[0].Width = 350;
            dataGridView1.Size = new System.Drawing.Size(553, 208);
        // 行を追加
            for (int i = 0; i < 8; i++)
            {
                dataGridView1.Rows.Add();//行追加
                dataGridView1.Rows[i].Cells[0].ReadOnly = true;//ReadOnly
            }
            // Row order must match ListSetItem, which writes the choice of list no into row no-1:
            // row 0 for input count through row 7 for noteworthy.
            dataGridView1.Rows[0].HeaderCell.Value = Properties.Resources.ITEM_IN;
            dataGridView1.Rows[1].HeaderCell.Value = Properties.Resources.ITEM_SR80_CONT1;
            dataGridView1.Rows[2].HeaderCell.Value = Properties.Resources.ITEM_SR80_CONT2;
            dataGridView1.Rows[3].HeaderCell.Value = Properties.Resources.ITEM_PW;
            dataGridView1.Rows[4].HeaderCell.Value = Properties.Resources.ITEM_SR80A_EVCTREM;
            dataGridView1.Rows[5].HeaderCell.Value = Properties.Resources.ITEM_COM;
            dataGridView1.Rows[6].HeaderCell.Value = Properties.Resources.ITEM_DI;
            dataGridView1.Rows[7].HeaderCell.Value = Properties.Resources.ITEM_NOTEWORTHY;
        // フォント変更
            dataGridView1.Font = new System.Drawing.Font("MS UI Gothic", 9, FontStyle.Regular);
            dataGridView1.Visible = true;//グリッドを表示

            // The lists are filled only after the eight rows exist, because type_cmb ends by
            // calling ListSetItem, which writes into those rows.
            type_cmb();
        }
        private const int SR84A_DI = 273;
        /// <summary>
        /// range is passed by reference, so whatever Read_data stores there is what btn_ok_Click
        /// later maps to a display unit.
        /// </summary>
        public override void Reading()
        {
            Read_data(SR84A_DI, ref range, 0, true, false, false, 1);
        }

        /// <summary>
        /// Fills all eight lists from op, and then syncs the grid and op with them.
        /// </summary>
        private void type_cmb()
        {
            ComExec(0,true);//master
            lbl_series.Text = type;

        //入力数
            combo1.Items.Clear();
            combo1.Enabled = false;
            combo1.Items.Clear();
            combo1.Items.Add("8");
            combo1.Items.Add("6");
            combo1.Items.Add("4");
            // Bits 30-31 index the three entries, so they must hold 0 to 2. For example, op
            // 0x40000000 gives 0x40000000 >> 30 = 1, which shows 6. The list is disabled, and
            // ListSetItem(1) never writes op, so this field is only displayed.
            combo1.SelectedIndex = (int)((op & 0xC0000000) >> 30);
        //コントロール
            combo2.Items.Clear();
            make_out_cmb(ref combo2);
        //モデル設定
            combo3.Items.Clear();
            make_out2_cmb(ref combo3);
        //PW
            combo4.Items.Clear();
            combo4.Items.Add("90");
            combo4.Items.Add("08");
            // 0x0C00000 covers bits 22-23. Only values 0 and 1 have entries, matching
            // ListSetItem(4), which clears both bits and sets bit 22 for the second entry.
            combo4.SelectedIndex = (int)((op & 0x0C00000) >> 22);
        //EV2,検出範囲解除
            combo5.Items.Clear();
            make_ev_cmb(ref combo5);
        //通信
            combo6.Items.Clear();
            make_com_cmb(ref combo6,type);
        //DI２
            combo7.Items.Clear();
            combo7.Enabled = false;
            combo7.Items.Add("0");
            combo7.Items.Add("1");
            // DI2 lives in bit 11 and its list is disabled, so it is shown but not editable; the
            // noteworthy bit 10 below stays editable.
            combo7.SelectedIndex = (int)((op & 0x00000800) >> 11);
        //特記
            combo8.Items.Clear();
            combo8.Items.Add("0");
            combo8.Items.Add("9");
            combo8.SelectedIndex = (int)((op & 0x00000400) >> 10);

            // Setting SelectedIndex or SelectedValue from code does not raise
            // SelectionChangeCommitted, so this loop (no = 1 to 8) is what writes the grid text on
            // first display.
            for (int i = 1; i < 9; i++)
            {
                ListSetItem(i);
            }
        }
//SHTコントロール
        public void make_out_cmb(ref ComboBox cmb)
        {
            // Pairs each table entry's di_md with its md_str for parent_form.make_cmb, then sets
            // SelectedValue to bits 27-28 of op. Every value from 0 to 3 has an entry.
            dimd_tbl[] tbl = new dimd_tbl[]
        {
            new dimd_tbl(0, 0, "Y"),
            new dimd_tbl(1, 0, "I"),
            new dimd_tbl(2, 0, "P"),
            new dimd_tbl(3, 0, "V")
        };

            struct_cmbbox[] item = new struct_cmbbox[tbl.Length];
            short n = 0;

            for (int j = 0; j < tbl.Length; j++)
            {
                item[n] = new struct_cmbbox(tbl[j].di_md, tbl[j].md_str);
                n++;
            }
            parent_form.make_cmb(ref cmb, item);
            cmb.SelectedValue = (short)(((op & 0x18000000) >> 27) & 0x3);
        }
//モデル設定
        public void make_out2_cmb(ref ComboBox cmb)
        {
            // Bits 24-26 decide the list. When the field is 0, only N is added and the list is
            // disabled; otherwise N is skipped and Y, I, P and V are offered. For example, field 2
            // offers Y, I, P, V and selects value 2, which is I.
            dimd_tbl[] tbl = new dimd_tbl[]
        {
            new dimd_tbl(0, 0, "N"),
            new dimd_tbl(1, 0, "Y"),
            new dimd_tbl(2, 0, "I"),
            new dimd_tbl(3, 0, "P"),
            new dimd_tbl(4, 0, "V")
        };

            struct_cmbbox[] item = new struct_cmbbox[tbl.Length];
            short n = 0;

            for (int j = 0; j < tbl.Length; j++)
            {
                if (j == 0)		//他機能コントロールがＮことき
                {
                    // C# shifts before it ands, so this reads (op >> 24) & 0x7.
                    if ((op >> 24 & 0x7) < 1){
                        //Nなし
                        cmb.Enabled = false;}
                    else
                        continue;
                }
                else
                {
                    if ((op >> 24 & 0x7) == 0){
                        continue;}
                }
                item[n] = new struct_cmbbox(tbl[j].di_md, tbl[j].md_str);
                n++;
            }
            parent_form.make_cmb(ref cmb, item);
            cmb.SelectedValue = (short)((op >> 24) & 0x7);
        }
//EV2,検出範囲解除
        public void make_ev_cmb(ref ComboBox cmb)
        {
            // Bit 21 picks which entries are offered, and ev_op, the value to select, is computed
            // while handling entry 0. With bit 21 clear, entries 04-06 are offered when bits 17-18
            // are nonzero (ev_op = field + 3); otherwise only 00 is offered and the list is
            // disabled. With bit 21 set, 12-13 are offered if bits 19-20 are nonzero and 14-16 if
            // bits 17-18 are nonzero; if both fields are 0, only 10 is offered and the list is
            // disabled.
            dimd_tbl[] tbl = new dimd_tbl[]
        {
            new dimd_tbl(0, 0, "00"),
            new dimd_tbl(1, 0, "10"),
            new dimd_tbl(2, 0, "12"),
            new dimd_tbl(3, 0, "13"),
            new dimd_tbl(4, 0, "04"),
            new dimd_tbl(5, 0, "05"),
            new dimd_tbl(6, 0, "06"),
            new dimd_tbl(7, 0, "14"),
            new dimd_tbl(8, 0, "15"),
            new dimd_tbl(9, 0, "16")
        };
            struct_cmbbox[] item = new struct_cmbbox[tbl.Length];
            short n = 0;
            // Stays 0 only when bit 21 and bits 17-18 are all clear.
            uint ev_op = 0;

            for (int j = 0; j < tbl.Length; j++)
            {
                if (j == 0)		//EVコントロールがＮことき
                {
                    // Example: bit 21 set, bits 19-20 = 2 and bits 17-18 = 0 gives ev_op 1 + 2 =
                    // 3. The loop then offers 12 and 13 and selects 13.
                    if ((op >> 21 & 0x1) == 1)	 //温調2出力P,I指示
                    {
                        ev_op = 1;
                        if ((op >> 19 & 0x3) == 0)
                        {
                            if ((op >> 17 & 0x3) == 0)
                            {
                            //Nなし
                                cmb.Enabled = false;
                                // Entry 0 is never added while bit 21 is set, even in this
                                // disabled case, so only entry 10 is offered here.
                                continue;
                            }
                            else ev_op += ((op >> 17 & 0x3) + 5);
                        }
                        else ev_op += (op >> 19 & 0x3);
                        continue;
                    }
                    else
                    {
                        // Example: bit 21 clear and bits 17-18 = 2 gives ev_op 2 + 3 = 5. Entry 00
                        // is skipped and 04, 05, 06 are added, so 05 is selected.
                        if ((op >> 17 & 0x3) == 0)
                        {
                        //Nなし
                            ev_op = 0;
                            cmb.Enabled = false;
                        }
                        else
                        {
                            ev_op += ((op >> 17 & 0x3) + 3);
                            continue;
                        }
                    }
                }
                else
                {
                    if ((op >> 21 & 0x1) == 1)	//温調2出力P,I指示
                    {
                        // Entry 10 appears only when bits 19-20 and 17-18 are both 0, which is the
                        // case where entry 0 was skipped and the list disabled.
                        if (j == 1)
                        {
                        //入力なしはModel指定なし
                            if ((op >> 19 & 0x3) != 0)
                                continue;
                            else
                            {
                                if ((op >> 17 & 0x3) != 0)
                                    continue;
                            }
                        }
                        else if ((j >= 2) && (j <= 3))
                        {
                            if ((op >> 19 & 0x3) == 0)
                                continue;
                        }
                        else if ((j >= 4) && (j <= 6))
                        {
                            continue;
                        }
                        else if ((j >= 7) && (j <= 9))
                        {
                            if ((op >> 17 & 0x3) == 0)
                                continue;
                        }
                    }
                    else		//通常時
                    {
                        // With bit 21 clear, only 00 (handled above) and 04-06 can appear.
                        if ((j >= 1) && (j <= 3))
                        {
                            continue;
                        }
                        else if ((j >= 4) && (j <= 6))
                        {
                            if ((op >> 17 & 0x3) == 0)
                                continue;
                        }
                        else if ((j >= 7) && (j <= 9))
                        {
                            continue;
                        }
                    }
                }
                item[n] = new struct_cmbbox(tbl[j].di_md, tbl[j].md_str);
                n++;
            }
            parent_form.make_cmb(ref cmb, item);
            cmb.SelectedValue = (short)ev_op;
        }
   //リニア出力
        public void make_ana_cmb(ref ComboBox cmb)
        {
            // Same pattern for bits 14-15. A 0 field leaves only entry 0 and disables the list;
            // otherwise 3, 4 and 6 (values 1 to 3) are offered, and SelectedValue takes the field.
            dimd_tbl[] tbl = new dimd_tbl[]
        {
            new dimd_tbl(0, 0, "0"),
            new dimd_tbl(1, 0, "3"),
            new dimd_tbl(2, 0, "4"),
            new dimd_tbl(3, 0, "6")
        };

            struct_cmbbox[] item = new struct_cmbbox[tbl.Length];
            short n = 0;

            for (int j = 0; j < tbl.Length; j++)
            {
                if (j == 0)		//リニア出力コントロールがＮことき
                {
                    if ((op >> 14 & 0x3) < 1)
                    {
                    //Nなし
                        cmb.Enabled = false;
                    }
                    else
                        continue;
                }
                else
                {
                    if ((op >> 14 & 0x3) == 0)
                        continue;
                }
                item[n] = new struct_cmbbox(tbl[j].di_md, tbl[j].md_str);
                n++;
            }
            parent_form.make_cmb(ref cmb, item);
            cmb.SelectedValue = (short)((op >> 14) & 0x3);
        }
//通信
        public void make_com_cmb(ref ComboBox cmb,string sr_type)
        {
            // Bits 12-13 drive this list the same way. A 0 field leaves only entry 0 and disables
            // the list; 1 or 2 offers 5 and 7 and selects the one matching the field, which
            // ListSetItem(6) writes back as 0x1000 or 0x2000.
            dimd_tbl[] tbl = new dimd_tbl[]
        {
            new dimd_tbl(0, 0, "0"),
            new dimd_tbl(1, 0, "5"),
            new dimd_tbl(2, 0, "7")
        };

            struct_cmbbox[] item = new struct_cmbbox[tbl.Length];
            short n = 0;

            for (int j = 0; j < tbl.Length; j++)
            {
                if (j == 0)		//通信コントロールがＮことき
                {
                    if ((op >> 12 & 0x3) < 1)
                    {
                    //Nなし
                        cmb.Enabled = false;
                    }
                    else
                        continue;
                }
                else
                {
                    if ((op >> 12 & 0x3) == 0)
                        continue;
                }
                item[n] = new struct_cmbbox(tbl[j].di_md, tbl[j].md_str);
                n++;
            }
            parent_form.make_cmb(ref cmb, item);
            cmb.SelectedValue = (short)((op >> 12) & 0x3);
        }
        /// <summary>
        /// no is the list number, 1 to 8. The method writes that list's choice text into grid row
        /// no-1 and rewrites the list's bit field: it masks the field to zero and adds the new
        /// pattern, which acts as an OR because the bits were just cleared. List 1, list 3 at value
        /// 0 and list 5 at values 0 and 1 leave op unchanged.
        /// </summary>
        private void ListSetItem(int no)
        {
            if (no == 1)
            {
                if (combo1.SelectedIndex == 0)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_8;
                }
                else if (combo1.SelectedIndex == 1)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_6;
                }
                else if (combo1.SelectedIndex == 2)
                {
                    dataGridView1.Rows[0].Cells[0].Value = Properties.Resources.MSG_IN_4;
                }
            }
            else if (no == 2)
            {
                // (short) unboxes SelectedValue, which succeeds only when the stored value is a
                // boxed short.
                if ((short)combo2.SelectedValue == 0)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_Y;
                    // 0xE7FFFFFF clears bits 27-28; values 1 to 3 then add 0x08000000 times the
                    // value. For example, 2 gives 0x10000000, which make_out_cmb reads back as 2.
                    op &= 0xE7FFFFFF;
                }
                else if ((short)combo2.SelectedValue == 1)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_I;
                    op = (op & 0xE7FFFFFF) + 0x08000000;
                }
                else if ((short)combo2.SelectedValue == 2)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_P;
                    op = (op & 0xE7FFFFFF) + 0x10000000;
                }
                else if ((short)combo2.SelectedValue == 3)
                {
                    dataGridView1.Rows[1].Cells[0].Value = Properties.Resources.MSG_V;
                    op = (op & 0xE7FFFFFF) + 0x18000000;
                }
            }
            else if (no == 3)
            {
                if ((short)combo3.SelectedValue == 0)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_N;
                }
                else if ((short)combo3.SelectedValue == 1)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_Y;
                    // 0xF8FFFFFF clears bits 24-26 and the value goes into them; for example, 4
                    // (V) adds 0x04000000. Value 0 (N) is offered only when that field is already
                    // 0, so it needs no write.
                    op = (op & 0xF8FFFFFF) + 0x01000000;
                }
                else if ((short)combo3.SelectedValue == 2)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_I;
                    op = (op & 0xF8FFFFFF) + 0x02000000;
                }
                else if ((short)combo3.SelectedValue == 3)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_P;
                    op = (op & 0xF8FFFFFF) + 0x03000000;
                }
                else if ((short)combo3.SelectedValue == 4)
                {
                    dataGridView1.Rows[2].Cells[0].Value = Properties.Resources.MSG_V;
                    op = (op & 0xF8FFFFFF) + 0x04000000;
                }
            }
            else if (no == 4)
            {
                if (combo4.SelectedIndex == 0)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_PW_90;
                    // 0xFF3FFFFF clears bits 22-23; index 1 then sets only bit 22, so bit 23 ends
                    // up 0 either way.
                    op &= 0xFF3FFFFF;
                }
                else if (combo4.SelectedIndex == 1)
                {
                    dataGridView1.Rows[3].Cells[0].Value = Properties.Resources.MSG_PW_8;
                    op = (op & 0xFF3FFFFF) + 0x00400000;
                }
            }
            else if (no == 5)
            {
                // Values 2-3 rewrite only bits 19-20 (mask 0xFFE7FFFF), and values 4-9 only bits
                // 17-18 (mask 0xFFF9FFFF). Bit 21 is never changed here, and values 0 and 1 write
                // nothing.
                if ((short)combo5.SelectedValue == 0)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_SR80A_N_00;
                }
                else if ((short)combo5.SelectedValue == 1)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_SR80A_EV_10;
                }
                else if ((short)combo5.SelectedValue == 2)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_SR80A_EV_12;
                    op = (op & 0xFFE7FFFF) + 0x00080000;
                }
                else if ((short)combo5.SelectedValue == 3)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_SR80A_EV_13;
                    op = (op & 0xFFE7FFFF) + 0x00100000;
                }
                else if ((short)combo5.SelectedValue == 4)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_REM_04;
                    op = (op & 0xFFF9FFFF) + 0x20000;
                }
                else if ((short)combo5.SelectedValue == 5)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_REM_05;
                    op = (op & 0xFFF9FFFF) + 0x40000;
                }
                else if ((short)combo5.SelectedValue == 6)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_REM_06;
                    op = (op & 0xFFF9FFFF) + 0x60000;
                }
                else if ((short)combo5.SelectedValue == 7)
                {
                    // Values 7-9 store the same patterns as 4-6 (1, 2, 3 in bits 17-18), and
                    // make_ev_cmb tells them apart by bit 21. With bit 21 set and bits 19-20
                    // clear, pattern 1 reads back as 1 + 1 + 5 = 7.
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_REMEV_14;
                    op = (op & 0xFFF9FFFF) + 0x20000;
                }
                else if ((short)combo5.SelectedValue == 8)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_REMEV_15;
                    op = (op & 0xFFF9FFFF) + 0x40000;
                }
                else if ((short)combo5.SelectedValue == 9)
                {
                    dataGridView1.Rows[4].Cells[0].Value = Properties.Resources.MSG_REMEV_16;
                    op = (op & 0xFFF9FFFF) + 0x60000;
                }
            }
            else if (no == 6)
            {
                // 0xFFFFCFFF clears bits 12-13; values 1 and 2 then put 1 or 2 there.
                if ((short)combo6.SelectedValue == 0)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_N0;
                    op &= 0xFFFFCFFF;
                }
                else if ((short)combo6.SelectedValue == 1)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_COM_5;
                    op = (op & 0xFFFFCFFF) + 0x1000;
                }
                else if ((short)combo6.SelectedValue == 2)
                {
                    dataGridView1.Rows[5].Cells[0].Value = Properties.Resources.MSG_COM_7;
                    op = (op & 0xFFFFCFFF) + 0x2000;
                }
            }
            else if (no == 7)
            {
                // Bit 11 (0x800) is cleared for index 0 and set for index 1.
                if (combo7.SelectedIndex == 0)
                {
                    dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_N0;
                    op &= 0xFFFFF7FF;
                }
                else if (combo7.SelectedIndex == 1)
                {
                    dataGridView1.Rows[6].Cells[0].Value = Properties.Resources.MSG_NOTEWORTHY_1;
                    op = (op & 0xFFFFF7FF) + 0x800;
                }
            }
            else if (no == 8)
            {
                // Bit 10 (0x400) is cleared for index 0 and set for index 1.
                if (combo8.SelectedIndex == 0)
                {
                    dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_N0;
                    op &= 0xFFFFFBFF;
                }
                else if (combo8.SelectedIndex == 1)
                {
                    dataGridView1.Rows[7].Cells[0].Value = Properties.Resources.MSG_NOTEWORTHY_9;
                    op = (op & 0xFFFFFBFF) + 0x400;
                }
            }
        }
        /// <summary>
        /// Each handler passes its list's number to ListSetItem. SelectionChangeCommitted fires
        /// only on user changes, so the selections that type_cmb makes from code never reach these
        /// handlers.
        /// </summary>
        private void combo1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(1);
        }

        private void combo2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(2);
        }

        private void combo3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(3);
        }

        private void combo4_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(4);
        }

        private void combo5_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(5);
        }

        private void combo6_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(6);
        }

        private void combo7_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(7);
        }

        private void combo8_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListSetItem(8);
        }
//OKボタン
        void btn_ok_Click(object sender, System.EventArgs e)
        {
            w_infomation.m_op_flg = op;

            // The test holds when bits 30-31 are nonzero, which is input count 6 or 4. Bit 29
            // alone gives 0x20000000, which falls through to the range test.
            if ((op & 0xe0000000) >= 0x40000000)
                w_infomation.m_disp_rang = true;
            else if (range <= 72)
            {
                w_infomation.m_disp_rang = true;
                // Units by range: 1-14 and 33-52 give 1, 15-28 and 53-72 give 2, and 29-32 gives
                // 3. A range of 0 or below keeps m_disp_unit as it was while still setting
                // m_disp_rang. For example, range 40 misses the first chain and matches the
                // second, giving unit 1.
                if (range >= 1 && range <= 14)
                  w_infomation.m_disp_unit = 1;
                else if (range >= 15 && range <= 28)
                    w_infomation.m_disp_unit =  2;
                else if (range >= 29 && range <= 32)
                    w_infomation.m_disp_unit =  3;
                if (range >= 33 && range <= 52)
                  w_infomation.m_disp_unit = 1; 
                 else if (range >= 53 && range <= 72)
                    w_infomation.m_disp_unit =  2;
            }
            else
                w_infomation.m_disp_rang = false;
            // The edited record replaces the parent's entry at m_sel_index before IniTypeWrite is
            // called. btn_ok's DialogResult.OK also ends a modal showing of the form.
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
            parent_form.IniTypeWrite();
        }

    }
}
