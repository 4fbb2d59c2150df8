/*
 * Edits one set of analog output settings: the selected source (Ao_M), an output range (Ao_L/Ao_H)
 * and a second range (AL_L/AL_H). Reading fetches these values plus the decimal-place count and
 * scale limits of each of three channels, which the load handler uses to fill the combo box and
 * text boxes. Each source value 0 to 8 maps to channel value/3, and value%3 == 2 (2, 5, 8) marks
 * an OUT entry that uses a fixed 0 to 1000 range with one decimal. Leave handlers keep each
 * low/high pair distinct, and OK parses the boxes back into the fields before requesting the
 * write.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public class MR33_AnalogOut : BaseSetForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_alh;
        private System.Windows.Forms.TextBox txt_all;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.TextBox txt_aoh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_aol;
        private System.Windows.Forms.ComboBox cmb_aom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grp_ana1;

        /// <summary>
        /// Set by Reading from the selected machine type's name.
        /// </summary>
        private string type;
        /// <summary>
        /// Source selection index 0 to 8, matching the di_md values in make_mr33ana_cmb; ao_m/3
        /// picks the channel and ao_m%3 picks PV, SV or OUT.
        /// </summary>
        private short ao_m;
        private short ao_l;
        private short ao_h;
        private short al_l;
        private short al_h;
        /// <summary>
        /// Per-channel scale low limit, indexed by channel 0 to 2; sc_h holds the matching high
        /// limit.
        /// </summary>
        private short[] sc_l = new short[3];
        private short[] sc_h = new short[3];
        /// <summary>
        /// Per-channel decimal-place count passed to text_change and vol_change for PV and SV
        /// sources.
        /// </summary>
        private short[] dp  = new short[3];
        /// <summary>
        /// When true, Writing sends nothing and the load handler disables the whole settings group.
        /// </summary>
        private bool exe_flg = false;
        private uint op = 0;

        public MR33_AnalogOut()
        {
            InitializeComponent();
        }

        public MR33_AnalogOut(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fetches the five settings, then the per-channel dp and scale values. Each failing call
        /// returns at once, so the fields after it keep their earlier values.
        /// </summary>
        public override void Reading()
        {
            // Ten slots; each read below takes at most the first three.
            short[] buf = new short[10];

            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;

            //AO1_M～AL2_H
            if (Read_data(1440, ref buf[0], 2, true, false, false, 1) != 0) return;
            ao_m = buf[0];
            ao_l = buf[1];
            ao_h = buf[2];
            // Only buf[0] and buf[1] are taken from this read, giving the AL_L and AL_H pair.
            if (Read_data(1460, ref buf[0], 1, true, false, false, 1) != 0) return;
            al_l = buf[0];
            al_h = buf[1];

            // Value 1 is written here before the channel loop and value 0 after it, so the three
            // channel reads happen between the two writes.
            if (Write_data(2457, 1, true, false, false, 1) != 0) return;

            for (int i = 0; i < 3; i++)
            {
                // Each channel block starts 12 further on: channel 0 at 0x254, 1 at 0x260, 2 at
                // 0x26C. Within a block, dp comes first, then the scale low and high limits.
                if (Read_data((short)(0x254 + (i * 12)), ref buf[0], 2, true, false, false, 1) != 0) return;
                dp[i] = buf[0];
                sc_l[i] = buf[1];
                sc_h[i] = buf[2];
            }

            Write_data(2457, 0, true, false, false, 1);
        }
        /// <summary>
        /// Writes the five values in the order they were read, one per call, and stops at the first
        /// nonzero result.
        /// </summary>
        public override void Writing()
        {
            //AO1_M～AL2_H
            if (!exe_flg)
            {
                if (Write_data(1440, ao_m, true, false, false, 1) != 0) return;
                if (Write_data(1441, ao_l, true, false, false, 1) != 0) return;
                if (Write_data(1442, ao_h, true, false, false, 1) != 0) return;
                if (Write_data(1460, al_l, true, false, false, 1) != 0) return;
                if (Write_data(1461, al_h, true, false, false, 1) != 0) return;
            }
        }

        /// <summary>
        /// The read request is issued before the combo and text boxes are filled, so they show
        /// ao_m, dp and the limits as set by it.
        /// </summary>
        private void SRS10A_AnalogOut_Load(object sender, EventArgs e)
        {
            op = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;

            ComExec((int)COM_IOCTL.COM_READING_DATA, true);
            make_mr33ana_cmb(ref cmb_aom);
            // SelectedValue is set after make_mr33ana_cmb has filled the list, so the current
            // source becomes the selected entry.
            cmb_aom.SelectedValue = ao_m;

            short dp_cnt;
            if ((ao_m != 2) && (ao_m != 5) && (ao_m != 8))
            {
                // PV and SV sources use their channel's decimal count, for example ao_m = 7 gives
                // dp[2]; the OUT entries 2, 5 and 8 fall to the fixed count of 1.
                dp_cnt = dp[ao_m / 3];
            }
            else
            {
                dp_cnt = 1;
            }

            txt_aol.Text = parent_form.text_change(ao_l, dp_cnt);
            txt_aoh.Text = parent_form.text_change(ao_h, dp_cnt);
            // The alarm pair always uses one decimal, so a stored 1000 is shown as 100.0 per the
            // range labels.
            txt_all.Text = parent_form.text_change(al_l, 1);
            txt_alh.Text = parent_form.text_change(al_h, 1);

            if (exe_flg == true)
            {
                grp_ana1.Enabled = false;
            }
        }
        private void make_mr33ana_cmb(ref ComboBox cmb)
        {
            // Every op_inf here is zero, so the filter below keeps all nine entries.
            anacmd_tbl[] mr33ana_tbl = {
                                         new anacmd_tbl(0,0x00000000,"PV1"),
                                         new anacmd_tbl(1,0x00000000,"SV1"),
                                         new anacmd_tbl(2,0x00000000,"OUT1"),
                                         new anacmd_tbl(3,0x00000000,"PV2"),
                                         new anacmd_tbl(4,0x00000000,"SV2"),
                                         new anacmd_tbl(5,0x00000000,"OUT2"),
                                         new anacmd_tbl(6,0x00000000,"PV3"),
                                         new anacmd_tbl(7,0x00000000,"SV3"),
                                         new anacmd_tbl(8,0x00000000,"OUT3")
                                     };
            struct_cmbbox[] st_inf = new struct_cmbbox[mr33ana_tbl.Length];

            short rnum = 0;
            for (int i = 0; i < mr33ana_tbl.Length; i++)
            {
                // An entry is kept if its op_inf is zero or shares a bit with the machine type's
                // m_op_flg; rnum packs kept entries at the front of st_inf.
                if ((mr33ana_tbl[i].op_inf == 0)
                    || ((mr33ana_tbl[i].op_inf & parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg) != 0))
                {
                    st_inf[rnum] = new struct_cmbbox(mr33ana_tbl[i].di_md, mr33ana_tbl[i].md_str);
                    rnum++;
                }
            }

            parent_form.make_cmb(ref cmb, st_inf);
        }
        /// <summary>
        /// Converts the text boxes back to raw counts with the same decimal rules used for display,
        /// then requests the write.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            short dp_cnt;
            ao_m = (short)cmb_aom.SelectedValue;
            if ((ao_m != 2) && (ao_m != 5) && (ao_m != 8))
            {
                dp_cnt = dp[ao_m / 3];
            }
            else
            {
                dp_cnt = 1;
            }
            ao_l = (short)parent_form.vol_change(txt_aol.Text, dp_cnt);
            ao_h = (short)parent_form.vol_change(txt_aoh.Text, dp_cnt);
            al_l = (short)parent_form.vol_change(txt_all.Text, 1);
            al_h = (short)parent_form.vol_change(txt_alh.Text, 1);

            ComExec((int)COM_IOCTL.COM_WRITING_DATA, true);
        }
        /// <summary>
        /// Runs only when the user picks a different source; it resets both Ao text boxes to that
        /// source's full range.
        /// </summary>
        private void cmb_aom_SelectionChangeCommitted(object sender, EventArgs e)
        {
            short dp_cnt;
            int bar_temp;
            int bar_temp2;

            int org_art = 0;
            if (ao_m != (short)cmb_aom.SelectedValue)
            {
                ao_m = (short)cmb_aom.SelectedValue;

                if ((ao_m != 2) && (ao_m != 5) && (ao_m != 8))
                {
                    // Values 0 and 1 map to channel 0, 3 and 4 to channel 1, and 6 and 7 to
                    // channel 2. For example, ao_m = 4 shows sc_l[1] to sc_h[1] with dp[1]
                    // decimals.
                    if ((ao_m == 0) || (ao_m == 1))
                    {
                        org_art = 0;
                    }
                    else if ((ao_m == 3) || (ao_m == 4))
                    {
                        org_art = 1;
                    }
                    else
                    {
                        org_art = 2;
                    }

                    dp_cnt = dp[org_art];
                    bar_temp = sc_l[org_art];
                    bar_temp2 = sc_h[org_art];
                }
                else
                {
                    // OUT sources reset to 0 to 1000 raw, shown as 0.0 to 100.0.
                    dp_cnt = 1;
                    bar_temp = 0;
                    bar_temp2 = 1000;
                }

                txt_aol.Text = parent_form.text_change((short)bar_temp, dp_cnt);
                txt_aoh.Text = parent_form.text_change((short)bar_temp2, dp_cnt);
            }
        }
        /// <summary>
        /// Bounds the low value, then moves the high value one count away if the two are equal, so
        /// the pair never ends up identical.
        /// </summary>
        private void txt_aol_Leave(object sender, EventArgs e)
        {
            short dp_count;
            int bar_temp = 0;
            int bar_temp2 = 0;

            int org_art = (int)(ao_m / 3);

            if (ao_m % 3 <= 1)
            {
                dp_count = dp[ao_m / 3];
                bar_temp = parent_form.vol_change(txt_aol.Text, dp_count);
                parent_form.vol_check(ref bar_temp, sc_l[org_art], sc_h[org_art]);

                bar_temp2 = parent_form.vol_change(txt_aoh.Text, dp_count);
                // If low sits at the scale top, high steps down; otherwise high steps up. For
                // example, with sc_h = 500 and both at 500, high becomes 499.
                if (bar_temp2 == bar_temp)
                {
                    if (sc_h[org_art] == bar_temp)
                    {
                        bar_temp2 = bar_temp2 - 1;
                    }
                    else
                    {
                        bar_temp2 = bar_temp2 + 1;
                    }
                }
            }
            else
            {
                dp_count = 1;
                bar_temp = parent_form.vol_change(txt_aol.Text, dp_count);
                bar_temp2 = parent_form.vol_change(txt_aoh.Text, dp_count);

                // In the OUT case the bounds are the fixed 0 to 1000 instead of a channel's
                // limits.
                parent_form.vol_check(ref bar_temp, 0, 1000);
                if (bar_temp2 == bar_temp)
                {
                    if (1000 == bar_temp)
                    {
                        bar_temp2 = bar_temp2 - 1;
                    }
                    else
                    {
                        bar_temp2 = bar_temp2 + 1;
                    }
                }
            }

            txt_aol.Text = parent_form.text_change((short)bar_temp, dp_count);
            txt_aoh.Text = parent_form.text_change((short)bar_temp2, dp_count);
            // Clears the range hint set by the matching Enter handler.
            parent_form.Para_Rang_Label("");
        }
        /// <summary>
        /// Shows the allowed range while the field has focus; PV and SV use the channel scale
        /// limits.
        /// </summary>
        private void txt_aol_Enter(object sender, EventArgs e)
        {
            int org_art = (int)(ao_m / 3);

            if (ao_m % 3 <= 1)
            {
                parent_form.Para_Rang_Label("Ao_L (" + sc_l[org_art] + " - " + sc_h[org_art] + " Unit)");
            }
            else
            {
                parent_form.Para_Rang_Label("Ao_L (0.0 - 100.0 %)");
            }
        }
        /// <summary>
        /// Mirrors txt_aol_Leave: the high value is bounded and the low value is moved when they
        /// are equal.
        /// </summary>
        private void txt_aoh_Leave(object sender, EventArgs e)
        {
            short dp_cnt;
            int bar_temp = 0;
            int bar_temp2 = 0;

            int org_art = (int)(ao_m / 3);
            if (ao_m % 3 <= 1)
            {
                dp_cnt = dp[ao_m / 3];
                bar_temp2 = parent_form.vol_change(txt_aoh.Text, dp_cnt);
                parent_form.vol_check(ref bar_temp2, sc_l[org_art], sc_h[org_art]);

                bar_temp = parent_form.vol_change(txt_aol.Text, dp_cnt);
                if (bar_temp == bar_temp2)
                {
                    // If high equals the scale bottom, low steps up; otherwise low steps down.
                    if (sc_l[org_art] == bar_temp)
                    {
                        bar_temp = bar_temp + 1;
                    }
                    else
                    {
                        bar_temp = bar_temp - 1;
                    }
                }
            }
            else
            {
                dp_cnt = 1;
                bar_temp = parent_form.vol_change(txt_aol.Text, 1);
                bar_temp2 = parent_form.vol_change(txt_aoh.Text, 1);
                parent_form.vol_check(ref bar_temp2, 0, 1000);
                if (bar_temp == bar_temp2)
                {
                    // A shared value of 0 moves low up to 1, and any other shared value moves it
                    // down by one.
                    if (bar_temp == 0)
                    {
                        bar_temp = bar_temp + 1;
                    }
                    else
                    {
                        bar_temp = bar_temp - 1;
                    }
                }
            }

            txt_aoh.Text = parent_form.text_change((short)bar_temp2, dp_cnt);
            txt_aol.Text = parent_form.text_change((short)bar_temp, dp_cnt);
            parent_form.Para_Rang_Label("");
        }
        private void txt_aoh_Enter(object sender, EventArgs e)
        {
            int org_art = (int)(ao_m / 3);

            if (ao_m % 3 <= 1)
            {
                parent_form.Para_Rang_Label("Ao_H (" + sc_l[org_art] + " - " + sc_h[org_art] + " Unit)");
            }
            else
            {
                parent_form.Para_Rang_Label("Ao_H (0.0 - 100.0 %)");
            }
        }
        /// <summary>
        /// AL_L is bounded to 0 to 999 so that a high value of at least low+1 always fits under
        /// 1000.
        /// </summary>
        private void txt_all_Leave(object sender, EventArgs e)
        {
            int bar_temp = 0;
            int bar_temp2 = 0;

            bar_temp = parent_form.vol_change(txt_all.Text, 1);
            bar_temp2 = parent_form.vol_change(txt_alh.Text, 1);

            parent_form.vol_check(ref bar_temp, 0, 999);
            // When low reaches or passes high, high is raised to low+1. For example, low 999 with
            // high 500 makes high 1000, shown as 100.0.
            if (bar_temp >= bar_temp2)
            {
                bar_temp2 = bar_temp + 1;
                txt_alh.Text = parent_form.text_change((short)bar_temp2, 1);
            }
            txt_all.Text = parent_form.text_change((short)bar_temp, 1);

            parent_form.Para_Rang_Label("");
        }
        private void txt_all_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("AL_L (0.0 - 99.9 %)");
        }
        private void txt_all2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("AL_L (0.0 - 99.9 %)");
        }
        /// <summary>
        /// Bounds AL_H from AL_L+1 up to 1000. For example, AL_L text 20.0 gives a raw 200, so the
        /// lower bound is 201.
        /// </summary>
        private void txt_alh_Leave(object sender, EventArgs e)
        {
            int bar_temp = 0;
            int bar_temp2 = 0;

            bar_temp = parent_form.vol_change(txt_all.Text, 1) + 1;
            bar_temp2 = parent_form.vol_change(txt_alh.Text, 1);
            parent_form.vol_check(ref bar_temp2, bar_temp, 1000);
            txt_alh.Text = parent_form.text_change((short)bar_temp2, 1);

            parent_form.Para_Rang_Label("");
        }
        private void txt_alh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("AL_H (AL_L+0.1 - 100.0 %)");
        }
        private void txt_alh2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("AL_H (AL_L+0.1 - 100.0 %)");
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies their localized resources and hooks the Enter/Leave range
        /// handlers. OK returns DialogResult.OK after its click handler writes, while Cancel closes
        /// without writing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MR33_AnalogOut));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.grp_ana1 = new System.Windows.Forms.GroupBox();
            this.cmb_aom = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_aol = new System.Windows.Forms.TextBox();
            this.txt_alh = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_all = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_aoh = new System.Windows.Forms.TextBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.grp_ana1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // grp_ana1
            // 
            resources.ApplyResources(this.grp_ana1, "grp_ana1");
            this.grp_ana1.Controls.Add(this.cmb_aom);
            this.grp_ana1.Controls.Add(this.label5);
            this.grp_ana1.Controls.Add(this.label1);
            this.grp_ana1.Controls.Add(this.label4);
            this.grp_ana1.Controls.Add(this.txt_aol);
            this.grp_ana1.Controls.Add(this.txt_alh);
            this.grp_ana1.Controls.Add(this.label2);
            this.grp_ana1.Controls.Add(this.txt_all);
            this.grp_ana1.Controls.Add(this.label3);
            this.grp_ana1.Controls.Add(this.txt_aoh);
            this.grp_ana1.Name = "grp_ana1";
            this.grp_ana1.TabStop = false;
            // 
            // cmb_aom
            // 
            resources.ApplyResources(this.cmb_aom, "cmb_aom");
            this.cmb_aom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_aom.FormattingEnabled = true;
            this.cmb_aom.Name = "cmb_aom";
            this.cmb_aom.SelectionChangeCommitted += new System.EventHandler(this.cmb_aom_SelectionChangeCommitted);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txt_aol
            // 
            resources.ApplyResources(this.txt_aol, "txt_aol");
            this.txt_aol.Name = "txt_aol";
            this.txt_aol.Enter += new System.EventHandler(this.txt_aol_Enter);
            this.txt_aol.Leave += new System.EventHandler(this.txt_aol_Leave);
            // 
            // txt_alh
            // 
            resources.ApplyResources(this.txt_alh, "txt_alh");
            this.txt_alh.Name = "txt_alh";
            this.txt_alh.Enter += new System.EventHandler(this.txt_alh_Enter);
            this.txt_alh.Leave += new System.EventHandler(this.txt_alh_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txt_all
            // 
            resources.ApplyResources(this.txt_all, "txt_all");
            this.txt_all.Name = "txt_all";
            this.txt_all.Enter += new System.EventHandler(this.txt_all_Enter);
            this.txt_all.Leave += new System.EventHandler(this.txt_all_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_aoh
            // 
            resources.ApplyResources(this.txt_aoh, "txt_aoh");
            this.txt_aoh.Name = "txt_aoh";
            this.txt_aoh.Enter += new System.EventHandler(this.txt_aoh_Enter);
            this.txt_aoh.Leave += new System.EventHandler(this.txt_aoh_Leave);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // MR33_AnalogOut
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.grp_ana1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MR33_AnalogOut";
            this.Load += new System.EventHandler(this.SRS10A_AnalogOut_Load);
            this.grp_ana1.ResumeLayout(false);
            this.grp_ana1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
