/*
 * Edits the settings of up to four event outputs on a connected instrument and moves them between
 * the dialog and Modbus registers. Reading fills the ev_* parameter arrays from the device and
 * Writing sends them back, one register at a time. The Load handler copies the same arrays into
 * the controls and the OK button copies them back, so the arrays are the state shared between the
 * Modbus side and the form. Reading decides whether the fourth event exists and records it as
 * EVOP_ON in m_op_flg, which Writing and Load then test. A set bit 0 in the ev_on_off word sets
 * exe_flg, which locks every group and makes Writing skip all writes. The per-event mode methods
 * switch which fields are editable, and on a user change they reset the level and deviation to
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP33_Event : FP33_Form
    {
        /// <summary>
        /// Loop cursor shared by Reading and Writing. After Reading it is left at eve.NO when the
        /// fourth event's block was read, or at eve.EV4 when the loop stopped early.
        /// </summary>
        public short ev_inx;

        /// <summary>
        /// Set by Reading when bit 0 of the ev_on_off word is on. While it is true, Load disables
        /// all four groups and Writing returns without writing anything. Only this class can change
        /// it, and no code here sets it back to false.
        /// </summary>
        private bool exe_flg;

        #region "Modbus Address"
        /// <summary>
        /// Start of each event's register block, eight words apart. The other per-event addresses
        /// are fixed offsets from it. For the second event: 1288 holds the mode, 1290 the deviation
        /// (def_adr), 1291 the wait count (sty_adr), 1292 the delay (del_adr) and 1293 the packed
        /// latch/action word (act_adr). Reading reads the word at offset 1 but does not keep it.
        /// </summary>
        private Int16[] mod_adr = {1280, 1288, 1296, 1304};
        /// <summary>
        /// The level registers form a separate contiguous run, one word per event. That is why
        /// Reading fetches all the levels with one call starting at the first entry.
        /// </summary>
        private Int16[] lvl_adr = {2096, 2097, 2098, 2099};
        private Int16[] def_adr = {1282, 1290, 1298, 1306};
        private Int16[] sty_adr = {1283, 1291, 1299, 1307};
        private Int16[] del_adr = {1284, 1292, 1300, 1308};
        /// <summary>
        /// Each of these words packs the latch setting in the high byte and the action in the low
        /// byte.
        /// </summary>
        private Int16[] act_adr = {1285, 1293, 1301, 1309};
        #endregion "Modbus Address"

        #region "Parameter"
        /// <summary>
        /// Working copies of the event settings, indexed by the eve constants. Reading fills them,
        /// Load shows them, OK and the delay Leave handlers update them, and Writing sends them.
        /// ev_lvl and ev_df hold raw register values, which text_change and vol_change convert to
        /// and from the text boxes.
        /// </summary>
        public short[] ev_md = new short[4];
        public short[] ev_lvl = new short[4];
        public short[] ev_df = new short[4];
        public short[] ev_wt = new short[4];
        /// <summary>
        /// Latch and action are stored as combo box indexes, and they travel to the device packed
        /// together in one word.
        /// </summary>
        public short[] ev_lch = new short[4];
        public short[] ev_act = new short[4];
        /// <summary>
        /// A delay of 0 is shown by selecting the list's first entry instead of a number. Any other
        /// value is written as text into the editable combo.
        /// </summary>
        public short[] ev_dely = new short[4];
        #endregion "Parameter"
        /// <summary>
        /// Option flags of the model selected in the parent form, assigned only in Load.
        /// MODEL_SRP30 picks the mode list, the decimal choice and the mode ranges. Reading also
        /// tests MODEL_EHV2ROHS here, so until Load has run that test sees 0 and the fourth event
        /// is not read.
        /// </summary>
        uint op;

        /// <summary>
        /// Builds only the controls. The overload below also passes the owning Priroza form to the
        /// FP33_Form base.
        /// </summary>
        public FP33_Event()
        {
            InitializeComponent();
        }
        public FP33_Event(Priroza fm)
            :base(fm)
        {
            InitializeComponent();
        }

        #region "Modbus"
        /*Reading Modbus データ読込み処理*/
        public override void Reading()
        {
            // Reads everything the dialog shows, in a fixed order: input status flags, scale
            // range, SV, each event block, the levels, and the run flag. Any failed read returns
            // at once, so later fields keep their previous values. Ten words cover the largest
            // read, the event block, whose results are taken from indexes 0 through 5.
            Int16[] mdb_buf = new Int16[10];

            // Writing 1 to the DI_Read address comes before reading the DI word. Both later paths
            // write 0 back, so the request is withdrawn whether the read succeeds or fails.
            if (0 != Write_data(comadr[hcomid.DI_Read], 1))
            {
                return;
            }
            else
            {
                if (0 != Read_data(comadr[hcomid.DI], ref mdb_buf[0], 0))
                {
                    // Withdraws the request before giving up, so a failed read does not leave the
                    // DI_Read word at 1.
                    Write_data(comadr[hcomid.DI_Read], 0);
                    return;
                }
                else
                {
                    // Each tested bit can only add its option to m_op_flg; a clear bit never
                    // removes a flag set earlier. For example, a word with the bit0 and bit5 masks
                    // set adds OUT2OP_ON and HBOP_ON but not REMOP_ON.
                    if ((mdb_buf[0] & bit0) == bit0)
                    {
                        m_op_flg |= OUT2OP_ON;
                    }
                    if ((mdb_buf[0] & bit5) == bit5)
                    {
                        m_op_flg |= HBOP_ON;
                    }
                    if ((mdb_buf[0] & bit11) == bit11)
                    {
                        m_op_flg |= REMOP_ON;
                    }
                    // If withdrawing the request fails, the method returns before the scale, SV
                    // and event values are read.
                    if (0 != Write_data(comadr[hcomid.DI_Read], 0))
                    {
                        return;
                    }
                }
            }


            // The range limits are read from Col_DP_1 first. If that read fails, the SC_H address
            // is tried instead, and only a second failure aborts. Only this first attempt passes
            // the extra false argument.
            if (0 != Read_data(comadr[hcomid.Col_DP_1], ref mdb_buf[0], 1, false))
            {
                if (0 != Read_data(comadr[hcomid.SC_H], ref mdb_buf[0], 1))
                {
                    return;
                }
            }

            // Whichever address answered, its words land in the same buffer slots: sc_l takes the
            // first word and sc_h the second.
            sc_l = mdb_buf[0];
            sc_h = mdb_buf[1];


            // SV is read the same way as the scale: the first word goes to sv_l and the second to
            // sv_h.
            if (0 != Read_data(comadr[hcomid.SV], ref mdb_buf[0], 1))
            {
                return;
            }
            else
            {
                sv_l = mdb_buf[0];
                sv_h = mdb_buf[1];
            }


            // Walks the events in order. Each block is six words starting at mod_adr, requested
            // with a count of 5.
            ev_inx = eve.EV1;

            while (ev_inx < eve.NO)
            {
                // The fourth event is read only when the model flags include MODEL_EHV2ROHS.
                // Otherwise the loop breaks with ev_inx still at eve.EV4, and EVOP_ON is not set
                // below.
                if (ev_inx == eve.EV4)
                {
                    if ((op & MODEL_EHV2ROHS) == MODEL_EHV2ROHS)
                    {
                        if (0 != Read_data(mod_adr[ev_inx], ref mdb_buf[0], 5))
                        {
                            return;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                else if (0 !=
                             Read_data(mod_adr[ev_inx], ref mdb_buf[0], 5))
                {
                    return;
                }

                // mdb_buf[1], offset 1 of the block, is skipped here. The level comes from the
                // separate lvl_adr run later.
                this.ev_md[ev_inx] = mdb_buf[0];
                this.ev_df[ev_inx] = mdb_buf[2];
                this.ev_wt[ev_inx] = mdb_buf[3];
                this.ev_dely[ev_inx] = mdb_buf[4];
                // The last word packs two settings. For example, 0x0102 gives latch 1 from the
                // high byte and action 2 from the low byte. Writing rebuilds the same word with a
                // shift and an OR.
                this.ev_lch[ev_inx] = (Int16)(mdb_buf[5] >> 8);
                this.ev_act[ev_inx] = (Int16)(mdb_buf[5] & 0xff);

                ev_inx++;
            }

            // ev_inx reaches eve.NO only when every block, including the fourth, was read. Writing
            // and Load later test this flag to decide whether the fourth event is included.
            if (ev_inx == eve.NO)
            {
                m_op_flg |= EVOP_ON;
            }

            // ln is 3 only when the fourth event is present. That is one more than otherwise,
            // matching the extra level word at lvl_adr[eve.EV4].
            int ln = 2;
            if ((m_op_flg & EVOP_ON) == EVOP_ON)
            {
                ln = 3;
            }

            if (0 != Read_data(lvl_adr[eve.EV1], ref mdb_buf[0], (byte)ln))
            {
                return;
            }
            else
            {
                this.ev_lvl[eve.EV1] = mdb_buf[0];
                this.ev_lvl[eve.EV2] = mdb_buf[1];
                this.ev_lvl[eve.EV3] = mdb_buf[2];
                this.ev_lvl[eve.EV4] = mdb_buf[3];
            }


            // Bit 0 of the ev_on_off word sets exe_flg. A clear bit leaves the flag as it was.
            if (0 != Read_data(comadr[hcomid.ev_on_off], ref mdb_buf[0], 0))
            {
                return;
            }
            else
            {
                if ((mdb_buf[0] & bit0) != 0)
                {
                    this.exe_flg = true;
                }
            }
            return;
        }

        /*Writing Modbus データ書込み処理*/
        public override void Writing()
        {
            // Sends each event's six settings in a fixed order: mode, level, deviation, wait,
            // delay, then the packed latch/action word. It stops at the first failed write, so the
            // remaining registers and events keep their old device values. Nothing is sent while
            // exe_flg is set.
            Int16 wt_buf = 0;
            if (this.exe_flg == false)
            {
                ev_inx = eve.EV1;
                while (ev_inx < eve.NO)
                {
                    if (ev_inx == eve.EV4)
                    {
                        // The fourth event is sent only if Reading found it (EVOP_ON). Otherwise
                        // the method ends after the third event.
                        if ((m_op_flg & EVOP_ON) != EVOP_ON)
                        {
                            return;
                        }
                    }

                    if (0 !=
                            Write_data(mod_adr[ev_inx], this.ev_md[ev_inx]))
                    {
                        return;
                    }

                    // Levels use their own address table instead of an offset from mod_adr,
                    // because they live in the separate run at lvl_adr.
                    if (0 !=
                            Write_data(lvl_adr[ev_inx], this.ev_lvl[ev_inx]))
                    {
                        return;
                    }

                    if (0 !=
                            Write_data(def_adr[ev_inx], this.ev_df[ev_inx]))
                    {
                        return;
                    }

                    if (0 !=
                            Write_data(sty_adr[ev_inx],this.ev_wt[ev_inx]))
                    {
                        return;
                    }

                    if (0 !=
                            Write_data(del_adr[ev_inx], this.ev_dely[ev_inx]))
                    {
                        return;
                    }

                    // Rebuilds the word that Reading split. For example, latch 1 and action 0 give
                    // (1 << 8) | 0 = 256.
                    wt_buf = (Int16)((this.ev_lch[ev_inx] << 8) |
                                     this.ev_act[ev_inx]);
                    if (0 !=
                            Write_data(act_adr[ev_inx], wt_buf))
                    {
                        return;
                    }

                    ev_inx++;
                }
            }

            return;
        }
        #endregion "Modbus"

        #region "FP33 Event Load"
        /*Load FP33 Event Input イベント設定選択画面起動*/
        private void FP33_Event_Load(
            object sender, 
            EventArgs e)
        {
            // Prepares the dialog from the arrays that are already filled. It builds the mode
            // lists for the model, fills the wait lists, copies each value into its control,
            // applies the per-mode enabling, and then locks groups that must not be edited. op is
            // copied here from the parent's selected machine entry, and every later SRP30 test in
            // this class reads this copy.
            op = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;

            /*モデルインデックス取得*/
            ComExec(hcomid.ModelIndex, true);

            /*イベント動作選択コンボボックスの生成*/
            if ((op & MODEL_SRP30) == MODEL_SRP30)
            {
                // SRP30 models get their own mode list; every other model gets the FP33 list. The
                // same model test picks the range bounds in the cmb_evmdN_change methods.
                make_SRP30evdo_cmb(ref cmb_evmd1, false);
                make_SRP30evdo_cmb(ref cmb_evmd2, false);
                make_SRP30evdo_cmb(ref cmb_evmd3, false);
                make_SRP30evdo_cmb(ref cmb_evmd4, false);
            }
            else
            {
                make_FP33evdo_cmb(ref cmb_evmd1, false);
                make_FP33evdo_cmb(ref cmb_evmd2, false);
                make_FP33evdo_cmb(ref cmb_evmd3, false);
                make_FP33evdo_cmb(ref cmb_evmd4, false);
            }

            /*遅延回数設定コンボボックスの生成*/
            cmb_wait1.Items.Add("OFF");
            cmb_wait2.Items.Add("OFF");
            cmb_wait3.Items.Add("OFF");
            cmb_wait4.Items.Add("OFF");

            // Adding "1" to "3" after "OFF" gives each wait list four entries, so an entry's index
            // equals the wait count it stands for, with 0 meaning OFF.
            for (int inx = 1; inx < 4; inx++)
            {
                cmb_wait1.Items.Add(inx.ToString());
                cmb_wait2.Items.Add(inx.ToString());
                cmb_wait3.Items.Add(inx.ToString());
                cmb_wait4.Items.Add(inx.ToString());
            }

            /*各パラメータのセット*/
            /*遅延回数*/
            cmb_wait1.SelectedIndex = this.ev_wt[eve.EV1];
            // The stored wait count is used directly as the list index, so it must be 0 to 3 to
            // select one of the four entries.
            cmb_wait2.SelectedIndex = this.ev_wt[eve.EV2];
            cmb_wait3.SelectedIndex = this.ev_wt[eve.EV3];
            cmb_wait4.SelectedIndex = this.ev_wt[eve.EV4];

            /*動作選択*/
            cmb_evmd1.SelectedValue = this.ev_md[eve.EV1];
            // Modes are set through SelectedValue, so the stored mode code is matched against the
            // list's values rather than its positions.
            cmb_evmd2.SelectedValue = this.ev_md[eve.EV2];
            cmb_evmd3.SelectedValue = this.ev_md[eve.EV3];
            cmb_evmd4.SelectedValue = this.ev_md[eve.EV4];


            /*動作値*/
            Int16[] point = { 99, 99, 99, 99 };
            // point is 1 only for an SRP30 model whose event mode is 7 to 10; every other event
            // uses 99. For example, mode 8 on an SRP30 gives point 1, while mode 8 on any other
            // model gives 99.
            for (int inx = 0; inx < 4; inx++)
            {
                //コンバータ，電力調整器の場合、小数点1位表示とする。
                if ((((op & MODEL_SRP30) == MODEL_SRP30) &&
                     (this.ev_md[inx] > 6 && this.ev_md[inx] <= 10)))
                {
                    point[inx] = 1;
                }
            }

            txt_evlvl1.Text = parent_form.text_change(this.ev_lvl[eve.EV1],
                                                      point[eve.EV1]);

            txt_evlvl2.Text = parent_form.text_change(this.ev_lvl[eve.EV2],
                                                      point[eve.EV2]);

            txt_evlvl3.Text = parent_form.text_change(this.ev_lvl[eve.EV3],
                                                      point[eve.EV3]);

            txt_evlvl4.Text = parent_form.text_change(this.ev_lvl[eve.EV4],
                                                      point[eve.EV4]);

            /*偏差動作値*/
            txt_evdf1.Text = parent_form.text_change(this.ev_df[eve.EV1],
                                                     99);
            // Deviation values always use 99, whatever the mode or model.
            txt_evdf2.Text = parent_form.text_change(this.ev_df[eve.EV2],
                                                     99);
            txt_evdf3.Text = parent_form.text_change(this.ev_df[eve.EV3],
                                                     99);
            txt_evdf4.Text = parent_form.text_change(this.ev_df[eve.EV4],
                                                     99);

            /*動作遅延時間*/
            if (this.ev_dely[eve.EV1] == 0)
            {
                // A zero delay selects the first list entry, the single item loaded from
                // resources, instead of showing the number. Any other delay is written as text
                // with a point argument of 0.
                cmb_delay1.SelectedIndex = this.ev_dely[eve.EV1];
            }
            else
            {
                cmb_delay1.Text = parent_form.text_change(this.ev_dely[eve.EV1],
                                                          0);
            }

            if (this.ev_dely[eve.EV2] == 0)
            {
                cmb_delay2.SelectedIndex = this.ev_dely[eve.EV2];
            }
            else
            {
                cmb_delay2.Text = parent_form.text_change(this.ev_dely[eve.EV2],
                                                          0);
            }

            if (this.ev_dely[eve.EV3] == 0)
            {
                cmb_delay3.SelectedIndex = this.ev_dely[eve.EV3];
            }
            else
            {
                cmb_delay3.Text = parent_form.text_change(this.ev_dely[eve.EV3],
                                                          0);
            }

            if (this.ev_dely[eve.EV4] == 0)
            {
                cmb_delay4.SelectedIndex = this.ev_dely[eve.EV4];
            }
            else
            {
                cmb_delay4.Text = parent_form.text_change(this.ev_dely[eve.EV4],
                                                          0);
            }

            /*ラッチ*/
            cmb_lch1.SelectedIndex = this.ev_lch[eve.EV1];
            // Latch and action are plain list indexes. Each of these lists holds two resource
            // entries, so the stored value must be 0 or 1.
            cmb_lch2.SelectedIndex = this.ev_lch[eve.EV2];
            cmb_lch3.SelectedIndex = this.ev_lch[eve.EV3];
            cmb_lch4.SelectedIndex = this.ev_lch[eve.EV4];

            /*動作*/
            cmb_act1.SelectedIndex = this.ev_act[eve.EV1];
            cmb_act2.SelectedIndex = this.ev_act[eve.EV2];
            cmb_act3.SelectedIndex = this.ev_act[eve.EV3];
            cmb_act4.SelectedIndex = this.ev_act[eve.EV4];

            /*イベント割り付け変更処理*/
            cmb_evmd1_change(false);            
            // Passing false applies only the enabling rules for the loaded modes. A true argument
            // would overwrite ev_md and replace the level and deviation text with defaults,
            // discarding the values just read.
            cmb_evmd2_change(false);
            cmb_evmd3_change(false);
            cmb_evmd4_change(false);

            if ((m_op_flg & EVOP_ON) != EVOP_ON)
            {
                // Without the fourth event, its whole group stays disabled, so none of its
                // controls can be edited.
                grp_ev4.Enabled = false;
            }

            if (this.exe_flg == true)
            {
                // When exe_flg is set, all four groups are locked, matching Writing, which skips
                // every write in that state.
                grp_ev1.Enabled = false;
                grp_ev2.Enabled = false;
                grp_ev3.Enabled = false;
                grp_ev4.Enabled = false;
            }
        }
        #endregion "FP33 Event Load"

        #region "FP33 Event Close"
        /*OKボタン押下処理*/
        private void btn_ok_Click(
            object sender, 
            EventArgs e)
        {
            /*イベント動作*/
            this.ev_md[eve.EV1] = (Int16)cmb_evmd1.SelectedValue;
            // Copies every control back into the arrays, then runs the Event command through
            // ComExec. Modes are taken first, because the level point below depends on the newly
            // selected modes. The button's DialogResult is OK, so the dialog closes after this
            // handler.
            this.ev_md[eve.EV2] = (Int16)cmb_evmd2.SelectedValue;
            this.ev_md[eve.EV3] = (Int16)cmb_evmd3.SelectedValue;
            this.ev_md[eve.EV4] = (Int16)cmb_evmd4.SelectedValue;

            Int16[] point = { 99, 99, 99, 99 };
            // Same point rule as in Load, recomputed from the modes just taken from the lists.
            for (int inx = 0; inx < 4; inx++)
            {                
                //コンバータ，電力調整器の場合、小数点1位表示とする。
                if ((((op & MODEL_SRP30) == MODEL_SRP30) &&
                     (this.ev_md[inx] > 6 && this.ev_md[inx] <= 10)))
                {
                    point[inx] = 1;
                }
            }

            /*イベント動作値*/
            this.ev_lvl[eve.EV1] = (Int16)(parent_form.vol_change(txt_evlvl1.Text,
                                                                 point[eve.EV1]));

            // vol_change turns the text back into a raw value using the same point that displayed
            // it, and the result is narrowed to Int16.
            this.ev_lvl[eve.EV2] = (Int16)(parent_form.vol_change(txt_evlvl2.Text,
                                                                 point[eve.EV2]));

            this.ev_lvl[eve.EV3] = (Int16)(parent_form.vol_change(txt_evlvl3.Text,
                                                                 point[eve.EV3]));

            this.ev_lvl[eve.EV4] = (Int16)(parent_form.vol_change(txt_evlvl4.Text,
                                                                 point[eve.EV4]));
            /*イベント偏差動作値*/
            this.ev_df[eve.EV1] = (Int16)(parent_form.vol_change(txt_evdf1.Text,
                                                                99));

            // Deviation text is parsed with 99, just as it was displayed.
            this.ev_df[eve.EV2] = (Int16)(parent_form.vol_change(txt_evdf2.Text,
                                                                99));

            this.ev_df[eve.EV3] = (Int16)(parent_form.vol_change(txt_evdf3.Text,
                                                                99));

            this.ev_df[eve.EV4] = (Int16)(parent_form.vol_change(txt_evdf4.Text,
                                                                99));


            /*遅延回数*/
            this.ev_wt[eve.EV1] = (Int16)cmb_wait1.SelectedIndex;
            // The selected index is stored as the wait count, the reverse of how Load selects it.
            this.ev_wt[eve.EV2] = (Int16)cmb_wait2.SelectedIndex;
            this.ev_wt[eve.EV3] = (Int16)cmb_wait3.SelectedIndex;
            this.ev_wt[eve.EV4] = (Int16)cmb_wait4.SelectedIndex;

            /*動作遅延時間*/
            this.ev_dely[eve.EV1] = parent_form.cmb_Leave(ref cmb_delay1,
                                                           0, 9999, 0);
            // Delay text is read back through cmb_Leave with the same 0 to 9999 bounds and last
            // argument used by the delay Leave handlers.
            this.ev_dely[eve.EV2] = parent_form.cmb_Leave(ref cmb_delay2,
                                                           0, 9999, 0);
            this.ev_dely[eve.EV3] = parent_form.cmb_Leave(ref cmb_delay3,
                                                           0, 9999, 0);
            this.ev_dely[eve.EV4] = parent_form.cmb_Leave(ref cmb_delay4,
                                                           0, 9999, 0);

            /*ラッチ選択*/
            this.ev_lch[eve.EV1] = (Int16)cmb_lch1.SelectedIndex;
            // The latch and action indexes are stored separately here; Writing later packs them
            // into one word.
            this.ev_lch[eve.EV2] = (Int16)cmb_lch2.SelectedIndex;
            this.ev_lch[eve.EV3] = (Int16)cmb_lch3.SelectedIndex;
            this.ev_lch[eve.EV4] = (Int16)cmb_lch4.SelectedIndex;

            /*ACT*/
            this.ev_act[eve.EV1] = (Int16)cmb_act1.SelectedIndex;
            this.ev_act[eve.EV2] = (Int16)cmb_act2.SelectedIndex;
            this.ev_act[eve.EV3] = (Int16)cmb_act3.SelectedIndex;
            this.ev_act[eve.EV4] = (Int16)cmb_act4.SelectedIndex;

            // Runs only after every array has been updated, so the command sees the full set of
            // edited values.
            ComExec(hcomid.Event, true);

        }
        #endregion "FP33 Event Close"

        #region "FP33 Event Item Confirm"
        /*****************************
        Event動作値リーブ処理
        *****************************/
        private void txt_evlvl_Leave(object sender, EventArgs e)
        {
            // Level values are parsed and checked against the limits for the event's current mode,
            // then written back in normalized form. The range hint is cleared when focus leaves.
            //コンバータ，電力調整器の場合、小数点1位表示とする。
            Int16 point = (Int16)((((op & MODEL_SRP30) == MODEL_SRP30) && ev_md[eve.EV1] > 6 && ev_md[eve.EV1] <= 10) ? 1 : 99);
            // Takes the mode from ev_md, which cmb_evmd1_change updates on each committed
            // selection, so the decimal choice and the check follow the currently chosen mode.
            // txt_evlvl_check receives the value by ref and may replace it before it is shown
            // again.
            int value = parent_form.vol_change(txt_evlvl1.Text, point);
            txt_evlvl_check(ev_md[eve.EV1], ref value);
            // Redisplaying with the same point that was used for parsing normalizes the text,
            // which btn_ok_Click later parses again.
            txt_evlvl1.Text = parent_form.text_change((short)value, point);
            
            parent_form.Para_Rang_Label("");
        }
        /*****************************
        Event動作値エンター処理
        *****************************/
        private void txt_evlvl1_Enter(object sender, EventArgs e)
        {
            // Passes the event tag, the stored mode and the mode's display text to txt_evlvl_hint.
            // The Leave handler wired to this box clears the label afterwards.
            txt_evlvl_hint("E1",ev_md[eve.EV1],cmb_evmd1.Text);
        }

        /*****************************
        Event動作値リーブ処理
        *****************************/
        private void txt_evlvl2_Leave(object sender, EventArgs e)
        {
            //コンバータ，電力調整器の場合、小数点1位表示とする。
            Int16 point = (Int16)((((op & MODEL_SRP30) == MODEL_SRP30) && ev_md[eve.EV2] > 6 && ev_md[eve.EV2] <= 10) ? 1 : 99);
            // Same steps as for the first event, using the second event's mode slot and text box.
            int value = parent_form.vol_change(txt_evlvl2.Text, point);
            txt_evlvl_check(ev_md[eve.EV2], ref value);
            txt_evlvl2.Text = parent_form.text_change((short)value, point);

            parent_form.Para_Rang_Label("");
        }
        /*****************************
        Event動作値エンター処理
        *****************************/
        private void txt_evlvl2_Enter(object sender, EventArgs e)
        {
            // The hint uses the second event's tag and mode, so the range shown follows that
            // event's own selection.
            txt_evlvl_hint("E2", ev_md[eve.EV2], cmb_evmd2.Text);
        }

        /*****************************
        Event動作値リーブ処理
        *****************************/
        private void txt_evlvl3_Leave(object sender, EventArgs e)
        {
            //コンバータ，電力調整器の場合、小数点1位表示とする。
            Int16 point = (Int16)((((op & MODEL_SRP30) == MODEL_SRP30) && ev_md[eve.EV3] > 6 && ev_md[eve.EV3] <= 10) ? 1 : 99);
            // Same steps as for the first event, using the third event's mode slot and text box.
            int value = parent_form.vol_change(txt_evlvl3.Text, point);
            txt_evlvl_check(ev_md[eve.EV3], ref value);
            txt_evlvl3.Text = parent_form.text_change((short)value, point);

            parent_form.Para_Rang_Label("");
        }
        /*****************************
        Event動作値エンター処理
        *****************************/
        private void txt_evlvl3_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("E3", ev_md[eve.EV3], cmb_evmd3.Text);
        }

        /*****************************
        Event動作値リーブ処理
        *****************************/
        private void txt_evlvl4_Leave(object sender, EventArgs e)
        {
            //コンバータ，電力調整器の場合、小数点1位表示とする。
            Int16 point = (Int16)((((op & MODEL_SRP30) == MODEL_SRP30) && ev_md[eve.EV4] > 6 && ev_md[eve.EV4] <= 10) ? 1 : 99);
            // Same steps again for the fourth box. It can only get focus while grp_ev4 is enabled,
            // which requires EVOP_ON and a clear exe_flg.
            int value = parent_form.vol_change(txt_evlvl4.Text, point);
            txt_evlvl_check(ev_md[eve.EV4], ref value);
            txt_evlvl4.Text = parent_form.text_change((short)value, point);

            parent_form.Para_Rang_Label("");
        }
        /*****************************
        Event動作値エンター処理
        *****************************/
        private void txt_evlvl4_Enter(object sender, EventArgs e)
        {
            txt_evlvl_hint("E4", ev_md[eve.EV4], cmb_evmd4.Text);
        }

        /*****************************
        Event偏差動作値リーブ処理
        *****************************/
        private void txt_evdf_Leave(object sender, EventArgs e)
        {
            // vol_check gets the same 1 to 9999 bounds that the Enter handler shows in the range
            // label. It receives the value by ref, and the result is redisplayed with 99.
            int value = parent_form.vol_change(txt_evdf1.Text, 99);
            parent_form.vol_check(ref value, 1, 9999);
            txt_evdf1.Text = parent_form.text_change((short)value, 99);

            parent_form.Para_Rang_Label("");
        }
        /*****************************
        Event偏差動作値エンター処理
        *****************************/
        private void txt_evdf1_Enter(object sender, EventArgs e)
        {
            // Range text shown while this box has focus; txt_evdf_Leave clears it.
            parent_form.Para_Rang_Label("E1_d (1 - 9999 Unit)");
        }

        /*****************************
        Event偏差動作値リーブ処理
        *****************************/
        private void txt_evdf2_Leave(object sender, EventArgs e)
        {
            // Same parse, check and redisplay as for the first deviation box, with the same
            // bounds.
            int value = parent_form.vol_change(txt_evdf2.Text, 99);
            parent_form.vol_check(ref value, 1, 9999);
            txt_evdf2.Text = parent_form.text_change((short)value, 99);

            parent_form.Para_Rang_Label("");

        }
        /*****************************
        Event偏差動作値エンター処理
        *****************************/
        private void txt_evdf2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E2_d (1 - 9999 Unit)");
        }

        /*****************************
        Event偏差動作値リーブ処理
        *****************************/
        private void txt_evdf3_Leave(object sender, EventArgs e)
        {
            // The third deviation box uses the same bounds and point as the others.
            int value = parent_form.vol_change(txt_evdf3.Text, 99);
            parent_form.vol_check(ref value, 1, 9999);
            txt_evdf3.Text = parent_form.text_change((short)value, 99);

            parent_form.Para_Rang_Label("");
        }
        /*****************************
        Event偏差動作値エンター処理
        *****************************/
        private void txt_evdf3_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E3_d (1 - 9999 Unit)");
        }

        /*****************************
        Event偏差動作値リーブ処理
        *****************************/
        private void txt_evdf4_Leave(object sender, EventArgs e)
        {
            // The fourth deviation box uses the same bounds and point as the others.
            int value = parent_form.vol_change(txt_evdf4.Text, 99);
            parent_form.vol_check(ref value, 1, 9999);
            txt_evdf4.Text = parent_form.text_change((short)value, 99);

            parent_form.Para_Rang_Label("");
        }
        /*****************************
        Event偏差動作値エンター処理
        *****************************/
        private void txt_evdf4_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E4_d (1 - 9999 Unit)");
        }

        /*****************************
        動作遅延時間リーブ処理
        *****************************/
        private void cmb_delay1_Leave(object sender, EventArgs e)
        {
            // Unlike the level and deviation boxes, the delay handler stores its result in ev_dely
            // at once. btn_ok_Click reads the same combo again with the same bounds.
            ev_dely[eve.EV1] = parent_form.cmb_Leave(ref cmb_delay1, 0, 9999, 0);

            parent_form.Para_Rang_Label("");

        }
        /*****************************
        動作遅延時間エンター処理
        *****************************/
        private void cmb_delay1_Enter(object sender, EventArgs e)
        {
            // The hint includes Off, which corresponds to a stored 0; Load shows that as the
            // list's single entry.
            parent_form.Para_Rang_Label("E1_dL (Off, 1 - 9999 Sec)");
        }

        /*****************************
        動作遅延時間リーブ処理
        *****************************/
        private void cmb_delay2_Leave(object sender, EventArgs e)
        {
            // Same bounds and immediate store as for the first delay, into the second event's
            // slot.
            ev_dely[eve.EV2] = parent_form.cmb_Leave(ref cmb_delay2, 0, 9999, 0);

            parent_form.Para_Rang_Label("");

        }
        /*****************************
        動作遅延時間エンター処理
        *****************************/
        private void cmb_delay2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E2_dL (Off, 1 - 9999 Sec)");
        }

        /*****************************
        動作遅延時間リーブ処理
        *****************************/
        private void cmb_delay3_Leave(object sender, EventArgs e)
        {
            // Same bounds and immediate store, into the third event's slot.
            ev_dely[eve.EV3] = parent_form.cmb_Leave(ref cmb_delay3, 0, 9999, 0);

            parent_form.Para_Rang_Label("");

        }
        /*****************************
        動作遅延時間エンター処理
        *****************************/
        private void cmb_delay3_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E3_dL (Off, 1 - 9999 Sec)");
        }

        /*****************************
        動作遅延時間リーブ処理
        *****************************/
        private void cmb_delay4_Leave(object sender, EventArgs e)
        {
            // Same bounds and immediate store, into the fourth event's slot.
            ev_dely[eve.EV4] = parent_form.cmb_Leave(ref cmb_delay4, 0, 9999, 0);

            parent_form.Para_Rang_Label("");

        }
        /*****************************
        動作遅延時間エンター処理
        *****************************/
        private void cmb_delay4_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E4_dL (Off, 1 - 9999 Sec)");
        }

        #region "Event Confirmatio"
        /// <summary>
        /// Applies the mode choice for the first event. With flg true (a user commit), it stores
        /// the mode, resets the level to the default from ini_ev_data_get for that mode, and resets
        /// the deviation to 20. With false (from Load), it keeps the loaded values. Either way, it
        /// then enables or disables the event's fields according to the mode range for the model.
        /// </summary>
        public void cmb_evmd1_change(bool flg=true)
        {
            Int16 a = 0;
            Int16 point = 99;
          
            if(flg==true)
            {
                // The new mode is stored before the point test below, so the decimal choice uses
                // the new mode rather than the old one.
                ev_md[eve.EV1] = (Int16)cmb_evmd1.SelectedValue;
                
                //コンバータ，電力調整器の場合、小数点1位表示とする。
                if ((((op & MODEL_SRP30) == MODEL_SRP30) &&
                     (this.ev_md[eve.EV1] > 6 && this.ev_md[eve.EV1] <= 10)))
                {
                    point = 1;
                }

                // Default level for the new mode, shown with that mode's point. For example,
                // switching an SRP30 event to mode 9 displays the default with point 1.
                a = ini_ev_data_get(ev_md[eve.EV1]);                

                txt_evlvl1.Text = parent_form.text_change(a, point);
                // Deviation restarts at 20, shown with 99 like every deviation.
                txt_evdf1.Text = parent_form.text_change(20, 99);
            }


            // Modes above EVDO.OFF1, up to the model's end value, make every field of the event
            // editable. Any other mode disables them all, and the FUL range among those modes then
            // turns wait and latch back on.
            if ((op & MODEL_SRP30) == MODEL_SRP30)
            {
                if ((Int16)cmb_evmd1.SelectedValue > cmb_value.EVDO.OFF1 &&
                    (Int16)cmb_evmd1.SelectedValue <= 
                                       cmb_value.SRP30.SRP30_EVDO_END)
                {
                    txt_evlvl1.Enabled = true; 
                    txt_evdf1.Enabled = true;

                    // A count of cmb_value.Event.Two means an earlier FUL choice trimmed the list.
                    // Adding "2" and "3" back restores four entries, so the index again equals the
                    // wait count.
                    if (cmb_wait1.Items.Count == cmb_value.Event.Two)
                    {
                        cmb_wait1.Items.Add("2");
                        cmb_wait1.Items.Add("3");
                    }
                    cmb_wait1.Enabled = true;
                    cmb_delay1.Enabled = true;
                    cmb_lch1.Enabled = true;
                }
                else
                {
                    txt_evlvl1.Enabled = false;
                    txt_evdf1.Enabled = false;
                    cmb_wait1.Enabled = false;
                    cmb_delay1.Enabled = false;
                    cmb_lch1.Enabled = false;

                    /*FUL系の場合*/
                    if (((Int16)cmb_evmd1.SelectedValue >=
                    cmb_value.EVDO.Full.FUL1_FA_L4_FB_ST) &&
                  ((Int16)cmb_evmd1.SelectedValue <=
                    cmb_value.EVDO.Full.FUL1_FB_L4_FB_SB))
                    {
                        if (cmb_wait1.Items.Count == cmb_value.Event.Four)
                        {
                            // A selection of "2" or "3" is moved to "OFF" before those entries go,
                            // so the selection never points at a removed entry. For example, wait
                            // index 3 becomes 0.
                            if (cmb_wait1.SelectedIndex >= cmb_value.Event.Two)
                            {
                                cmb_wait1.SelectedIndex = 0;
                            }
                            // Entries are removed by their text, which matches the strings Load
                            // added, leaving only "OFF" and "1" for FUL modes.
                            cmb_wait1.Items.Remove("2");
                            cmb_wait1.Items.Remove("3");
                        }
                        // Wait and latch stay editable for FUL modes, while level, deviation and
                        // delay remain disabled.
                        cmb_wait1.Enabled = true;
                        cmb_lch1.Enabled = true;
                    }

                }
            }
            else
            {                
                // Non-SRP30 models use EVDO.NON_END as the end of the editable range, and use the
                // EVDO.Non FUL bounds further down.
                if ((Int16)cmb_evmd1.SelectedValue > cmb_value.EVDO.OFF1 &&
                    (Int16)cmb_evmd1.SelectedValue <= 
                                             cmb_value.EVDO.NON_END)
                {
                    txt_evlvl1.Enabled = true; 
                    txt_evdf1.Enabled = true;

                    if (cmb_wait1.Items.Count == cmb_value.Event.Two)
                    {
                        cmb_wait1.Items.Add("2");
                        cmb_wait1.Items.Add("3");
                    }
                    cmb_wait1.Enabled = true;
                    cmb_delay1.Enabled = true;
                    cmb_lch1.Enabled = true;
                }
                else
                {
                    txt_evlvl1.Enabled = false;
                    txt_evdf1.Enabled = false;
                    cmb_wait1.Enabled = false;
                    cmb_delay1.Enabled = false;
                    cmb_lch1.Enabled = false;

                    /*FUL系の場合*/
                    if (((Int16)cmb_evmd1.SelectedValue >=
                        cmb_value.EVDO.Non.MIN_FUL) &&
                      ((Int16)cmb_evmd1.SelectedValue <=
                            cmb_value.EVDO.Non.MAX_FUL))
                    {
                        if (cmb_wait1.Items.Count == cmb_value.Event.Four)
                        {
                            if (cmb_wait1.SelectedIndex >=  cmb_value.Event.Two)
                            {
                                cmb_wait1.SelectedIndex = 0;
                            }
                            cmb_wait1.Items.Remove("2");
                            cmb_wait1.Items.Remove("3");
                        }
                        cmb_wait1.Enabled = true;
                        cmb_lch1.Enabled = true;
                    }

                }
            
            }
        }

        /// <summary>
        /// Raised only by a user-committed change. Load's programmatic SelectedValue assignments do
        /// not raise SelectionChangeCommitted, so they never trigger the default reset.
        /// </summary>
        private void cmb_evmd1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_evmd1_change();
        }

        /// <summary>
        /// Same rules as cmb_evmd1_change, applied to the second event's controls and its ev_md
        /// slot.
        /// </summary>
        public void cmb_evmd2_change(bool flg = true)
        {
            Int16 a = 0;
            Int16 point = 99;

            if (flg == true)
            {
                ev_md[eve.EV2] = (Int16)cmb_evmd2.SelectedValue;
                
                //コンバータ，電力調整器の場合、小数点1位表示とする。
                if ((((op & MODEL_SRP30) == MODEL_SRP30) &&
                     (this.ev_md[eve.EV2] > 6 && this.ev_md[eve.EV2] <= 10)))
                {
                    point = 1;
                }

                // The second event's level default also follows its new mode, with the point just
                // chosen.
                a = ini_ev_data_get(ev_md[eve.EV2]);                

                txt_evlvl2.Text = parent_form.text_change(a, point);
                txt_evdf2.Text = parent_form.text_change(20, 99);
            }

            if ((op & MODEL_SRP30) == MODEL_SRP30)
            {
                if ((Int16)cmb_evmd2.SelectedValue > cmb_value.EVDO.OFF1 &&
                    (Int16)cmb_evmd2.SelectedValue <= 
                                      cmb_value.SRP30.SRP30_EVDO_END)
                {
                    txt_evlvl2.Enabled = true; 
                    txt_evdf2.Enabled = true;

                    if (cmb_wait2.Items.Count == cmb_value.Event.Two)
                    {
                        cmb_wait2.Items.Add("2");
                        cmb_wait2.Items.Add("3");
                    }
                    cmb_wait2.Enabled = true;
                    cmb_delay2.Enabled = true;
                    cmb_lch2.Enabled = true;
                }
                else
                {
                    txt_evlvl2.Enabled = false;
                    txt_evdf2.Enabled = false;
                    cmb_wait2.Enabled = false;
                    cmb_delay2.Enabled = false;
                    cmb_lch2.Enabled = false;

                    /*FUL系の場合*/
                    if (((Int16)cmb_evmd2.SelectedValue >=
                    cmb_value.EVDO.Full.FUL1_FA_L4_FB_ST) &&
                      ((Int16)cmb_evmd2.SelectedValue <=
                            cmb_value.EVDO.Full.FUL1_FB_L4_FB_SB))
                    {
                        // Same FUL trimming as for the first event, so index and wait count stay
                        // equal.
                        if (cmb_wait2.Items.Count == cmb_value.Event.Four)
                        {
                            if (cmb_wait2.SelectedIndex >= cmb_value.Event.Two)
                            {
                                cmb_wait2.SelectedIndex = 0;
                            }
                            cmb_wait2.Items.Remove("2");
                            cmb_wait2.Items.Remove("3");
                        }
                        cmb_wait2.Enabled = true;
                        cmb_lch2.Enabled = true;
                    }

                }

            }
            else
            {

                if ((Int16)cmb_evmd2.SelectedValue > cmb_value.EVDO.OFF1 &&
                    (Int16)cmb_evmd2.SelectedValue <= 
                                    cmb_value.EVDO.NON_END)
                {
                    txt_evlvl2.Enabled = true; 
                    txt_evdf2.Enabled = true;

                    if (cmb_wait2.Items.Count == cmb_value.Event.Two)
                    {
                        cmb_wait2.Items.Add("2");
                        cmb_wait2.Items.Add("3");
                    }
                    cmb_wait2.Enabled = true;
                    cmb_delay2.Enabled = true;
                    cmb_lch2.Enabled = true;
                }
                else
                {
                    txt_evlvl2.Enabled = false;
                    txt_evdf2.Enabled = false;
                    cmb_wait2.Enabled = false;
                    cmb_delay2.Enabled = false;
                    cmb_lch2.Enabled = false;

                    /*FUL系の場合*/
                    if (((Int16)cmb_evmd2.SelectedValue >=
                        cmb_value.EVDO.Non.MIN_FUL) &&
                      ((Int16)cmb_evmd2.SelectedValue <= 
                        cmb_value.EVDO.Non.MAX_FUL))
                    {
                        if (cmb_wait2.Items.Count == cmb_value.Event.Four)
                        {
                            if (cmb_wait2.SelectedIndex >= cmb_value.Event.Two)
                            {
                                cmb_wait2.SelectedIndex = 0;
                            }

                            cmb_wait2.Items.Remove("2");
                            cmb_wait2.Items.Remove("3");
                        }
                        cmb_wait2.Enabled = true;
                        cmb_lch2.Enabled = true;
                    }

                }
            }
            
        }

        /// <summary>
        /// Only a user commit reaches here, so the second event's defaults reset only when the user
        /// picks a mode.
        /// </summary>
        private void cmb_evmd2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_evmd2_change();
        }

        /// <summary>
        /// Same rules as cmb_evmd1_change, applied to the third event's controls and its ev_md
        /// slot.
        /// </summary>
        public void cmb_evmd3_change(bool flg = true)
        {
            Int16 a = 0;
            Int16 point = 99;
          
            if (flg == true)
            {
                ev_md[eve.EV3] = (Int16)cmb_evmd3.SelectedValue;
                
                //コンバータ，電力調整器の場合、小数点1位表示とする。
                if ((((op & MODEL_SRP30) == MODEL_SRP30) &&
                     (this.ev_md[eve.EV3] > 6 && this.ev_md[eve.EV3] <= 10)))
                {
                    point = 1;
                }

                a = ini_ev_data_get(ev_md[eve.EV3]);                

                txt_evlvl3.Text = parent_form.text_change(a, point);
                txt_evdf3.Text = parent_form.text_change(20, 99);
            }

            if ((op & MODEL_SRP30) == MODEL_SRP30)
            {
                if ((Int16)cmb_evmd3.SelectedValue > cmb_value.EVDO.OFF1 &&
                    (Int16)cmb_evmd3.SelectedValue <= 
                               cmb_value.SRP30.SRP30_EVDO_END)
                {
                    txt_evlvl3.Enabled = true; 
                    txt_evdf3.Enabled = true;

                    if (cmb_wait3.Items.Count == cmb_value.Event.Two)
                    {
                        cmb_wait3.Items.Add("2");
                        cmb_wait3.Items.Add("3");
                    }
                    cmb_wait3.Enabled = true;
                    cmb_delay3.Enabled = true;
                    cmb_lch3.Enabled = true;
                }
                else
                {
                    txt_evlvl3.Enabled = false;
                    txt_evdf3.Enabled = false;
                    cmb_wait3.Enabled = false;
                    cmb_delay3.Enabled = false;
                    cmb_lch3.Enabled = false;

                    /*FUL系の場合*/
                    if (((Int16)cmb_evmd3.SelectedValue >=
                     cmb_value.EVDO.Full.FUL1_FA_L4_FB_ST) &&
                   ((Int16)cmb_evmd3.SelectedValue <=
                     cmb_value.EVDO.Full.FUL1_FB_L4_FB_SB))
                    {
                        // Same FUL trimming for the third wait list: any selection above "1"
                        // returns to "OFF" before removal.
                        if (cmb_wait3.Items.Count == cmb_value.Event.Four)
                        {
                            if (cmb_wait3.SelectedIndex >= cmb_value.Event.Two)
                            {
                                cmb_wait3.SelectedIndex = 0;
                            }
                            cmb_wait3.Items.Remove("2");
                            cmb_wait3.Items.Remove("3");
                        }
                        cmb_wait3.Enabled = true;
                        cmb_lch3.Enabled = true;
                    }

                }
            }
            else
            {
                if ((Int16)cmb_evmd3.SelectedValue > cmb_value.EVDO.OFF1 &&
                    (Int16)cmb_evmd3.SelectedValue <= 
                                      cmb_value.EVDO.NON_END)
                {
                    txt_evlvl3.Enabled = true; 
                    txt_evdf3.Enabled = true;

                    if (cmb_wait3.Items.Count == cmb_value.Event.Two)
                    {
                        cmb_wait3.Items.Add("2");
                        cmb_wait3.Items.Add("3");
                    }
                    cmb_wait3.Enabled = true;
                    cmb_delay3.Enabled = true;
                    cmb_lch3.Enabled = true;
                }
                else
                {
                    txt_evlvl3.Enabled = false;
                    txt_evdf3.Enabled = false;
                    cmb_wait3.Enabled = false;
                    cmb_delay3.Enabled = false;
                    cmb_lch3.Enabled = false;

                    /*FUL系の場合*/
                    if (((Int16)cmb_evmd3.SelectedValue >=
                       cmb_value.EVDO.Non.MIN_FUL) &&
                     ((Int16)cmb_evmd3.SelectedValue <=
                        cmb_value.EVDO.Non.MAX_FUL))
                    {
                        if (cmb_wait3.Items.Count == cmb_value.Event.Four)
                        {
                            if (cmb_wait3.SelectedIndex >= cmb_value.Event.Two)
                            {
                                cmb_wait3.SelectedIndex = 0;
                            }
                            cmb_wait3.Items.Remove("2");
                            cmb_wait3.Items.Remove("3");
                        }
                        cmb_wait3.Enabled = true;
                        cmb_lch3.Enabled = true;
                    }

                }
            }
            
        }

        /// <summary>
        /// Only a user commit reaches here, so the third event's defaults reset only when the user
        /// picks a mode.
        /// </summary>
        private void cmb_evmd3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_evmd3_change();
        }

        /// <summary>
        /// Same rules as cmb_evmd1_change, applied to the fourth event's controls and its ev_md
        /// slot. Load still calls it when the fourth event is absent, but then the whole group is
        /// disabled afterwards.
        /// </summary>
        public void cmb_evmd4_change(bool flg = true)
        {
            Int16 a = 0;
            Int16 point = 99;

            if (flg == true)
            {
                ev_md[eve.EV4] = (Int16)cmb_evmd4.SelectedValue;
                
                //コンバータ，電力調整器の場合、小数点1位表示とする。
                if ((((op & MODEL_SRP30) == MODEL_SRP30) &&
                     (this.ev_md[eve.EV4] > 6 && this.ev_md[eve.EV4] <= 10)))
                {
                    point = 1;
                }

                a = ini_ev_data_get(ev_md[eve.EV4]);               

                txt_evlvl4.Text = parent_form.text_change(a, point);
                txt_evdf4.Text = parent_form.text_change(20, 99);
            }

            if ((op & MODEL_SRP30) == MODEL_SRP30)
            {
                if ((Int16)cmb_evmd4.SelectedValue > cmb_value.EVDO.OFF1 &&
                    (Int16)cmb_evmd4.SelectedValue <= 
                                    cmb_value.SRP30.SRP30_EVDO_END)
                {
                    txt_evlvl4.Enabled = true; 
                    txt_evdf4.Enabled = true;

                    if (cmb_wait4.Items.Count == cmb_value.Event.Two)
                    {
                        cmb_wait4.Items.Add("2");
                        cmb_wait4.Items.Add("3");
                    }
                    cmb_wait4.Enabled = true;
                    cmb_delay4.Enabled = true;
                    cmb_lch4.Enabled = true;
                }
                else
                {
                    txt_evlvl4.Enabled = false;
                    txt_evdf4.Enabled = false;
                    cmb_wait4.Enabled = false;
                    cmb_delay4.Enabled = false;
                    cmb_lch4.Enabled = false;

                    /*FUL系の場合*/
                    if (((Int16)cmb_evmd4.SelectedValue >=
                        cmb_value.EVDO.Full.FUL1_FA_L4_FB_ST) &&
                       ((Int16)cmb_evmd4.SelectedValue <=
                        cmb_value.EVDO.Full.FUL1_FB_L4_FB_SB))
                    {
                        // Same FUL trimming for the fourth wait list, keeping the selection on a
                        // remaining entry.
                        if (cmb_wait4.Items.Count == cmb_value.Event.Four)
                        {
                            if (cmb_wait4.SelectedIndex >= cmb_value.Event.Two)
                            {
                                cmb_wait4.SelectedIndex = 0;
                            }
                            cmb_wait4.Items.Remove("2");
                            cmb_wait4.Items.Remove("3");
                        }
                        cmb_wait4.Enabled = true;
                        cmb_lch4.Enabled = true;
                    }

                }
            }
            else
            {
                if ((Int16)cmb_evmd4.SelectedValue > cmb_value.EVDO.OFF1 &&
                    (Int16)cmb_evmd4.SelectedValue <= 
                                           cmb_value.EVDO.NON_END)
                {
                    txt_evlvl4.Enabled = true; 
                    txt_evdf4.Enabled = true;

                    if (cmb_wait4.Items.Count == cmb_value.Event.Two)
                    {
                        cmb_wait4.Items.Add("2");
                        cmb_wait4.Items.Add("3");
                    }
                    cmb_wait4.Enabled = true;
                    cmb_delay4.Enabled = true;
                    cmb_lch4.Enabled = true;
                }
                else
                {
                    txt_evlvl4.Enabled = false;
                    txt_evdf4.Enabled = false;
                    cmb_wait4.Enabled = false;
                    cmb_delay4.Enabled = false;
                    cmb_lch4.Enabled = false;

                    /*FUL系の場合*/
                    if (((Int16)cmb_evmd4.SelectedValue >=
                        cmb_value.EVDO.Non.MIN_FUL) &&
                       ((Int16)cmb_evmd4.SelectedValue <=
                        cmb_value.EVDO.Non.MAX_FUL))
                    {
                        if (cmb_wait4.Items.Count == cmb_value.Event.Four)
                        {
                            if (cmb_wait4.SelectedIndex >=  cmb_value.Event.Two)
                            {
                                cmb_wait4.SelectedIndex = 0;
                            }
                            cmb_wait4.Items.Remove("2");
                            cmb_wait4.Items.Remove("3");
                        }
                        cmb_wait4.Enabled = true;
                        cmb_lch4.Enabled = true;
                    }

                }
            }
        }  

        /// <summary>
        /// This list can only be committed while grp_ev4 is enabled, which requires EVOP_ON and a
        /// clear exe_flg.
        /// </summary>
        private void cmb_evmd4_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmb_evmd4_change();
        }
        #endregion "Event Confirmatio"

        #endregion "FP33 Event Item Confirm"
    }
}
