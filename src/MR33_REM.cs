/*
 * Edits the remote-input settings of a connected device: REM_L, REM_H, bias, filter, PID number
 * and channel. Reading first takes a decimal position and a scale low and high for each of three
 * channels, then the remote block at 788 to 794, writing 1 or 0 to word 2457 before each region.
 * The Load handler shows those values, the Enter and Leave handlers show a range hint and bound
 * each box, and the OK handler turns the text back into the fields that Writing sends to the same
 * addresses. Every handler shares rem_ch and the per-channel arrays, so rem_ch must stay within 1
 * to 3.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class MR33_REM : BaseSetForm
    {

        #region 変数
        short rem_ch;
        short rem_ch_load;
        short rem_l;
        short rem_h;
        short rem_b;
        short rem_f;
        short rem_pid;
        /// <summary>
        /// Indexed by channel minus one, filled by Reading from the IO setting area.
        /// </summary>
        short[] sc_l = new short[3];
        short[] sc_h = new short[3];
        short[] dp = new short[3];
        /// <summary>
        /// Set when any channel's IO word reads 4; the channel is then neither editable nor
        /// written.
        /// </summary>
        bool remch_flg = false;
        bool exe_flg = false;
        #endregion 変数

        public MR33_REM()
        {
            InitializeComponent();
        }

        public MR33_REM(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {

            // Ten entries is enough for the seven values read from the remote block.
            short[] read = new short[10];

            //IO設定選択
            if (Write_data(2457, 1, true, false, false, 1) > 0)
            {


                return;
            }

            // Channel blocks sit 12 words apart, so channel 3 starts at 596 + 24 = 620.
            for (int i = 0; i < 3; i++)
            {
                //小数点位置・温度単位読み込み
                if (Read_data((short)(596 + (i * 12)), ref read[0], 2, true, false, false, 1) > 0)
                {


                    return;
                }

                dp[i] = read[0];
                sc_l[i] = read[1];
                sc_h[i] = read[2];
            }

            //IO設定選択
            if (Write_data(2457, 0, true, false, false, 1) > 0)
            {


                return;
            }

            if (Read_data(788, ref read[0], 6, true, false, false, 1) > 0)
            {


                return;
            }

            // read[4] (address 792) is read but not kept, and Writing skips 792 to match.
            rem_l = read[0];
            rem_h = read[1];
            rem_b = read[2];
            rem_f = read[3];
            rem_pid = read[5];
            rem_ch = read[6];

            //IO設定選択
            if (Write_data(2457, 1, true, false, false, 1) > 0)
            {


                return;
            }

            // These addresses are offset 7 inside each channel block (596 + 7, 608 + 7, 620 + 7).
            if (Read_data(603, ref read[0], 0, true, false, false, 1) > 0)
            {


                return;
            }
            if (Read_data(615, ref read[1], 0, true, false, false, 1) > 0)
            {


                return;
            }
            if (Read_data(627, ref read[2], 0, true, false, false, 1) > 0)
            {


                return;
            }
            for (int i = 0; i < 3; i++)
            {
                if (read[i] == 4)
                {
                    remch_flg = true;
                    break;
                }
            }

            Write_data(2457, 0, true, false, false, 1);

        }

        public override void Writing()
        {

            // When exe_flg is true nothing is sent, matching the disabled group in the Load
            // handler.
            if (!exe_flg)
            {
                if (!remch_flg)
                {
                    // Sent first, while rem_l and the other fields remain in that channel's scale.
                    if (Write_data(794, rem_ch, true, false, false, 1) > 0)
                    {


                        return;
                    }
                }
                if (Write_data(788, rem_l, true, false, false, 1) > 0)
                {


                    return;
                }
                if (Write_data(789, rem_h, true, false, false, 1) > 0)
                {


                    return;
                }
                if (Write_data(790, rem_b, true, false, false, 1) > 0)
                {


                    return;
                }
                if (Write_data(791, rem_f, true, false, false, 1) > 0)
                {


                    return;
                }
                Write_data(793, rem_pid, true, false, false, 1);
            }

        }

        private void SRM10_REM_Load(object sender, EventArgs e)
        {

            // The checks below depend on the fields that Reading sets.
            ComExec(0, true);

            // Without a remote channel from the device there is nothing to show, so the dialog closes.
            if (rem_ch < 1)
            {
                // Posted rather than called, so Close runs after Load has finished.
                this.BeginInvoke(new MethodInvoker(this.Close));
                return;
            }

            //PID No.
            for (int i = 0; i < 3; i++)
            {
                cmb_pid.Items.Add((i + 1).ToString());
            }
            for (int i = 0; i < 3; i++)
            {
                cmb_remch.Items.Add((i + 1).ToString());
            }
            // A rem_pid of 0 gives index -1, which leaves the box empty.
            cmb_pid.SelectedIndex = rem_pid - 1;
            cmb_remch.SelectedIndex = rem_ch - 1;
            // rem_ch indexes dp here, so a value above 3 would fall outside the three-entry
            // arrays.
            txt_remb.Text = parent_form.text_change(rem_b, dp[rem_ch - 1]);
            if (rem_f == 0)
            {
                // Item 0 is the OFF entry; any other value is shown as plain text with no
                // decimals.
                this.cmb_remf.SelectedIndex = 0;
            }
            else
            {
                this.cmb_remf.Text = parent_form.text_change(rem_f, 0);
            }
            this.txt_reml.Text = parent_form.text_change(rem_l, dp[rem_ch - 1]);
            this.txt_remh.Text = parent_form.text_change(rem_h, dp[rem_ch - 1]);

            if (remch_flg)
            {
                this.cmb_remch.Enabled = false;
            }

            if (exe_flg)
            {
                this.grp_rem.Enabled = false;
            }

        }

        private void btn_ok_Click(object sender, EventArgs e)
        {

            // rem_ch is set before dp is indexed, so the text is parsed with the decimals of the
            // newly chosen channel.
            rem_pid = (short)(cmb_pid.SelectedIndex + 1);
            rem_ch = (short)(cmb_remch.SelectedIndex + 1);
            rem_b = (short)parent_form.vol_change(txt_remb.Text, dp[rem_ch - 1]);
            // OFF keeps index 0, while a typed number leaves it at -1 after cmb_remf_Leave, so
            // only typed text is parsed.
            if (cmb_remf.SelectedIndex != 0)
            {
                rem_f = (short)parent_form.vol_change(cmb_remf.Text, 0);
            }
            else
            {
                rem_f = 0;
            }
            rem_l = (short)parent_form.vol_change(txt_reml.Text, dp[rem_ch - 1]);
            rem_h = (short)parent_form.vol_change(txt_remh.Text, dp[rem_ch - 1]);

            // The button's DialogResult is OK, so the dialog closes once this handler returns.
            ComExec(1, true);

        }

        private void txt_remb_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(txt_remb.Text, dp[rem_ch - 1]);
            // The limits -1999 and 5000 match the hint shown by txt_remb_Enter.
            parent_form.vol_check(ref vol, -1999, 5000);
            txt_remb.Text = parent_form.text_change((short)vol, dp[rem_ch - 1]);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remb_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_b (-1999 - 5000 Unit)");
        }

        private void cmb_remf_Leave(object sender, EventArgs e)
        {
            int vol = 0;
            vol = parent_form.vol_change(cmb_remf.Text, 0);
            // Text that converts to 0 turns back into the OFF item, so the OK handler stores 0.
            if (vol == 0)
            {
                cmb_remf.SelectedIndex = 0;
                cmb_remf.Text = "OFF";
            }
            else
            {
                // Clearing the selection marks the entry as a typed number; a negative entry given
                // bounds 0 and 100 shows as 0, which the OK handler still stores as 0.
                cmb_remf.SelectedIndex = -1;
                parent_form.vol_check(ref vol, 0, 100);
                cmb_remf.Text = parent_form.text_change((short)vol, 0);
            }
            parent_form.Para_Rang_Label("");
        }

        private void cmb_remf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_f (oFF, 1 - 100 S)");
        }

        private void txt_reml_Leave(object sender, EventArgs e)
        {
            int volL = 0;
            int volH = 0;

            volL = parent_form.vol_change(txt_reml.Text, dp[rem_ch - 1]);
            // A channel scale may run downward (sc_h below sc_l), so the smaller end is always
            // passed to vol_check as the lower bound.
            if ((sc_h[cmb_remch.SelectedIndex] - sc_l[cmb_remch.SelectedIndex]) >= 0) //REM_L < REM_H
            {
                parent_form.vol_check(ref volL, sc_l[cmb_remch.SelectedIndex], sc_h[cmb_remch.SelectedIndex]);
            }
            else //REM_L > REM_H
            {
                parent_form.vol_check(ref volL, sc_h[cmb_remch.SelectedIndex], sc_l[cmb_remch.SelectedIndex]);
            }
            volH = parent_form.vol_change(txt_remh.Text, dp[rem_ch - 1]);
            // REM_L and REM_H must differ, so REM_H moves one step away from REM_L: with scale 0
            // to 1000 and both at 1000, REM_H becomes 999; with both at 500, it becomes 501.
            if (volH == volL)
            {
                if ((sc_h[cmb_remch.SelectedIndex] - sc_l[cmb_remch.SelectedIndex]) >= 0) //REM_L < REM_H
                {
                    if (sc_h[cmb_remch.SelectedIndex] == volL)
                    {
                        volH = volH - 1;
                    }
                    else
                    {
                        volH = volH + 1;
                    }
                }
                else //REM_L > REM_H
                {
                    // For a downward scale (sc_l 1000, sc_h 0) and both at 0, REM_H becomes 1,
                    // staying inside the range.
                    if (sc_h[cmb_remch.SelectedIndex] == volL)
                    {
                        volH = volH + 1;
                    }
                    else
                    {
                        volH = volH - 1;
                    }
                }
            }
            // Both boxes are rewritten because REM_H may have been moved.
            txt_reml.Text = parent_form.text_change((short)volL, dp[rem_ch - 1]);
            txt_remh.Text = parent_form.text_change((short)volH, dp[rem_ch - 1]);
            parent_form.Para_Rang_Label("");
        }

        private void txt_reml_Enter(object sender, EventArgs e)
        {
            // dp is indexed by rem_ch and the scale arrays by the combo index; both name the same
            // channel because cmb_remch_SelectionChangeCommitted keeps rem_ch in step.
            if ((sc_h[cmb_remch.SelectedIndex] - sc_l[cmb_remch.SelectedIndex]) >= 0) //REM_L < REM_H
            {
                parent_form.Para_Rang_Label("REM_L (" + sc_l[cmb_remch.SelectedIndex] + " - " + sc_h[cmb_remch.SelectedIndex] + " Unit)");
            }
            else //REM_L > REM_H
            {
                parent_form.Para_Rang_Label("REM_L (" + sc_h[cmb_remch.SelectedIndex] + " - " + sc_l[cmb_remch.SelectedIndex] + " Unit)");
            }

        }

        private void txt_remh_Leave(object sender, EventArgs e)
        {
            int volL = 0;
            int volH = 0;

            volH = parent_form.vol_change(txt_remh.Text, dp[rem_ch - 1]);
            if ((sc_h[cmb_remch.SelectedIndex] - sc_l[cmb_remch.SelectedIndex]) >= 0) //REM_L < REM_H
            {
                parent_form.vol_check(ref volH, sc_l[cmb_remch.SelectedIndex], sc_h[cmb_remch.SelectedIndex]);
            }
            else //REM_L > REM_H
            {
                parent_form.vol_check(ref volH, sc_h[cmb_remch.SelectedIndex], sc_l[cmb_remch.SelectedIndex]);
            }
            volL = parent_form.vol_change(txt_reml.Text, dp[rem_ch - 1]);
            // Here REM_L is moved instead: with scale 0 to 1000 and both at 0, REM_L becomes 1;
            // with both at 500, it becomes 499.
            if (volL == volH)
            {
                if ((sc_h[cmb_remch.SelectedIndex] - sc_l[cmb_remch.SelectedIndex]) >= 0) //REM_L < REM_H
                {
                    if (sc_l[cmb_remch.SelectedIndex] == volL)
                    {
                        volL = volL + 1;
                    }
                    else
                    {
                        volL = volL - 1;
                    }
                }
                else //REM_L > REM_H
                {
                    // For a downward scale with both equal to sc_l, REM_L steps down by one, away
                    // from that end.
                    if (sc_l[cmb_remch.SelectedIndex] == volL)
                    {
                        volL = volL - 1;
                    }
                    else
                    {
                        volL = volL + 1;
                    }
                }
            }
            txt_remh.Text = parent_form.text_change((short)volH, dp[rem_ch - 1]);
            txt_reml.Text = parent_form.text_change((short)volL, dp[rem_ch - 1]);
            parent_form.Para_Rang_Label("");
        }

        private void txt_remh_Enter(object sender, EventArgs e)
        {
            if ((sc_h[cmb_remch.SelectedIndex] - sc_l[cmb_remch.SelectedIndex]) >= 0) //REM_L < REM_H
            {
                parent_form.Para_Rang_Label("REM_H (" + sc_l[cmb_remch.SelectedIndex] + " - " + sc_h[cmb_remch.SelectedIndex] + " Unit)");
            }
            else //REM_L > REM_H
            {
                parent_form.Para_Rang_Label("REM_H (" + sc_h[cmb_remch.SelectedIndex] + " - " + sc_l[cmb_remch.SelectedIndex] + " Unit)");
            }
        }

        /// <summary>
        /// SelectionChangeCommitted is raised only by a user choice, so setting SelectedIndex in
        /// the Load handler does not reset the boxes.
        /// </summary>
        private void cmb_remch_SelectionChangeCommitted(object sender, EventArgs e)
        {
            rem_ch = (short)(cmb_remch.SelectedIndex + 1);
            // The old values belong to the previous channel's scale and decimals, so bias resets
            // to 0 and REM_L and REM_H to the new channel's scale ends.
            txt_remb.Text = parent_form.text_change(0, dp[rem_ch - 1]);
            txt_reml.Text = parent_form.text_change(sc_l[cmb_remch.SelectedIndex], dp[rem_ch - 1]);
            txt_remh.Text = parent_form.text_change(sc_h[cmb_remch.SelectedIndex], dp[rem_ch - 1]);
        }

    }
}
