/*
 * Samples monitored values of each machine into fixed-size graph buffers on a timer, paces CSV
 * record writes, and builds the per-series button panels with their click handlers for the
 * selected machine. On each tick timer_Graph_Tick appends one sample for each machine that is due
 * and calls plotinit when the tree view is on a matching node. It then decides which indices
 * csv_file_Write gets on this tick. MRH57_Button and SR80_Button read m_op_flg of the machine at
 * m_sel_index, count the visible entries, then create that many buttons, so their two passes must
 * agree. Every click handler below opens a modal dialog built with this form and then calls
 * Para_Rang_Label with an empty string, and make_MRH57ev_cmb fills a combo box from a fixed event
 * table filtered by the same option word.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Linq.Expressions;


using System.Windows.Forms.DataVisualization.Charting;

namespace priroza
{
    public partial class Priroza : Form
    {
        /********************************************************************/
        /* グラフ監視用プログラム                                   　　　　　　　　　　　　*/
        /********************************************************************/
        private void timer_Graph_Tick(Object sender, EventArgs e)
        {
            // Runs once per timer tick. interval_cnt is the shared tick counter: it picks which
            // machines take a sample on this tick and, when it reaches CNT_1MIN, is reset and
            // advances csv_cnt. All buffers, counters and CSV cursors touched here are form
            // fields, so their state carries over from one tick to the next.
            int ii;

            interval_cnt++;
            // ii indexes both m_machine_type and m_machine_type.m_info, so the two must stay in
            // the same order and have at least as many entries as this loop visits.
            for (ii = 0; ii < m_machine_type.Count; ii++)
            {
                // Machines whose m_moni_flg is false take no samples and keep their buffers and
                // count as they are. The modulus below needs every rate_cnt entry used to be
                // nonzero. Example: with a rate_cnt value of 4, a machine samples when
                // interval_cnt is 4, 8, 12 and so on. Because the counter restarts at 0 after
                // CNT_1MIN, a CNT_1MIN of 10 gives samples at 4 and 8, the reset at 10, then the
                // next sample at 4 again, a gap of 6 ticks.
                if (m_machine_type[ii].m_moni_flg == true)
                {
                    // サンプリングレートごとに起動。
                    if ((interval_cnt % rate_cnt[m_machine_type[ii].m_graph_rate]) == 0)
                    {
                        int j;
                        DateTime now;

                        // One timestamp is taken per sample, so every buffer slot written in this
                        // pass lines up with the same time text in m_graph_time. ToLongTimeString
                        // formats with the current culture and carries no date.
                        now = System.DateTime.Now;
                        String now_ts = now.ToLongTimeString();

                        // Each monitor slot j is routed by its graph_flg: 1 fills m_graph_pv and
                        // the time column, 2 fills m_graph_sv, 3 and 4 fill m_graph_out1 and
                        // m_graph_out2, 6 fills m_graph_ptn and 7 fills m_graph_step. Any other
                        // value, 5 included, is not graphed. If two slots carry the same flag,
                        // while filling the later slot overwrites the same index; once full, each
                        // such slot shifts the buffer again, so one sample takes two positions.
                        for (j = 0; j < Brivaria_type.MONITER_SIZE; j++)
                        {
                            // The time column is written only in this branch, so a machine with no
                            // flag-1 slot never updates m_graph_time.
                            if (m_machine_type[ii].m_monitor_com[j].graph_flg == 1)
                            {
                                // Two modes: until the count reaches GRAPH_SIZE the value goes at
                                // the next free index; after that the buffer is a sliding window
                                // whose oldest value sits at index 0. Example with a GRAPH_SIZE of
                                // 4: a full buffer [a,b,c,d] receiving e becomes [b,c,d,e].
                                if (m_machine_type.m_info[ii].m_graph_cnt < Brivaria_type.GRAPH_SIZE)
                                {
                                    m_machine_type[ii].m_graph_time[m_machine_type[ii].m_graph_cnt] = now_ts;
                                }
                                else
                                {
                                    int i;

                                    // The shift copies GRAPH_SIZE-1 elements, and it is repeated
                                    // for every graphed slot on every sample once the buffer is
                                    // full.
                                    for (i = 0; i < Brivaria_type.GRAPH_SIZE - 1; i++)
                                    {
                                        m_machine_type[ii].m_graph_time[i] = m_machine_type[ii].m_graph_time[i + 1];
                                    }
                                    m_machine_type[ii].m_graph_time[Brivaria_type.GRAPH_SIZE - 1] = now_ts;
                                }

                                if (m_machine_type.m_info[ii].m_graph_cnt < Brivaria_type.GRAPH_SIZE)
                                {
                                    m_machine_type[ii].m_graph_pv[m_machine_type[ii].m_graph_cnt] = m_machine_type[ii].m_monitor_com[j].data;
                                }
                                else
                                {
                                    int i;

                                    for (i = 0; i < Brivaria_type.GRAPH_SIZE - 1; i++)
                                    {
                                        m_machine_type[ii].m_graph_pv[i] = m_machine_type[ii].m_graph_pv[i + 1];
                                    }
                                    m_machine_type[ii].m_graph_pv[Brivaria_type.GRAPH_SIZE - 1] = m_machine_type[ii].m_monitor_com[j].data;
                                }
                            }

                            if (m_machine_type[ii].m_monitor_com[j].graph_flg == 2)
                            {
                                if (m_machine_type.m_info[ii].m_graph_cnt < Brivaria_type.GRAPH_SIZE)
                                {
                                    m_machine_type[ii].m_graph_sv[m_machine_type[ii].m_graph_cnt] = m_machine_type[ii].m_monitor_com[j].data;
                                }
                                else
                                {
                                    int i;

                                    for (i = 0; i < Brivaria_type.GRAPH_SIZE - 1; i++)
                                    {
                                        m_machine_type[ii].m_graph_sv[i] = m_machine_type[ii].m_graph_sv[i + 1];
                                    }
                                    m_machine_type[ii].m_graph_sv[Brivaria_type.GRAPH_SIZE - 1] = m_machine_type[ii].m_monitor_com[j].data;
                                }
                            }
                            if (m_machine_type[ii].m_monitor_com[j].graph_flg == 3)
                            {
                                if (m_machine_type.m_info[ii].m_graph_cnt < Brivaria_type.GRAPH_SIZE)
                                {
                                    // Flags 3, 4, 6 and 7 store the value cast to short, while
                                    // flags 1 and 2 store it as it is.
                                    m_machine_type[ii].m_graph_out1[m_machine_type[ii].m_graph_cnt] = (short)m_machine_type[ii].m_monitor_com[j].data;
                                }
                                else
                                {
                                    int i;

                                    for (i = 0; i < Brivaria_type.GRAPH_SIZE - 1; i++)
                                    {
                                        m_machine_type[ii].m_graph_out1[i] = m_machine_type[ii].m_graph_out1[i + 1];
                                    }
                                    m_machine_type[ii].m_graph_out1[Brivaria_type.GRAPH_SIZE - 1] = (short)m_machine_type[ii].m_monitor_com[j].data;
                                }
                            }
                            if (m_machine_type[ii].m_monitor_com[j].graph_flg == 4)
                            {
                                if (m_machine_type.m_info[ii].m_graph_cnt < Brivaria_type.GRAPH_SIZE)
                                {
                                    m_machine_type[ii].m_graph_out2[m_machine_type[ii].m_graph_cnt] = (short)m_machine_type[ii].m_monitor_com[j].data;
                                }
                                else
                                {
                                    int i;

                                    for (i = 0; i < Brivaria_type.GRAPH_SIZE - 1; i++)
                                    {
                                        m_machine_type[ii].m_graph_out2[i] = m_machine_type[ii].m_graph_out2[i + 1];
                                    }
                                    m_machine_type[ii].m_graph_out2[Brivaria_type.GRAPH_SIZE - 1] = (short)m_machine_type[ii].m_monitor_com[j].data;
                                }
                            }
                            if (m_machine_type[ii].m_monitor_com[j].graph_flg == 6)
                            {
                                if (m_machine_type.m_info[ii].m_graph_cnt < Brivaria_type.GRAPH_SIZE)
                                {
                                    m_machine_type[ii].m_graph_ptn[m_machine_type[ii].m_graph_cnt] = (short)m_machine_type[ii].m_monitor_com[j].data;
                                }
                                else
                                {
                                    int i;

                                    for (i = 0; i < Brivaria_type.GRAPH_SIZE - 1; i++)
                                    {
                                        m_machine_type[ii].m_graph_ptn[i] = m_machine_type[ii].m_graph_ptn[i + 1];
                                    }
                                    m_machine_type[ii].m_graph_ptn[Brivaria_type.GRAPH_SIZE - 1] = (short)m_machine_type[ii].m_monitor_com[j].data;
                                }
                            }
                            if (m_machine_type[ii].m_monitor_com[j].graph_flg == 7)
                            {
                                if (m_machine_type.m_info[ii].m_graph_cnt < Brivaria_type.GRAPH_SIZE)
                                {
                                    m_machine_type[ii].m_graph_step[m_machine_type[ii].m_graph_cnt] = (short)m_machine_type[ii].m_monitor_com[j].data;
                                }
                                else
                                {
                                    int i;

                                    for (i = 0; i < Brivaria_type.GRAPH_SIZE - 1; i++)
                                    {
                                        m_machine_type[ii].m_graph_step[i] = m_machine_type[ii].m_graph_step[i + 1];
                                    }
                                    m_machine_type[ii].m_graph_step[Brivaria_type.GRAPH_SIZE - 1] = (short)m_machine_type[ii].m_monitor_com[j].data;
                                }
                            }
                        }
                        // The count moves once per sample, not once per slot, so all buffers of a
                        // machine share one fill position. It stops at GRAPH_SIZE, which sends
                        // every later sample down the shifting path. Example: a count of
                        // GRAPH_SIZE-1 takes one more sample at the last index and becomes
                        // GRAPH_SIZE, and from then on stays there.
                        m_machine_type.m_info[ii].m_graph_cnt++;
                        if (m_machine_type.m_info[ii].m_graph_cnt >= Brivaria_type.GRAPH_SIZE)
                        {
                            m_machine_type.m_info[ii].m_graph_cnt = Brivaria_type.GRAPH_SIZE;
                        }

                        // The chart is redrawn only while a node under the NODE_DRATELIO parent is
                        // selected in the tree. In any other view the buffers still fill, but
                        // nothing is plotted.
                        if ((treeMachineView.SelectedNode != null)
                            && (treeMachineView.SelectedNode.Parent != null)
                            && (treeMachineView.SelectedNode.Parent.Text == Properties.Resources.NODE_DRATELIO))
                        {
                            // plotinit runs inside the machine loop, so on a tick when several
                            // machines sample while the view matches, it is called once for each
                            // of them.
                            plotinit();
                        }
                    }
                }
            }

            // csv_w_flg is set on every tick, whether or not any machine sampled.
            csv_w_flg = true;	// データをCSVに書き出して良いよ。
            // When interval_cnt reaches CNT_1MIN it restarts at 0 and csv_cnt counts one more
            // wrap. The reset comes after this tick's sampling check, so a tick whose counter
            // equals CNT_1MIN can still sample.
            if (interval_cnt >= CNT_1MIN)
            {
                interval_cnt = 0;
                csv_cnt++;
            }

            // 通信読み出し間隔のチェック
            if (csv_wing == false)
            {
                // Elapsed time since csv_wtime, which is kept as text and parsed with the current
                // culture on each tick; DateTime.Parse throws FormatException if it does not hold
                // a date and time. Once m_csv_srate seconds have passed, csv_wing starts a write
                // burst that the else branch below works through one cursor step per tick.
                TimeSpan sp = (DateTime.Now - DateTime.Parse(csv_wtime));
                if (sp.TotalSeconds >= m_csv_srate)
                {
                    csv_wing = true;    // 書き込んじゃうよ。
                }
            }

            // With m_csv_rate 0 the burst flag is not consulted and one machine index is written
            // per tick, round robin. Example with three machines: successive ticks write indices
            // 0, 1, 2, 0, 1 and so on.
            if (m_csv_rate == 0)
            {
                csv_file_Write(m_csv_inx);
                m_csv_inx++;
                if (m_csv_inx >= m_machine_type.Count)
                {
                    m_csv_inx = 0;
                }
            }
            else
            {
                if (csv_wing == true)
                {
                    // During a burst each tick writes m_csv_wloop indices spaced m_csv_srate
                    // apart, starting at m_csv_inx, plus one extra index past the last stride
                    // while m_csv_inx is below m_csv_wcnt. With m_csv_wcnt below m_csv_srate, one
                    // burst lasts m_csv_srate ticks and writes each index from 0 to
                    // m_csv_wloop*m_csv_srate+m_csv_wcnt-1 exactly once.
                    int cnt = 0;
                    for (; cnt < m_csv_wloop; cnt++)
                    {
                        csv_file_Write(m_csv_inx + (cnt * m_csv_srate));
                    }
                    if (m_csv_wloop > 0)
                    {
                        if (m_csv_inx < m_csv_wcnt)
                        {
                            // After the loop cnt equals m_csv_wloop, so this writes
                            // m_csv_inx+m_csv_wloop*m_csv_srate. Example with wloop 2, srate 5,
                            // wcnt 3: cursor 0 writes 0, 5, 10; cursor 1 writes 1, 6, 11; cursor 2
                            // writes 2, 7, 12; cursor 3 writes 3, 8; cursor 4 writes 4, 9 and ends
                            // the burst, 13 indices in 5 ticks.
                            csv_file_Write(m_csv_inx + (cnt * m_csv_srate));
                            m_csv_inx++;
                        }
                        else
                        {
                            // The burst ends on the tick whose cursor has reached m_csv_srate-1.
                            // csv_cnt is reduced by one period's count from csv_rate_cnt instead
                            // of being cleared, so any count beyond one period carries into the
                            // next cycle.
                            if (m_csv_inx >= (m_csv_srate - 1))
                            {
                                m_csv_inx = 0;
                                csv_cnt -= csv_rate_cnt[m_csv_rate];
                                csv_wing = false;
                            }
                            else
                            {
                                // Cursors from m_csv_wcnt up to m_csv_srate-2 still run the stride
                                // loop above; they only skip the extra write.
                                m_csv_inx++;
                            }
                        }

                    }
                    else
                    {
                        // Without strides the burst writes indices 0 to m_csv_wcnt-1, one per
                        // tick, then ends and hands control back to the elapsed-time check. If
                        // m_csv_wcnt is 0, nothing is written here and csv_wing stays true.
                        if (m_csv_inx < m_csv_wcnt)
                        {
                            csv_file_Write(m_csv_inx);
                            m_csv_inx++;
                            if (m_csv_inx >= m_csv_wcnt)
                            {
                                m_csv_inx = 0;
                                csv_cnt -= csv_rate_cnt[m_csv_rate];
                                csv_wing = false;
                            }
                        }
                    }
                }
            }
        }
        /*********************************************************************/
        /* MRH57 Button配置　　　　　　　　　　　　　                        */
        /*********************************************************************/
        public void MRH57_Button(int x, int y)
        {
            // Lays out the operation buttons for the machine at m_sel_index, starting at (x, y)
            // inside splitContainer2.Panel2. Two passes walk mrh57_btn_info with mirrored
            // visibility rules: the first sizes mrh57_button, the second fills it. Any change to a
            // rule must be made in both places, or the array index runs past the end or slots are
            // left unfilled. An entry with op_inf 0 is always shown.
            uint flg;
            int xx, yy;
            short ii, cnt;

            // flg is the machine's option word; every visibility test below compares its bits with
            // an entry's op_inf.
            flg = m_machine_type[m_sel_index].m_op_flg;
            xx = x;
            yy = y;

            // 数をかぞえる
            cnt = 0;
            for (ii = 0; ii < mrh57_btn_info.Length; ii++)
            {
                if (mrh57_btn_info[ii].op_inf != 0)
                {
                    switch (ii)
                    {
                        // Entries 2, 9, 11, 14 and 15 are tested by masked comparison rather than
                        // by any shared bit; every other entry with a nonzero op_inf uses the
                        // default test.
                        case 2:
                        case 9:
                        case 11:
                        case 14:
                        case 15:
                            {
                                if (ii == 2)
                                {
                                    // Entry 2 is counted when op_inf differs from flg's bits under
                                    // 0xA0000000; entry 14 uses the same mask with the opposite
                                    // test.
                                    if (mrh57_btn_info[ii].op_inf != (flg & 0xA0000000))
                                    {
                                        cnt++;
                                    }
                                }
                                else if (ii == 9)
                                {
                                    // Entry 9 needs both conditions: the 0xA0000000 bits of op_inf
                                    // and flg differ, and their 0x0200 bits match. Example: op_inf
                                    // 0x0200 with flg 0x20000200 is counted; with flg 0x0200 the
                                    // high bits are both 0, so it is not.
                                    if (((mrh57_btn_info[ii].op_inf & 0xA0000000) != (flg & 0xA0000000))
                                        && (((mrh57_btn_info[ii].op_inf & 0x0200) == (flg & 0x200))))
                                    {
                                        cnt++;
                                    }
                                }
                                else if (ii == 11)
                                {
                                    // Entry 11 only needs a nonzero op_inf and then picks a mask
                                    // from flg itself: bit 0 set selects 0xD800, else the
                                    // 0x20000000 bit selects 0x1800, else 0xC000. Example: flg
                                    // 0x00000801 is counted (0x0800 under 0xD800), flg 0x20000800
                                    // is counted (0x0800 under 0x1800), flg 0x00000800 is not
                                    // (nothing under 0xC000).
                                    if ((flg & 1) == 1)
                                    {
                                        // オートのみ制御
                                        if ((flg & 0xD800) != 0)
                                        {
                                            cnt++;
                                        }
                                    }
                                    else if ((flg & 0x20000000) != 0)
                                    {
                                        // 継電器
                                        if ((flg & 0x1800) != 0)
                                        {
                                            cnt++;
                                        }
                                    }
                                    else
                                    {

                                        if ((flg & 0xC000) != 0)
                                        {
                                            cnt++;
                                        }
                                    }
                                }
                                else if (ii == 14)
                                {
                                    if (mrh57_btn_info[ii].op_inf == (flg & 0xA0000000))
                                    {
                                        cnt++;
                                    }
                                }
                                else
                                {
                                    // Entry 15 is counted when op_inf equals flg's bits under
                                    // 0xC0000000 exactly.
                                    if (mrh57_btn_info[ii].op_inf == (flg & 0xC0000000))
                                    {
                                        cnt++;
                                    }
                                }
                                break;
                            }
                        default:
                            {
                                // Default rule: counted when op_inf and flg share any bit.
                                // Example: op_inf 0x0004 with flg 0x0006 is counted; with flg
                                // 0x0002 it is not.
                                if ((mrh57_btn_info[ii].op_inf & flg) != 0)
                                {
                                    cnt++;
                                }
                                break;
                            }
                    }
                }
                else
                {
                    cnt++;
                }
            }

            // 配置用配列の作成
            mrh57_button = new Button[cnt];
            // Handlers are picked by entry position: mf[ii] serves mrh57_btn_info[ii], so this
            // list must keep the same order as that table and have at least as many entries, or a
            // click opens the wrong dialog or the lookup throws IndexOutOfRangeException.
            msg_func[] mf ={
				new msg_func(mrh57_Contriller_Click),
				new msg_func(mrh57_LCH_Click),
				new msg_func(mrh57_FIX_Click),
				new msg_func(mrh57_OUT_Click),
				new msg_func(mrh57_AT_Click),
				new msg_func(mrh57_PID_Click),
				new msg_func(mrh57_EV_Click),
				new msg_func(mrh57_MISC_Click),
				new msg_func(mrh57_MISC2_Click),
				new msg_func(mrh57_PROG_Click),
				new msg_func(mrh57_DI_Click),
				new msg_func(mrh57_ANA_Click),
				new msg_func(mrh57_ACT_Click),
				new msg_func(mrh57_RANGE_Click),
				new msg_func(mrh57_CASCADE_Click),
				new msg_func(mrh57_SWOVER_Click),
			};
            // 配置
            cnt = 0;
            for (ii = 0; ii < mrh57_btn_info.Count(); ii++)
            {
                // flg2 starts true and each rule below clears it with the exact negation of the
                // matching counting test, which keeps cnt within the array sized by the first
                // pass.
                bool flg2 = true;

                if (mrh57_btn_info[ii].op_inf != 0)
                {
                    switch (ii)
                    {
                        case 2:
                        case 9:
                        case 11:
                        case 14:
                        case 15:
                            {
                                if (ii == 2)
                                {
                                    if (mrh57_btn_info[ii].op_inf == (flg & 0xA0000000))
                                    {
                                        flg2 = false;
                                    }
                                }
                                else if (ii == 9)
                                {
                                    if (((mrh57_btn_info[ii].op_inf & 0xA0000000) == (flg & 0xA0000000))
                                        || ((mrh57_btn_info[ii].op_inf & 0x0200) != (flg & 0x200)))
                                    {
                                        flg2 = false;
                                    }
                                }
                                else if (ii == 11)
                                {
                                    if ((flg & 1) == 1)
                                    {
                                        // オートのみ制御
                                        if ((flg & 0xD800) == 0)
                                        {
                                            flg2 = false;
                                        }
                                    }
                                    else if ((flg & 0x20000000) != 0)
                                    {
                                        // 継電器
                                        if ((flg & 0x1800) == 0)
                                        {
                                            flg2 = false;
                                        }
                                    }
                                    else
                                    {

                                        if ((flg & 0xC000) == 0)
                                        {
                                            flg2 = false;
                                        }
                                    }
                                }
                                else if (ii == 14)
                                {
                                    if (mrh57_btn_info[ii].op_inf != (flg & 0xA0000000))
                                    {
                                        flg2 = false;
                                    }
                                }
                                else
                                {
                                    if (mrh57_btn_info[ii].op_inf != (flg & 0xC0000000))
                                    {
                                        flg2 = false;
                                    }
                                }
                                break;
                            }
                        default:
                            {
                                if ((mrh57_btn_info[ii].op_inf & flg) == 0)
                                {
                                    flg2 = false;
                                }
                                break;
                            }
                    }
                }
                if (flg2)
                {
                    mrh57_button[cnt] = new Button();
                    mrh57_button[cnt].Location = new Point(xx, yy);
                    // Buttons are BUTTON_WIDTH wide with a 1-pixel gap. A row wraps once x passes
                    // 1010.
                    mrh57_button[cnt].Size = new Size(BUTTON_WIDTH, 23);
                    // Text comes from the entry's md_str. The font size is parsed from the
                    // BTN_FONT_SIZE resource for each button, and int.Parse throws FormatException
                    // if that text is not a whole number.
                    mrh57_button[cnt].Text = mrh57_btn_info[ii].md_str;
                    mrh57_button[cnt].Font = new Font("MS UI Gothic", int.Parse(Properties.Resources.BTN_FONT_SIZE));
                    mrh57_button[cnt].TextAlign = ContentAlignment.MiddleCenter;
                    this.splitContainer2.Panel2.Controls.Add(mrh57_button[cnt]);

                    // Bit 0 of m_acc_lock disables every button created here; the click handler is
                    // still attached below, so enabling a button later makes it work without
                    // adding the handler again.
                    if ((m_acc_lock & 1) == 1)
                    {
                        this.mrh57_button[cnt].Enabled = false;
                    }
                    mrh57_button[cnt].Click += new EventHandler(mf[ii]);
                    // xx moves on only after a button is placed, so the wrap test looks at where
                    // the next button would start.
                    xx = xx + BUTTON_WIDTH + 1;
                    if (xx > 1010)
                    {
                        xx = x;
                        // A wrapped row restarts at the starting x, 28 pixels below the row before.
                        yy = yy + 28;
                    }
                    // cnt only moves for shown entries, so it fills mrh57_button from the front
                    // while ii walks the whole table.
                    cnt++;
                }
            }
        }
        /*********************************************************************/
        /* MRH57 クリック処理プログラム　　　　　　　　　　　  　　            */
        /*********************************************************************/
        private void mrh57_Contriller_Click(Object sender, EventArgs e)
        {
            // Contriller Boxの起動。
            using (MRH57_Controller MRH57_Controller_ = new MRH57_Controller(this))
            {
                // Same pattern in every dialog handler below: the dialog is built with this form,
                // shown modally, and Para_Rang_Label is called with an empty string once it
                // closes. The empty catch swallows anything thrown by ShowDialog or
                // Para_Rang_Label, while using still disposes the dialog; an exception from the
                // constructor is outside the try and is not caught here.
                try
                {
                    MRH57_Controller_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_LCH_Click(Object sender, EventArgs e)
        {
            // Latch処理
            using (MRH57_Latch MRH57_Latch_ = new MRH57_Latch(this))
            {
                try
                {
                    MRH57_Latch_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_FIX_Click(Object sender, EventArgs e)
        {
            // Fixed SV
            using (MRH57_SV MRH57_SV_ = new MRH57_SV(this))
            {
                try
                {
                    MRH57_SV_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_OUT_Click(Object sender, EventArgs e)
        {
            // OutPut
            using (MRH57_OutPut MRH57_OutPut_ = new MRH57_OutPut(this))
            {
                try
                {
                    MRH57_OutPut_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_AT_Click(Object sender, EventArgs e)
        {
            // com_bit is filled field by field without new, so C# requires every field to be
            // assigned before the struct is passed on; a field added to com_bit would have to be
            // set here and in each other handler that builds one. These values match
            // sr80_AT_Click.
            com_bit set_data;

            set_data.com_adr = 0x0104;
            set_data.write_adr = 0x0184;
            set_data.data_bit = 1;
            set_data.title_name = Properties.Resources.MSG_AT;
            set_data.on_str = Properties.Resources.MSG_ON;
            set_data.off_str = Properties.Resources.MSG_OFF;
            set_data.com_cntl = true;
            set_data.r_data = 0x00;

            using (ComMode ComMode_ = new ComMode(this, set_data))
            {
                try
                {
                    ComMode_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_PID_Click(Object sender, EventArgs e)
        {
            // PID
            using (MRH57_PID MRH57_PID_ = new MRH57_PID(this))
            {
                try
                {
                    MRH57_PID_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_EV_Click(Object sender, EventArgs e)
        {
            // Event
            using (MRH57_Event MRH57_Event_ = new MRH57_Event(this))
            {
                try
                {
                    MRH57_Event_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        /// <summary>
        /// The pairing runs crosswise: mrh57_MISC_Click opens MRH57_Misc2 and mrh57_MISC2_Click
        /// opens MRH57_Misc, and the order of mf decides which button label reaches which handler.
        /// </summary>
        private void mrh57_MISC_Click(Object sender, EventArgs e)
        {
            // MISC
            using (MRH57_Misc2 MRH57_Misc_ = new MRH57_Misc2(this))
            {
                try
                {
                    MRH57_Misc_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_MISC2_Click(Object sender, EventArgs e)
        {
            // MISC2
            using (MRH57_Misc MRH57_Misc_ = new MRH57_Misc(this))
            {
                try
                {
                    MRH57_Misc_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_PROG_Click(Object sender, EventArgs e)
        {
            // PROG
            using (MRH57_PROG MRH57_PROG_ = new MRH57_PROG(this))
            {
                try
                {
                    MRH57_PROG_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_DI_Click(Object sender, EventArgs e)
        {
            // DI
            using (MRH57_DI MRH57_DI_ = new MRH57_DI(this))
            {
                try
                {
                    MRH57_DI_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_ANA_Click(Object sender, EventArgs e)
        {
            // ANALOG
            using (MRH57_AnalogOut MRH57_AnalogOut_ = new MRH57_AnalogOut(this))
            {
                try
                {
                    MRH57_AnalogOut_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_ACT_Click(Object sender, EventArgs e)
        {
            // ACT
            using (MRH57_ACT MRH57_ACT_ = new MRH57_ACT(this))
            {
                try
                {
                    MRH57_ACT_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_RANGE_Click(Object sender, EventArgs e)
        {
            // RANGE
            range_set_tbl[] rnge = new range_set_tbl[2];
            // Index 0 carries the mrh57_range_c and mrh57_tbl_c pair and index 1 the _f pair;
            // range_set_tbl elements start at their default values and only cmb and mnmx are set.
            rnge[0].cmb = mrh57_range_c;
            rnge[0].mnmx = mrh57_tbl_c;
            rnge[1].cmb = mrh57_range_f;
            rnge[1].mnmx = mrh57_tbl_f;
            using (MRH57_Range MRH57_Range_ = new MRH57_Range(this, rnge))
            {
                try
                {
                    MRH57_Range_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_CASCADE_Click(Object sender, EventArgs e)
        {
            // Builds the same two-element range table as mrh57_RANGE_Click; a change to that table
            // must be repeated here and in mrh57_SWOVER_Click.
            range_set_tbl[] rnge = new range_set_tbl[2];
            rnge[0].cmb = mrh57_range_c;
            rnge[0].mnmx = mrh57_tbl_c;
            rnge[1].cmb = mrh57_range_f;
            rnge[1].mnmx = mrh57_tbl_f;
            using (MRH57_Cascade MRH57_Cascade_ = new MRH57_Cascade(this, rnge))
            {
                try
                {
                    MRH57_Cascade_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void mrh57_SWOVER_Click(Object sender, EventArgs e)
        {
            range_set_tbl[] rnge = new range_set_tbl[2];
            rnge[0].cmb = mrh57_range_c;
            rnge[0].mnmx = mrh57_tbl_c;
            rnge[1].cmb = mrh57_range_f;
            rnge[1].mnmx = mrh57_tbl_f;
            using (MRH57_SwOver MRH57_SwOver_ = new MRH57_SwOver(this, rnge))
            {
                try
                {
                    MRH57_SwOver_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        /*********************************************************************/
        /* Combobox作成 サブ　　　　　　　　　　　              　                 　   */
        /*********************************************************************/
        public void make_MRH57ev_cmb(ref System.Windows.Forms.ComboBox cmb, int ed_flg = 0)
        {
            // Fills cmb from a fixed event table, dropping entries the selected machine's m_op_flg
            // does not allow. Entry 9 is dropped when any bit of 0x18000000 is set; entries 11
            // onward are dropped when the 0x0200 bit is clear or both bits of 0xA0000000 are set.
            dimd_tbl[] table = {
							new dimd_tbl(0,0,"NON"),
							new dimd_tbl(1,0,"Hd"),
							new dimd_tbl(2,0,"Ld"),
							new dimd_tbl(3,0,"od"),
							new dimd_tbl(4,0,"id"),
							new dimd_tbl(5,0,"HA"),
							new dimd_tbl(6,0,"LA"),
							new dimd_tbl(7,0,"So"),
							new dimd_tbl(8,0,"RUN"),
							new dimd_tbl(9,0,"ROT1"),
							new dimd_tbl(10,0,"COM"),
							new dimd_tbl(11,0,"STEPS"),
							new dimd_tbl(12,0,"PTNS"),
							new dimd_tbl(13,0,"ENDS"),
							new dimd_tbl(14,0,"Hold"),
							new dimd_tbl(15,0,"PROG"),
							new dimd_tbl(16,0,"U_SL"),
							new dimd_tbl(17,0,"D_SL"),
							new dimd_tbl(18,0,"GUA"),
							new dimd_tbl(19,0,"TS1"),
							new dimd_tbl(20,0,"TS2")
							};
            // mch_type is sized for the whole table but filled from the front as entries pass, so
            // when any entry is dropped the trailing slots keep their default value and are still
            // handed to make_cmb.
            struct_cmbbox[] mch_type = new struct_cmbbox[table.Length];
            short ii = 0;
            for (int jj = 0; jj < table.Length; jj++)
            {
                // Example: m_op_flg 0x08000200 drops ROT1 only and fills 20 items; m_op_flg 0
                // keeps ROT1 but drops entries 11 to 20, leaving 11 items, 0 to 10.
                if ((jj == 9)
                    && (((m_machine_type[m_sel_index].m_op_flg & 0x18000000) != 0)))
                {
                    continue;
                }
                if (jj >= 11)
                {
                    if (((m_machine_type[m_sel_index].m_op_flg & 0x0200) == 0)
                        || (((m_machine_type[m_sel_index].m_op_flg & 0xA0000000) == 0xA0000000)))
                    {
                        continue;
                    }
                }

                // The first dimd_tbl value is copied, not the position, so codes keep their gaps
                // after a dropped entry; with ROT1 dropped, the item at position 9 is COM with
                // code 10.
                mch_type[ii] = new struct_cmbbox(
                    table[jj].di_md,
                    table[jj].md_str
                );
                ii++;
            }

            make_cmb(ref cmb, mch_type);
        }
        /***********************************************************************/
        /* SR80 Button配置　　　　　　　　　　　　　　　　　　                       */
        /***********************************************************************/
        public void SR80_Button(int x, int y)
        {
            // Same two-pass layout as MRH57_Button, over sr80_btn_info into sr80_button, but a
            // nonzero op_inf has a single rule: shown when it shares any bit with flg. Both passes
            // must keep the same tests, and the button-building code is repeated in both branches
            // of the second pass, so any layout change belongs in both.
            uint flg;
            int xx, yy;
            short ii, cnt;

            flg = m_machine_type[m_sel_index].m_op_flg;
            xx = x;
            yy = y;

            // 数をかぞえる
            cnt = 0;
            for (ii = 0; ii < sr80_btn_info.Length; ii++)
            {
                if (sr80_btn_info[ii].op_inf != 0)
                {
                    if ((sr80_btn_info[ii].op_inf & flg) != 0)
                    {
                        cnt++;
                    }
                }
                else
                {
                    // Entries 20 and 21 (SQPM, TYPE) have no option bits, but they are shown only for
                    // type names ending in "A". Every other entry with an op_inf of 0 is always shown.
                    if ((ii != 20 && ii != 21) || m_machine_type[m_sel_index].m_type_name.EndsWith("A"))
                    {
                        cnt++;
                    }
                }
            }

            // 配置用配列の作成
            sr80_button = new Button[cnt];
            // mf[ii] serves sr80_btn_info[ii]; the list must follow that table's order and be at
            // least as long, as in MRH57_Button.
            msg_func[] mf ={
				new msg_func(sr80_SV_Click),
				new msg_func(sr80_OUT_Click),
				new msg_func(sr80_AT_Click),
				new msg_func(sr80_STBY_Click),
				new msg_func(sr80_PID1_Click),
				new msg_func(sr80_PID2_Click),
				new msg_func(sr80_SVN_Click),
				new msg_func(sr80_EV1_Click),
				new msg_func(sr80_EV2_Click),
				new msg_func(sr80_EV3_Click),
				new msg_func(sr80_MISC_Click),
				new msg_func(sr80_MISC2_Click),
				new msg_func(sr80_MISC3_Click),
				new msg_func(sr80_DI_Click),
				new msg_func(sr80_REM_Click),
				new msg_func(sr80_REMSV_Click),
				new msg_func(sr80_ANA_Click),
				new msg_func(sr80_ACT_Click),
				new msg_func(sr80_CT_Click),
				new msg_func(sr80_RANGE_Click),
				new msg_func(sr80_SQPM_Click),
				new msg_func(sr80_TYPE_Click),
			};
            // 配置
            cnt = 0;
            for (ii = 0; ii < sr80_btn_info.Count(); ii++)
            {
                if (sr80_btn_info[ii].op_inf != 0)
                {
                    if ((sr80_btn_info[ii].op_inf & flg) != 0)
                    {
                        sr80_button[cnt] = new Button();
                        sr80_button[cnt].Location = new Point(xx, yy);
                        sr80_button[cnt].Size = new Size(BUTTON_WIDTH, 23);
                        sr80_button[cnt].Text = sr80_btn_info[ii].md_str;
                        sr80_button[cnt].Font = new Font("MS UI Gothic", int.Parse(Properties.Resources.BTN_FONT_SIZE));
                        sr80_button[cnt].TextAlign = ContentAlignment.MiddleCenter;
                        this.splitContainer2.Panel2.Controls.Add(sr80_button[cnt]);
                        // Here xx moves on before the lock check rather than after the handler is
                        // attached; the positions come out the same as in MRH57_Button.
                        xx = xx + BUTTON_WIDTH + 1;
                        if ((m_acc_lock & 1) == 1)
                        {
                            this.sr80_button[cnt].Enabled = false;
                        }
                        sr80_button[cnt].Click += new EventHandler(mf[ii]);
                        if (xx > 1010)
                        {
                            xx = x;
                            yy = yy + 28;
                        }
                        cnt++;
                    }
                }
                else
                {
                    // Same test as the counting pass. EndsWith with a string argument compares
                    // case-sensitively under the current culture, so a name ending in lowercase
                    // "a" does not match, and a null m_type_name throws NullReferenceException.
                    if ((ii != 20 && ii != 21) || m_machine_type[m_sel_index].m_type_name.EndsWith("A"))
                    {
                        sr80_button[cnt] = new Button();
                        sr80_button[cnt].Location = new Point(xx, yy);
                        sr80_button[cnt].Size = new Size(BUTTON_WIDTH, 23);
                        sr80_button[cnt].Text = sr80_btn_info[ii].md_str;
                        sr80_button[cnt].Font = new Font("MS UI Gothic", int.Parse(Properties.Resources.BTN_FONT_SIZE));
                        sr80_button[cnt].TextAlign = ContentAlignment.MiddleCenter;
                        this.splitContainer2.Panel2.Controls.Add(sr80_button[cnt]);
                        xx = xx + BUTTON_WIDTH + 1;
                        if ((m_acc_lock & 1) == 1)
                        {
                            this.sr80_button[cnt].Enabled = false;
                        }
                        sr80_button[cnt].Click += new EventHandler(mf[ii]);
                        if (xx > 1010)
                        {
                            xx = x;
                            yy = yy + 28;
                        }
                        cnt++;
                    }

                }
            }
        }
        /***********************************************************************/
        /* SR80 制御関数　　　　　　　　　　　　　　　　　　                     */
        /***********************************************************************/
        private void sr80_SV_Click(Object sender, EventArgs e)
        {
            using (SR80_SV SR80_SV_ = new SR80_SV(this))
            {
                try
                {
                    SR80_SV_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_OUT_Click(Object sender, EventArgs e)
        {
            using (SR80_OutPut SR80_OutPut_ = new SR80_OutPut(this))
            {
                try
                {
                    SR80_OutPut_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_AT_Click(Object sender, EventArgs e)
        {
            com_bit set_data;

            // Uses the same com_bit values as mrh57_AT_Click, so both series open ComMode with
            // identical settings.
            set_data.com_adr = 0x104;
            set_data.write_adr = 0x184;
            set_data.data_bit = 1;
            set_data.title_name = Properties.Resources.MSG_AT;
            set_data.on_str = Properties.Resources.MSG_ON;
            set_data.off_str = Properties.Resources.MSG_OFF;
            set_data.com_cntl = true;
            set_data.r_data = 0x00;

            using (ComMode ComMode_ = new ComMode(this, set_data))
            {
                try
                {
                    ComMode_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_STBY_Click(Object sender, EventArgs e)
        {
            com_bit set_data;

            // Same pattern as sr80_AT_Click with its own write address, bit and title; the two
            // state texts come from MSG_ON and MSG_OFF.
            set_data.com_adr = 0x104;
            set_data.write_adr = 0x186;
            set_data.data_bit = 0x04;
            set_data.title_name = Properties.Resources.MSG_STBY;
            set_data.on_str = Properties.Resources.MSG_ON;
            set_data.off_str = Properties.Resources.MSG_OFF;
            set_data.com_cntl = true;
            set_data.r_data = 0x00;

            using (ComMode ComMode_ = new ComMode(this, set_data))
            {
                try
                {
                    ComMode_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_PID1_Click(Object sender, EventArgs e)
        {
            // sr80_PID1_Click and sr80_PID2_Click share SR90_PID and differ only in the second
            // constructor argument, 0 here and 1 there.
            using (SR90_PID SR90_PID_ = new SR90_PID(this, 0))
            {
                try
                {
                    SR90_PID_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_PID2_Click(Object sender, EventArgs e)
        {
            using (SR90_PID SR90_PID_ = new SR90_PID(this, 1))
            {
                try
                {
                    SR90_PID_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_SVN_Click(Object sender, EventArgs e)
        {
            using (SR80_SVNO SR80_SVNO_ = new SR80_SVNO(this))
            {
                try
                {
                    SR80_SVNO_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_EV1_Click(Object sender, EventArgs e)
        {
            // sr80_EV1_Click, sr80_EV2_Click and sr80_EV3_Click share SR80_Event and differ only
            // in the index passed, 0, 1 or 2.
            using (SR80_Event SR80_Event_ = new SR80_Event(this, 0))
            {
                try
                {
                    SR80_Event_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_EV2_Click(Object sender, EventArgs e)
        {
            using (SR80_Event SR80_Event_ = new SR80_Event(this, 1))
            {
                try
                {
                    SR80_Event_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_EV3_Click(Object sender, EventArgs e)
        {
            using (SR80_Event SR80_Event_ = new SR80_Event(this, 2))
            {
                try
                {
                    SR80_Event_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_MISC_Click(Object sender, EventArgs e)
        {
            using (FP93_Misc FP93_Misc_ = new FP93_Misc(this))
            {
                try
                {
                    FP93_Misc_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_MISC2_Click(Object sender, EventArgs e)
        {
            // The dialog class depends on the selected machine's type name: names ending in "A"
            // get SR80A_Misc, others MR13_Misc2. sr80_DI_Click and sr80_ACT_Click use the same
            // test, which also decides in SR80_Button whether entries 20 and 21 appear.
            if (m_machine_type[m_sel_index].m_type_name.EndsWith("A"))
            {
                using (SR80A_Misc SR80A_Misc_ = new SR80A_Misc(this))
                {
                    try
                    {
                        SR80A_Misc_.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch { }
                }
            }
            else
            {
                using (MR13_Misc2 MR13_Misc2_ = new MR13_Misc2(this))
                {
                    try
                    {
                        MR13_Misc2_.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch { }
                }
            }
        }
        private void sr80_MISC3_Click(Object sender, EventArgs e)
        {
            using (SR80_Misc2 SR80_Misc2_ = new SR80_Misc2(this))
            {
                try
                {
                    SR80_Misc2_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_DI_Click(Object sender, EventArgs e)
        {
            if (m_machine_type[m_sel_index].m_type_name.EndsWith("A"))
            {
                using (SR80A_DI SR80A_DI_ = new SR80A_DI(this))
                {
                    try
                    {
                        SR80A_DI_.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch { }
                }
            }
            else
            {
                using (SR80_DI SR80_DI_ = new SR80_DI(this))
                {
                    try
                    {
                        SR80_DI_.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch { }
                }
            }
        }
        private void sr80_REMSV_Click(Object sender, EventArgs e)
        {
            com_bit set_data;

            // This ComMode uses MSG_REM and MSG_LOCAL as its two state texts instead of MSG_ON and
            // MSG_OFF, with its own write address and bit.
            set_data.com_adr = 0x104;
            set_data.write_adr = 0x187;
            set_data.data_bit = 0x08;
            set_data.title_name = Properties.Resources.MSG_REMSV_SET;
            set_data.on_str = Properties.Resources.MSG_REM;
            set_data.off_str = Properties.Resources.MSG_LOCAL;
            set_data.com_cntl = true;
            set_data.r_data = 0x00;

            using (ComMode ComMode_ = new ComMode(this, set_data))
            {
                try
                {
                    ComMode_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_ANA_Click(Object sender, EventArgs e)
        {
            using (SR80_AnalogOut SR80_AnalogOut_ = new SR80_AnalogOut(this))
            {
                try
                {
                    SR80_AnalogOut_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_REM_Click(Object sender, EventArgs e)
        {
            using (SR80_REM SR80_REM_ = new SR80_REM(this))
            {
                try
                {
                    SR80_REM_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        private void sr80_ACT_Click(Object sender, EventArgs e)
        {
            if (m_machine_type[m_sel_index].m_type_name.EndsWith("A"))
            {
                using (SR80A_ACT SR80A_ACT_ = new SR80A_ACT(this))
                {
                    try
                    {
                        SR80A_ACT_.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch { }
                }
            }
            else
            {
                using (SR80_ACT SR80_ACT_ = new SR80_ACT(this))
                {
                    try
                    {
                        SR80_ACT_.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch { }
                }
            }
        }
        private void sr80_CT_Click(Object sender, EventArgs e)
        {
            // Opens SR90_CT with this form, following the same dialog pattern as the other
            // handlers.
            using (SR90_CT SR90_CT_ = new SR90_CT(this))
            {
                try
                {
                    SR90_CT_.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
    }
}
