/*
 * A settings dialog that reads a group of device words into fields, shows them in combo boxes, and
 * writes the edited values back to the same addresses. Reading and Writing override base-form
 * hooks and fill or send the fields. The load handler calls ComExec(0, true) and then copies the
 * fields into the controls. The OK handler copies the controls back into the fields before calling
 * ComExec(1, true). Two flags read from status words lock controls and suppress writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Each short field is either a combo index used as is, or a raw value converted through the
    /// parent form's text_change and vol_change with argument 99.
    /// </summary>
    public class MR33_Misc : BaseSetForm
    {
        private short stby;
        private short ds_m;
        private short rmp_u;
        private short rmp_d;
        private short rmp_uni;
        private short rmp_r;
        private short cas;
        /// <summary>
        /// Set when bit 0 of the word at 0x104 is set; when true, the load handler disables every
        /// editor and Writing sends nothing.
        /// </summary>
        private bool exe_flg=false;
        private bool rmp_flg=false;
        /// <summary>
        /// Set only when bits 15 and 0 of the word at 0x120 are both set, so 0x8001 or 0xFFFF
        /// qualify but 0x8000 does not.
        /// </summary>
        private bool prun_flg = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmb_ds;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.ComboBox cmb_st;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_rpr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_rpuni;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmb_rpd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmb_rpu;
        private System.Windows.Forms.Label label12;

        public MR33_Misc()
        {
            InitializeComponent();
        }

        public MR33_Misc(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }
        public override void Reading()
        {
            uint err;
            // Reads stop at the first nonzero error, and every field after that point keeps its
            // earlier value.
            err = Read_data(0x4DF, ref ds_m, 0, true, false,false,1);
            if (err != 0)
            {
                return;
            }

            err = Read_data(0x4E6, ref stby, 0, true, false,false,1);
            if (err != 0)
            {
                return;
            }
            // rd has four slots so the read at 0x30C can fill rd[0] to rd[3], which map in order
            // to the four rmp_ fields.
            short[] rd = new short[4];
            err = Read_data(0x30C, ref rd[0], 3, true, false,false,1);
            if (err != 0)
            {
                return;
            }
            rmp_u = rd[0];
            rmp_d = rd[1];
            rmp_uni = rd[2];
            rmp_r = rd[3];

            // rd[0] is cleared before each single-word reuse so the bit test sees only what this
            // read stored.
            rd[0] = 0;
            err = Read_data(0x104, ref rd[0], 0, true, false,false,1);
            if (err != 0)
            {
                return;
            }
            if ((rd[0]&0x01) != 0)
            {
                exe_flg = true;
            }
            rd[0] = 0;
            err = Read_data(0x120, ref rd[0], 0, true, false,false,1);
            if (err != 0)
            {
                return;
            }
            if ((rd[0]&0x8001) == 0x8001)
            {
                prun_flg = true;
            }

            // cas is read only when the selected machine entry's m_sub is 2, and an error from
            // this read is not checked.
            if (parent_form.m_machine_type[parent_form.m_sel_index].m_sub == 2)
            {
                Read_data(0x327, ref cas, 0, true, false,false,1);
            }
        }
        public override void Writing()
        {
            uint err;
            // Writes go one word at a time to the addresses Reading used, with 0x30C to 0x30F
            // written separately, and each write stops the sequence on a nonzero error.
            if (exe_flg==false)
            {
            err = Write_data(0x4DF, ds_m, true, false,false,1);
            if (err != 0)
            {
                return ;
            }

            err = Write_data(0x4E6, stby, true, false,false,1);
            if (err != 0)
            {
                return ;
            }
            // rmp_u and rmp_d are written only under the same flag that leaves their boxes enabled
            // on load.
            if (rmp_flg==false)
            {
                err = Write_data(0x30C, rmp_u, true, false,false,1);
                if (err != 0)
                {
                    return ;
                }

                err = Write_data(0x30D, rmp_d, true, false,false,1);
                if (err != 0)
                {
                    return ;
                }
            }
            err = Write_data(0x30E, rmp_uni, true, false,false,1);
            if (err != 0)
            {
                return ;
            }
            err = Write_data(0x30F, rmp_r, true, false,false,1);
            if (err != 0)
            {
                return ;
            }
            // The 500 ms pause runs only after every write in the sequence has succeeded, because
            // an early return skips it.
            System.Threading.Thread.Sleep(500);
        }
            return ;
        }

        private void MR13_Misc2_Load(object sender, EventArgs e)
        {
            ComExec(0,true);
            // The read values index the fixed item lists directly, so ds_m must be 0 to 2 and the
            // others 0 or 1, or SelectedIndex throws.
            cmb_ds.SelectedIndex = ds_m;
            cmb_st.SelectedIndex = stby;
            // Zero selects item 0 of the list; any other value is shown as text formatted by
            // text_change.
            if (rmp_u == 0)
            {
                cmb_rpu.SelectedIndex = 0;
            }
            else
                cmb_rpu.Text = parent_form.text_change(rmp_u, 99);
            if (rmp_d == 0)
                cmb_rpd.SelectedIndex = 0;
            else
                cmb_rpd.Text = parent_form.text_change(rmp_d, 99);
            cmb_rpuni.SelectedIndex = rmp_uni;
            cmb_rpr.SelectedIndex = rmp_r;
            if (rmp_flg==true)
            {
                cmb_rpu.Enabled = false;
                cmb_rpd.Enabled = false;
            }
            if (exe_flg == true)
            {
                cmb_ds.Enabled = false;
                cmb_st.Enabled = false;
                cmb_rpu.Enabled = false;
                cmb_rpd.Enabled = false;
                cmb_rpuni.Enabled = false;
                cmb_rpr.Enabled = false;
            }

        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            ds_m = (short)cmb_ds.SelectedIndex;
            stby = (short)cmb_st.SelectedIndex;
            // Index 0 stores 0. Typed text has SelectedIndex -1 after the Leave handler runs, so
            // it is converted by vol_change instead.
            if (cmb_rpu.SelectedIndex!=0)
                rmp_u = (short)parent_form.vol_change(cmb_rpu.Text, 99);
            else
                rmp_u = 0;
            if (cmb_rpd.SelectedIndex != 0)
                rmp_d = (short)parent_form.vol_change(cmb_rpd.Text, 99);
            else
                rmp_d = 0;
            rmp_uni = (short)cmb_rpuni.SelectedIndex;
            rmp_r = (short)cmb_rpr.SelectedIndex;
            ComExec(1,true);
        }

        private void cmb_rpu_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("rP_u (oFF, 1 - 9999 Unit)");
        }

        private void cmb_rpu_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            // Text that converts to 0 becomes item 0 shown as OFF. Any other value is checked by
            // vol_check against 1 to 9999 and then reformatted. SelectedIndex is cleared first so
            // the box holds free text.
            vol = parent_form.vol_change(cmb_rpu.Text, 99);
            if (vol == 0)
            {
                cmb_rpu.SelectedIndex = 0;
                cmb_rpu.Text = "OFF";
            }
            else
            {
                cmb_rpu.SelectedIndex = -1;
                parent_form.vol_check(ref vol, 1, 9999);
                cmb_rpu.Text = parent_form.text_change((short)vol, 99);
            }
            parent_form.Para_Rang_Label("");
        }

        private void cmb_rpd_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("rP_d (oFF, 1 - 9999 Unit)");
        }

        private void cmb_rpd_Leave(object sender, EventArgs e)
        {
            // Applies the same normalisation as the rP_u handler, but to cmb_rpd.
            int vol = 0;
            vol = parent_form.vol_change(cmb_rpd.Text, 99);
            if (vol == 0)
            {
                cmb_rpd.SelectedIndex = 0;
                cmb_rpd.Text = "OFF";
            }
            else
            {
                cmb_rpd.SelectedIndex = -1;
                parent_form.vol_check(ref vol, 1, 9999);
                cmb_rpd.Text = parent_form.text_change((short)vol, 99);
            }
            parent_form.Para_Rang_Label("");

        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cmb_rpu and cmb_rpd are editable combos with one item and Enter and Leave handlers. The
        /// other combos are DropDownList, so they accept only listed items. All texts come from
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MR33_Misc));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.cmb_st = new System.Windows.Forms.ComboBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.cmb_ds = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_rpr = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_rpuni = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_rpd = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_rpu = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // cmb_st
            // 
            resources.ApplyResources(this.cmb_st, "cmb_st");
            this.cmb_st.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_st.FormattingEnabled = true;
            this.cmb_st.Items.AddRange(new object[] {
            resources.GetString("cmb_st.Items"),
            resources.GetString("cmb_st.Items1")});
            this.cmb_st.Name = "cmb_st";
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // cmb_ds
            // 
            resources.ApplyResources(this.cmb_ds, "cmb_ds");
            this.cmb_ds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ds.FormattingEnabled = true;
            this.cmb_ds.Items.AddRange(new object[] {
            resources.GetString("cmb_ds.Items"),
            resources.GetString("cmb_ds.Items1"),
            resources.GetString("cmb_ds.Items2")});
            this.cmb_ds.Name = "cmb_ds";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmb_rpr
            // 
            resources.ApplyResources(this.cmb_rpr, "cmb_rpr");
            this.cmb_rpr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_rpr.FormattingEnabled = true;
            this.cmb_rpr.Items.AddRange(new object[] {
            resources.GetString("cmb_rpr.Items"),
            resources.GetString("cmb_rpr.Items1")});
            this.cmb_rpr.Name = "cmb_rpr";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmb_rpuni
            // 
            resources.ApplyResources(this.cmb_rpuni, "cmb_rpuni");
            this.cmb_rpuni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_rpuni.FormattingEnabled = true;
            this.cmb_rpuni.Items.AddRange(new object[] {
            resources.GetString("cmb_rpuni.Items"),
            resources.GetString("cmb_rpuni.Items1")});
            this.cmb_rpuni.Name = "cmb_rpuni";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmb_rpd
            // 
            resources.ApplyResources(this.cmb_rpd, "cmb_rpd");
            this.cmb_rpd.FormattingEnabled = true;
            this.cmb_rpd.Items.AddRange(new object[] {
            resources.GetString("cmb_rpd.Items")});
            this.cmb_rpd.Name = "cmb_rpd";
            this.cmb_rpd.Enter += new System.EventHandler(this.cmb_rpd_Enter);
            this.cmb_rpd.Leave += new System.EventHandler(this.cmb_rpd_Leave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmb_rpu
            // 
            resources.ApplyResources(this.cmb_rpu, "cmb_rpu");
            this.cmb_rpu.FormattingEnabled = true;
            this.cmb_rpu.Items.AddRange(new object[] {
            resources.GetString("cmb_rpu.Items")});
            this.cmb_rpu.Name = "cmb_rpu";
            this.cmb_rpu.Enter += new System.EventHandler(this.cmb_rpu_Enter);
            this.cmb_rpu.Leave += new System.EventHandler(this.cmb_rpu_Leave);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // MR33_Misc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_rpr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_rpuni);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmb_rpd);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmb_rpu);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmb_st);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_ds);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MR33_Misc";
            this.Load += new System.EventHandler(this.MR13_Misc2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
