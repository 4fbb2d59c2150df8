/*
 * Builds the group screen, one panel set per controller, and the trend chart for the selected
 * controller on a WinForms form. Group_Disp walks the group's slots. For each occupied slot it
 * sets the shared m_sel_index, places a title and a graph button, and builds a base panel with
 * status, PV/SV and name areas. These are filled from sections of Machine_info.ini and from the
 * controller's live flags. Graph_Disp creates the chart with its axes and legends; plotinit fills
 * it through GetData, which turns the selected controller's sampled arrays into a DataTable with
 * one column per trace. Fields such as base_panel, status_panel, pvsv_panel, name_panel, pv_lbl
 * and m_sel_index are overwritten for each slot, so one slot's builders must finish before the
 * next slot starts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;
using System.Data;
using System.Resources;
using System.Windows.Forms.DataVisualization.Charting;


namespace priroza
{
    public partial class Priroza : Form
    {
        /*************************************/
        //グラフ生成
        //ver2.6.1
        //2012/01/31　スマートメーター用グラフ
        //2012/02/13  スマートメーター対応
        //2012/04/23  フォント変更
        //2014/08/26  SDD個所
        public void Graph_Disp(int x, int y,int inx){

            /******chart set******/
            //PV用チャートエリア
            //x,yには固定数値を設定しておりｸﾞﾗﾌの表示位置を移動させても無意味
            //よって、チャートを表示させれる場所を探し設定する。
            chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            // Location and size are constants, so the chart lands at the same place and size on
            // every call; a new Chart object replaces chart1 each time.
            chart1.Location = new System.Drawing.Point(0, 390);
            chart1.Size = new System.Drawing.Size(1000, 400);
            chart1.BackColor = System.Drawing.SystemColors.Control;

            // The only chart area is named "main"; plotinit reaches it as ChartAreas[0], so it
            // must stay the first area added.
            System.Windows.Forms.DataVisualization.Charting.ChartArea chart1_area = new System.Windows.Forms.DataVisualization.Charting.ChartArea("main");
            chart1.ChartAreas.Add(chart1_area);

            chart1_area.BackColor = System.Drawing.Color.LightCyan;

            // With automatic placement off, the inner plot takes 85% of the area's width and 90%
            // of its height, starting 8% from the left. That leaves 8% at the left, 7% at the
            // right and 10% at the bottom for axis labels and the title.
            chart1_area.InnerPlotPosition.Auto = false;
            chart1_area.InnerPlotPosition.Width = 85;
            chart1_area.InnerPlotPosition.Height = 90;
            chart1_area.InnerPlotPosition.X = 8;
            chart1_area.InnerPlotPosition.Y = 0;

            System.Windows.Forms.DataVisualization.Charting.Axis axis_x = new System.Windows.Forms.DataVisualization.Charting.Axis();
            axis_x.MajorGrid.Enabled = true;
            axis_x.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            axis_x.MinorGrid.Enabled = true;
            axis_x.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            // X runs over positions 1 to 242, with a major grid line every 60 units and a minor
            // one every 5, so each major step holds 12 minor steps.
            axis_x.Minimum = 1;
            axis_x.Maximum = 242;
            axis_x.Interval = 60;
            axis_x.MinorGrid.Interval = 5;
            
            chart1_area.AxisX = axis_x;

            System.Windows.Forms.DataVisualization.Charting.Axis axis_y = new System.Windows.Forms.DataVisualization.Charting.Axis();
            axis_y.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            axis_y.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            // The primary Y axis takes the selected controller's graph range and splits it into
            // ten steps: a bottom of 0 and a top of 500 gives an interval of 50. Dividing by 10.0
            // keeps narrow ranges fractional, so 0 to 5 gives 0.5.
            axis_y.Minimum = m_machine_type[m_sel_index].m_graph_bottom;
            axis_y.Maximum = m_machine_type[m_sel_index].m_graph_top;
            axis_y.Interval = (m_machine_type[m_sel_index].m_graph_top - m_machine_type[m_sel_index].m_graph_bottom) / 10.0;

            chart1_area.AxisY = axis_y;

            //OUT用チャートエリア
            System.Windows.Forms.DataVisualization.Charting.Axis axis_y2 = new System.Windows.Forms.DataVisualization.Charting.Axis();
            axis_y2.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            axis_y2.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            // The secondary Y axis is fixed at 0–100 in steps of 10. The OUT series are bound to
            // it, and GetData clamps their values to this range.
            axis_y2.Minimum = 0;
            axis_y2.Maximum = 100;
            axis_y2.Interval = 10;

            chart1_area.AxisY2 = axis_y2;

            /********data link*******/
            //ﾁｬｰﾄ凡例PV
            chart1.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend("PV"));
            // "NotSet" leaves the legend undocked from the "main" area, so the chart places it
            // rather than the plot area.
            chart1.Legends["PV"].DockedToChartArea = "NotSet";
            chart1.Legends["PV"].BackColor = System.Drawing.SystemColors.Control;

            //ﾁｬｰﾄ凡例SV
            for (int i = 0; i < Brivaria_type.MONITER_SIZE; i++)
            {
                // Each optional legend appears when at least one monitor slot of the controller at
                // inx carries the matching graph_flg: 2 for SV, 3 for OUT1, 4 for OUT2. The break
                // stops at the first match, so each legend is added at most once.
                if (m_machine_type[inx].m_monitor_com[i].graph_flg == 2)
                {
                    chart1.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend("SV"));
                    chart1.Legends["SV"].DockedToChartArea = "NotSet";
                    break;
                }
            }

            //ﾁｬｰﾄ凡例OUT1
            for (int i = 0; i < Brivaria_type.MONITER_SIZE; i++)
            {
                if (m_machine_type[inx].m_monitor_com[i].graph_flg == 3)
                {
                    chart1.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend("OUT1"));
                    chart1.Legends["OUT1"].DockedToChartArea = "NotSet";
                    break;
                }
            }

            //ﾁｬｰﾄ凡例OUT2
            for (int i = 0; i < Brivaria_type.MONITER_SIZE; i++)
            {
                if (m_machine_type[inx].m_monitor_com[i].graph_flg == 4)
                {
                    // OUT2 also needs bit 0 of m_op_flg. If that bit is clear, no slot can pass
                    // and the loop runs out without adding the legend.
                    if ((m_machine_type[inx].m_op_flg & 0x00000001) == 0x00000001)
                    {
                        chart1.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend("OUT2"));
                        chart1.Legends["OUT2"].DockedToChartArea = "NotSet";
                        break;
                    }
                }
            }

            // plotinit builds the series from m_sel_index, not from inx, so m_sel_index must
            // already point at the controller to draw.
            plotinit();

            // The chart joins the left panel only after its series have been bound.
            splitContainer2.Panel1.Controls.Add(chart1);
        }

        //================================================================
        public void plotinit()
        {
            // For one particular type name the chart is left as created, with no series and no
            // data.
            if (m_machine_type[m_sel_index].m_type_name != "MDM57")
            {
                // Series are cleared first, so repeated calls start from an empty series list.
                chart1.Series.Clear();

                // GetData's table drives everything below: column 0 is the X value, and each later
                // column becomes one series named after that column.
                DataSet dataSet = GetData();

                //DATASOURCE は、ﾃﾞｰﾀｿｰｽ名でｸﾞﾗﾌに表示するﾃﾞｰﾀを設定する
                chart1.DataSource = dataSet;
                // The loop starts at 1 because column 0 is Time, which serves as X for every
                // series.
                for (int i = 1; i < dataSet.Tables[0].Columns.Count; i++)
                {
                    string seriesName = dataSet.Tables[0].Columns[i].ColumnName;
                    //シリーズの追加
                    chart1.Series.Add(seriesName);

                    //線の線種（折れ線）
                    chart1.Series[seriesName].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                    //線の色
                    //比較して同じパラメータ名だったら、色を変える
                    if (seriesName == "PV(C)")
                    {
                        // PV and SV take the fore colors of pv_lbl[0] and pv_lbl[1], so the lines
                        // match the labels in the PV/SV area. Those labels come from the latest
                        // Machine_pvsv call and must exist at both indices.
                        chart1.Series[seriesName].Color = pv_lbl[0].ForeColor;
                    }
                    else if (seriesName == "SV(C)")
                    {
                        chart1.Series[seriesName].Color = pv_lbl[1].ForeColor;
                    }
                    else if (seriesName == "OUT1(%)")
                    {
                        chart1.Series[seriesName].Color = System.Drawing.Color.Orange;
                        // OUT1 and every remaining column plot against the 0–100 secondary axis
                        // instead of the primary axis set from the graph range.
                        chart1.Series[seriesName].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                    }
                    else
                    {
                        // GetData can only produce four value columns, so this branch is reached
                        // by OUT2(%).
                        chart1.Series[seriesName].Color = System.Drawing.Color.MidnightBlue;
                        chart1.Series[seriesName].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                    }

                    //線の太さ
                    chart1.Series[seriesName].BorderWidth = 1;
                    //x軸に使用するﾃﾞｰﾀソース名
                    chart1.Series[seriesName].XValueMember = dataSet.Tables[0].Columns[0].ColumnName.ToString();
                    //y軸に使用するﾃﾞｰﾀソース名
                    chart1.Series[seriesName].YValueMembers = seriesName;
                }

                //時間軸のタイトル設定
                if (m_machine_type[m_sel_index].m_graph_rate == 0)
                {
                    // m_graph_rate picks the X-axis title: 0 and 1 each have their own resource
                    // text, and every other value shares the third.
                    chart1.ChartAreas[0].AxisX.Title = priroza.Properties.Resources.LBL_GRAPH_RATE1;
                }
                else if (m_machine_type[m_sel_index].m_graph_rate == 1)
                {
                    chart1.ChartAreas[0].AxisX.Title = priroza.Properties.Resources.LBL_GRAPH_RATE2;
                }
                else
                {
                    chart1.ChartAreas[0].AxisX.Title = priroza.Properties.Resources.LBL_GRAPH_RATE3;
                }

                // Binding runs after XValueMember and YValueMembers are set, pulling the rows from
                // DataSource into the points; Invalidate then requests a repaint.
                chart1.DataBind();
                chart1.Invalidate();    //refresh
            }
        }

        /// <summary>
        /// Builds a one-table DataSet for the controller at m_sel_index. Time (text) and PV come
        /// first, then SV, OUT1 and OUT2 in that fixed order, each only when enabled.
        /// </summary>
        private DataSet GetData()
        {
            DataSet dataSet =  new DataSet();
            DataTable table = new DataTable();
            DataRow row;
            // These flags record which optional columns exist, because the row writes below
            // address SV and OUT1 by position.
            bool sv_get_flg = false;
            bool out_1_get_flg = false;
            bool out_2_get_flg = false;


            // Time is a string column, so the recorded time text is used as is. Every value column
            // is single precision.
            table.Columns.Add("Time", System.Type.GetType("System.String"));
            table.Columns.Add("PV(C)", System.Type.GetType("System.Single"));

            for (int i = 0; i < Brivaria_type.MONITER_SIZE; i++)
            {
                if (m_machine_type[m_sel_index].m_monitor_com[i].graph_flg == 2)
                {
                    table.Columns.Add("SV(C)", System.Type.GetType("System.Single"));
                    sv_get_flg = true;
                    break;
                }
            }

            for (int i = 0; i < Brivaria_type.MONITER_SIZE; i++)
            {
                if (m_machine_type[m_sel_index].m_monitor_com[i].graph_flg == 3)
                {
                    table.Columns.Add("OUT1(%)", System.Type.GetType("System.Single"));
                    out_1_get_flg = true;
                    break;
                }
            }

            for (int i = 0; i < Brivaria_type.MONITER_SIZE; i++)
            {
                if (m_machine_type[m_sel_index].m_monitor_com[i].graph_flg == 4)
                {
                    // Here the break sits outside the bit test, so the first slot with graph_flg 4
                    // alone decides. If bit 0 of m_op_flg is clear, OUT2 is left out.
                    if ((m_machine_type[m_sel_index].m_op_flg & 0x00000001) == 0x00000001)
                    {
                        table.Columns.Add("OUT2(%)", System.Type.GetType("System.Single"));
                        out_2_get_flg = true;
                    }
                    break;
                }
            }

            dataSet.Tables.Add(table);

            //テーブルにセット
            if (m_machine_type[m_sel_index].m_graph_cnt != 0)
            {
                // m_graph_cnt is used as the number of samples to read from m_graph_time,
                // m_graph_pv and the other sample arrays, one table row per sample.
                for (int i = 0; i < m_machine_type[m_sel_index].m_graph_cnt; i++)
                {
                    row = dataSet.Tables[0].NewRow();
                    row[0] = m_machine_type[m_sel_index].m_graph_time[i];

                    float pv_get = m_machine_type[m_sel_index].m_graph_pv[i];
                    // PV is clamped into the Y axis range. With a top of 500 and a bottom of 0, a
                    // reading of 612 is stored as 500 and -3 as 0.
                    if (pv_get > m_machine_type[m_sel_index].m_graph_top)
                    {
                        pv_get = m_machine_type[m_sel_index].m_graph_top;
                    }
                    else if (pv_get < m_machine_type[m_sel_index].m_graph_bottom)
                    {
                        pv_get = m_machine_type[m_sel_index].m_graph_bottom;
                    }
                    // Values are assigned as text; the row converts them to the column's Single
                    // type on assignment.
                    row[1] = pv_get.ToString();

                    if (sv_get_flg)
                    {
                        // SV gets the same clamp against the same bottom and top, since it shares
                        // the primary axis with PV.
                        float sv_get = m_machine_type[m_sel_index].m_graph_sv[i];
                        if (sv_get > m_machine_type[m_sel_index].m_graph_top)
                        {
                            sv_get = m_machine_type[m_sel_index].m_graph_top;
                        }
                        else if (sv_get < m_machine_type[m_sel_index].m_graph_bottom)
                        {
                            sv_get = m_machine_type[m_sel_index].m_graph_bottom;
                        }
                        row[2] = sv_get.ToString();
                    }

                    //出力（OUT1の表示）
                    if (out_1_get_flg)
                    {
                        // OUT1 samples pass through vol_dp_change with mode 1 and are then clamped
                        // to 0–100 to match the secondary axis.
                        float out1_get = vol_dp_change(m_sel_index, m_machine_type[m_sel_index].m_graph_out1[i], 1);
                        if (out1_get > 100.0)
                        {
                            out1_get = 100;
                        }
                        else if (out1_get < 0.0)
                        {
                            out1_get = 0;
                        }
                        // OUT1 sits in column 3 when SV is present and in column 2 otherwise. For
                        // example, a controller with OUT1 but no SV has the columns Time, PV(C),
                        // OUT1(%).
                        if (sv_get_flg)
                        {
                            row[3] = out1_get.ToString();
                        }
                        else
                        {
                            row[2] = out1_get.ToString();
                        }
                    }

                    //出力（OUT2の表示）
                    if (out_2_get_flg)
                    {
                        // OUT2 gets the same conversion and the same 0–100 clamp as OUT1.
                        float out2_get = vol_dp_change(m_sel_index, m_machine_type[m_sel_index].m_graph_out2[i], 1);
                        if (out2_get > 100.0)
                        {
                            out2_get = 100;
                        }
                        else if (out2_get < 0.0)
                        {
                            out2_get = 0;
                        }
                        // OUT2 is written by column name, so its place follows whichever of SV
                        // and OUT1 are present.
                        row["OUT2(%)"] = out2_get.ToString();
                    }
                    // NewRow only creates a row with the table's columns; it becomes part of the
                    // table once added here.
                    dataSet.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                //ｸﾞﾗﾌﾃﾞｰﾀが1個もなければ記録されていない
                row = dataSet.Tables[0].NewRow();
                // With no samples, one placeholder row with a blank time and zeros is added, so
                // every series still has a point to bind.
                row[0] = " ";
                row[1] = "0.0";

                // The positional rule from the sample rows applies here too: SV, when present,
                // takes column 2 and pushes OUT1 to column 3.
                if (sv_get_flg)
                {//0.0を設定する場所
                    row[2] = "0.0";
                    if (out_1_get_flg)
                    {
                        row[3] = "0.0";
                    }

                    if (out_2_get_flg)
                    {
                        row["OUT2(%)"] = "0.0";
                    }
                }
                else
                {
                    if (out_1_get_flg)
                    {
                        row[2] = "0.0";
                    }

                    if (out_2_get_flg)
                    {
                        row["OUT2(%)"] = "0.0";
                    }
                }

                dataSet.Tables[0].Rows.Add(row);
            }

            return dataSet;

        }

        /*************************************/
        //ｸﾞﾙｰﾌﾟ画面描画
        //２０１２/02/03　コントローラーレイアウト変更
        //２０１３/10/1  マルチドロップ対応
        public void Group_Disp(int inx)
        {
            // Each controller slot is laid out on a grid of 3 columns and 2 rows, 338 pixels apart
            // horizontally. For example, slot 4 falls in column 1 of the lower row, at x =
            // 10 + 338 and y = 433.
            int x = 10;
            int y = 55;
            //ｺﾝﾄﾛｰﾗ描画場所を決める
            for (int i = 0; i < group_info.GROUP_MAX; i++)
            {
                // A controller entry of -1 marks an empty slot; that slot gets no title, panels or
                // labels, and its grid place stays blank.
                if (m_gourp_brivaria[inx].m_controller[i] != -1)
                {//ﾃﾞﾊﾞｲｽ情報があれば、そこでﾃﾞﾊﾞｲｽ情報領域描画を開始
                    // m_sel_index is set for every drawn slot, so after this loop it names the
                    // last occupied slot until the second loop resets it.
                    m_sel_index = m_gourp_brivaria[inx].m_controller[i];
                    x = 10 + (i % 3) * 338;
                    if (i < 3)
                    {
                        y = 55;
                    }
                    else
                    {
                        y = 433;
                    }
                    Machine_Title(x, y, m_gourp_brivaria[inx].m_controller[i],i);
                    // The base area starts 35 pixels below the title, which covers the 30-pixel
                    // title plus a 5-pixel gap.
                    y += 35;
                    // Machine_Base must run before Machine_infomation, because it replaces the
                    // shared panel fields that the information builders fill.
                    Machine_Base(x, y, i);
                    Machine_infomation(m_gourp_brivaria[inx].m_controller[i], i);
                }
            }

            //２台目以降は、代表コントローラに選択枠をつける
            //代表はﾘｽﾄの最初に見つかったｺﾝﾄﾛｰﾗ
            for (int i = 0; i < group_info.GROUP_MAX; i++)
            {
                // The second pass makes the first occupied slot the selected controller, colors
                // its title through Title_label_color and returns at once. If every slot is -1,
                // nothing is highlighted and m_sel_index keeps its value from entry.
                if (m_gourp_brivaria[inx].m_controller[i] != -1)
                {
                    m_sel_index = m_gourp_brivaria[inx].m_controller[i];
                    Title_label_color(i);
                    return;
                }
            }
         
        }

        //２０１２/02/03　コントローラーレイアウト変更
        public void Machine_Title(int x, int y, int inx, int d_inx)
        {
            // d_inx picks the reusable title label and button for the grid slot, while inx picks
            // the controller whose display name is shown.
            title_lbl[d_inx].Location = new System.Drawing.Point(x, y);
            title_lbl[d_inx].Size = new System.Drawing.Size(278, 30);
            title_lbl[d_inx].BackColor = System.Drawing.Color.White;
            title_lbl[d_inx].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            title_lbl[d_inx].Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            title_lbl[d_inx].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            title_lbl[d_inx].Text = m_machine_type[inx].m_disp_name;
            // Mouse-down on the title and on the button goes to the slot's callback, like every
            // other control built for this slot.
            title_lbl[d_inx].MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);
            splitContainer2.Panel1.Controls.Add(title_lbl[d_inx]);

            // The button sits 5 pixels right of the 278-pixel title, at x + 283, and ends at x +
            // 328.
            graph_btn[d_inx].Location = new System.Drawing.Point(x + 278 + 5, y);
            graph_btn[d_inx].Name = "graph" + (d_inx + 1).ToString();
            graph_btn[d_inx].Size = new System.Drawing.Size(45, 30);
            graph_btn[d_inx].Text = "Graph";
            // A light green button marks a controller whose m_moni_flg is set; otherwise the
            // button uses the system control color.
            graph_btn[d_inx].BackColor = m_machine_type[inx].m_moni_flg ? System.Drawing.Color.LightGreen : System.Drawing.SystemColors.Control;
            graph_btn[d_inx].MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);
            graph_btn[d_inx].Click += new System.EventHandler(graph_btn_Click);
            splitContainer2.Panel1.Controls.Add(graph_btn[d_inx]);
 
        }

        //２０１２/02/03　コントローラーレイアウト変更
        //2012/02/13  スマートメーター対応
        public void Machine_Base(int x, int y, int d_inx)
        {
            //ﾍﾞｰｽ領域
            //ﾍﾞｰｽﾊﾟﾈﾙ
            base_panel = new System.Windows.Forms.Panel();
            // Each call creates a fresh base panel and overwrites base_panel, status_panel,
            // pvsv_panel and name_panel, so these fields always refer to the slot built most
            // recently.
            base_panel.Location = new System.Drawing.Point(x, y);
            base_panel.Size = new System.Drawing.Size(BASE_DISP_SIZE, BASE_DISP_SIZE);
            base_panel.BackColor = System.Drawing.Color.White;
            base_panel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // Every panel forwards mouse-down to the slot's callback, so a click anywhere in the
            // slot reaches the same handler.
            base_panel.MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);
            
            splitContainer2.Panel1.Controls.Add(base_panel);

            //status領域
            //status領域パネル
            status_panel = new System.Windows.Forms.Panel();
            // The three inner panels stack at x = 3 with 2-pixel gaps: status spans y 3–45, PV/SV
            // 47–293 and name 295–325, all 322 pixels wide.
            status_panel.Location = new System.Drawing.Point(3, 3);
            status_panel.Size = new System.Drawing.Size(322, 42);
            status_panel.BackColor = System.Drawing.Color.Wheat;
            status_panel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            status_panel.MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);
            base_panel.Controls.Add(status_panel);

            /********************************/
            //pvsv領域
            //pvsv領域パネル
            pvsv_panel = new System.Windows.Forms.Panel();
            pvsv_panel.Location = new System.Drawing.Point(3, 47);
            pvsv_panel.Size = new System.Drawing.Size(322, 246);
            pvsv_panel.BackColor = System.Drawing.Color.Wheat;
            pvsv_panel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            pvsv_panel.MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);
            base_panel.Controls.Add(pvsv_panel);

            /****************************************/
            //name領域
            //ﾃﾞﾊﾞｲｽ情報領域パネル
            name_panel = new System.Windows.Forms.Panel();
            name_panel.Location = new System.Drawing.Point(3, 295);
            name_panel.Size = new System.Drawing.Size(322, 30);
            name_panel.BackColor = System.Drawing.Color.FromArgb(190, 143, 103);
            name_panel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            name_panel.MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);
            base_panel.Controls.Add(name_panel);
           
        }

        /*************************************/
        //ﾃﾞﾊﾞｲｽ情報描画領域
        public void Machine_infomation(int inx, int d_inx)
        {
            // All three builders write into the panels most recently made by Machine_Base, so they
            // must follow it for the same slot.
            Machine_status(inx, d_inx);         //status領域ﾗﾍﾞﾙ
            Machine_pvsv(inx, d_inx);           //pvsv領域ﾗﾍﾞﾙ
            Machine_type(inx, d_inx);           //名称領域ﾗﾍﾞﾙ

        }

        /*************************************/
        //status領域ﾗﾍﾞﾙ描画
        public void Machine_status(int inx, int d_inx)
        {
            string type;
            // The ini file is set before each read. The stored type name is resolved through
            // TypeNameGet, and the result names the ini section to read.
            machineInfo_Ini.SetFileName("Machine_info.ini");
            type = m_machine_type.TypeNameGet(m_machine_type[inx].m_type_name);

            //領域ラベル動的確保
            s_panel = new System.Windows.Forms.Panel[10];
            s_lbl = new System.Windows.Forms.Label[10];
            string info_section;
            string[] s_str;

            //ﾃﾞﾊﾞｲｽ情報取得
            for (int i = 0; i < 10; i++)
            {
                // Keys "0s" to "9s" are read in turn, and the first missing key ends the method.
                // If "3s" is absent, only entries 0 to 2 are drawn, even when later keys exist.
                info_section = i.ToString() + "s";
                string temp = machineInfo_Ini.GetIniString(type, info_section, "");
                if (temp == "")       //ﾃﾞﾊﾞｲｽ情報が取れなかったら処理を抜ける
                {
                    return;
                }

                //スマートメーターの場合は任意出力があれば表示
                if (type == "MRM57")
                {
                    // For the first type name tested, entries 5 and 6 need bit 0 of m_op_flg. With
                    // the bit clear the method returns, which also drops every later entry.
                    if ((i == 5) || (i == 6))
                    {
                        if ((m_machine_type[inx].m_op_flg & 0x00000001) == 0)
                        {
                            return;
                        }
                    }
                }
                else if (type == "MRH57")
                {
                    // For the second type name, the same bit gates entries 6 to 8 in the same way.
                    if ((i == 6) || (i == 7) || (i == 8))
                    {
                        if ((m_machine_type[inx].m_op_flg & 0x00000001) == 0)
                        {
                            return;
                        }
                    }
                }
                else if (type == "FP30" || type == "SRP30")
                {
                    // For the last two type names, entry 9 depends on the 0x04000000 bit of
                    // m_op_flg instead.
                    if (i == 9)
                    {
                        if ((m_machine_type[inx].m_op_flg & 0x04000000) == 0)
                        {
                            return;
                        }
                    }
                }

                // Comma fields used here: 0 is the top caption, 3 and 4 are the texts for a zero
                // and a nonzero status, and 6 decides which of those two states is shown in red.
                s_str = temp.Split(',');

                s_panel[i] = new System.Windows.Forms.Panel();
                s_panel[i].BackColor = System.Drawing.Color.Black;
                s_panel[i].ForeColor = System.Drawing.Color.White;

                //枠
                s_panel[i].Location = new System.Drawing.Point(2 + (i * 32), 4);
                s_panel[i].Size = new System.Drawing.Size(30, 34);
                s_panel[i].MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);

                status_panel.Controls.Add(s_panel[i]);

                //枠の中、上ラベル
                s_lbl[i] = new System.Windows.Forms.Label();
                s_lbl[i].Font = new System.Drawing.Font("MS UI Gothic", 9F);
                s_lbl[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                s_lbl[i].BackColor = System.Drawing.Color.Black;
                s_lbl[i].ForeColor = System.Drawing.Color.White;
                s_lbl[i].Text = s_str[0];
                s_lbl[i].Location = new System.Drawing.Point(0, 4);
                s_lbl[i].Size = new System.Drawing.Size(30, 10);
                s_lbl[i].MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);

                s_panel[i].Controls.Add(s_lbl[i]);

                //枠の中、下ラベル
                s_onof[d_inx,i].Font = new System.Drawing.Font("MS UI Gothic", 9F);
                s_onof[d_inx,i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                s_onof[d_inx,i].BackColor = System.Drawing.Color.Black;

                //2013/9/30　マルチドロップ対応
                if (!m_machine_type[inx].m_moni_flg)
                {
                    s_onof[d_inx, i].ForeColor = System.Drawing.Color.White;
                    s_onof[d_inx, i].Text = s_str[3];
                }
                else if (m_machine_type[inx].err_flg != 0)
                {
                    s_onof[d_inx, i].ForeColor = System.Drawing.Color.Red;
                    s_onof[d_inx, i].Text = priroza.Properties.Resources.MSG_ERR;
                }
                else if (m_machine_type[inx].m_status_com[i].com_adress != null && m_machine_type[inx].m_status_com[i].data != 0)
                {
                    // With field 6 equal to "1", the nonzero state is white and the zero state
                    // red; any other value swaps the two colors. For example, field 6 "0" with
                    // data 5 shows field 4 in red.
                    if (s_str[6] == "1")
                    {
                        s_onof[d_inx, i].ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        s_onof[d_inx, i].ForeColor = System.Drawing.Color.Red;
                    }
                
                    s_onof[d_inx, i].Text = s_str[4];
                }
                else
                {
                    if (s_str[6] == "1")
                    {
                        s_onof[d_inx, i].ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        s_onof[d_inx, i].ForeColor = System.Drawing.Color.White;
                    }
                
                    s_onof[d_inx, i].Text = s_str[3];
                }

                s_onof[d_inx, i].Location = new System.Drawing.Point(0, 20);
                s_onof[d_inx, i].Size = new System.Drawing.Size(30, 10);
                s_onof[d_inx, i].MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);

                s_panel[i].Controls.Add(s_onof[d_inx, i]);

            }
           
        }

        //2012/02/13 スマートメーター対応
        //2013/9/30　マルチドロップ対応
        /*************************************/
        //pvsv領域ﾗﾍﾞﾙ描画
        public void Machine_pvsv(int inx, int d_inx)
        {
            string info_section;
            string type;

            
            string[] s_str;
            int y = 10;
            // pv_lbl is a new array on each call, while unit_lbl and vol_lbl are per-slot fields.
            // plotinit reads pv_lbl[0] and pv_lbl[1] for series colors, so those come from the
            // slot drawn last.
            pv_lbl = new System.Windows.Forms.Label[Brivaria_type.MONITER_SIZE];

            machineInfo_Ini.SetFileName("Machine_info.ini");
            type = m_machine_type.TypeNameGet(m_machine_type[inx].m_type_name);

            for (int i = 0; i < Brivaria_type.MONITER_SIZE; i++)
            {
                // Keys "0a" upward, up to MONITER_SIZE, are read; as in the status area, the first
                // missing key ends the method.
                info_section = i.ToString() + "a";

                string temp = machineInfo_Ini.GetIniString(type, info_section, "");
                if (temp == "")       //ﾃﾞﾊﾞｲｽ情報が取れなかったら処理を抜ける
                {
                    return;
                }

                s_str = temp.Split(',');

                pv_lbl[i] = new System.Windows.Forms.Label();

                /*************/
                //ﾕﾆｯﾄ
                unit_lbl[d_inx,i].Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
                unit_lbl[d_inx, i].Text = get_unit(m_machine_type[inx].m_disp_unit);
                // Fields 3 and 4 must parse as integers. A field 3 of 0 gives a full-size row:
                // 30-point text, 45 pixels tall, with a unit label, and y advances by 55. Any
                // other value gives an 18-pixel compact row, and y advances by 20. Two full rows
                // followed by compact ones sit at y 10, 65, 120, 140.
                if (int.Parse(s_str[3]) == 0)
                {//PV,SV領域がﾌﾙ表示枠の場合
                    
                    pv_lbl[i].Font = new System.Drawing.Font("MS UI Gothic", 30F);
                    pv_lbl[i].Location = new System.Drawing.Point(4, y );
                    pv_lbl[i].Size = new System.Drawing.Size(98, 45);
                    pv_lbl[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    vol_lbl[d_inx, i].Font = new System.Drawing.Font("MS UI Gothic", 30F);
                    vol_lbl[d_inx, i].Location = new System.Drawing.Point(94, y);
                    vol_lbl[d_inx, i].Size = new System.Drawing.Size(200, 45);
                    vol_lbl[d_inx, i].Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
 
                    unit_lbl[d_inx, i].Location = new System.Drawing.Point(284, y);
                    unit_lbl[d_inx, i].Size = new System.Drawing.Size(43, 45);
                    unit_lbl[d_inx, i].TextAlign = System.Drawing.ContentAlignment.BottomCenter;

                    unit_lbl[d_inx, i].ForeColor = System.Drawing.Color.White;
                    unit_lbl[d_inx, i].BackColor = System.Drawing.Color.Black;
                    // The unit label is added to the panel only in this full-size branch; compact
                    // rows still get its color set below.
                    pvsv_panel.Controls.Add(unit_lbl[d_inx, i]);
                    unit_lbl[d_inx, i].MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);

                    y += 55;
                }
                else
                {//装置情報を調べて、出力情報を表示するかどうかを決める
                    // Compact rows with graph_flg 4 appear only when the option checks pass. A
                    // continue skips the row without advancing y, so the rows after it move up.
                    if (m_machine_type[inx].m_monitor_com[i].graph_flg == 4)
                    {
                        //2016/9/14　ﾌﾛﾝﾄﾊﾟﾈﾙに表示をすべてのﾓﾃﾞﾙで表示
                        UInt32 next_Line_Decision = 0x00000000;

                        // For the two type-name prefixes tested, the type needs at least four
                        // characters or Substring throws. The top three bits of m_op_flg are then
                        // compared: the row shows when the masked value is 0, 0x20000000,
                        // 0x80000000 or 0xA0000000 (that is, the 0x40000000 bit is clear), or when
                        // bit 0 is set. For example, 0x60000000 with bit 0 clear skips the row.
                        if ((type.Substring(0, 4) == "SR23") || (type.Substring(0, 4) == "FP23"))
                        {
                            next_Line_Decision = m_machine_type[inx].m_op_flg & 0xE0000000;
                            if (next_Line_Decision == 0x00000000 || next_Line_Decision == 0x20000000
                                || next_Line_Decision == 0x80000000 || next_Line_Decision == 0xA0000000
                                || (m_machine_type[inx].m_op_flg & 0x00000001) == 0x00000001)
                            {
                                ;
                            }
                            else
                            {
                                continue;
                            }

                        }
                        else if ((m_machine_type[inx].m_op_flg & 0x00000001) != 0x00000001)
                        {//任意出力オプションが選択されていなかったら、表示は行わない
                            continue;
                        }
                    }

                        //2016/9/14　条件を緩める
                        pv_lbl[i].Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
                        pv_lbl[i].Location = new System.Drawing.Point(102, y);
                        pv_lbl[i].Size = new System.Drawing.Size(100, 18);
                        pv_lbl[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;

                        vol_lbl[d_inx, i].Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
                        vol_lbl[d_inx, i].Location = new System.Drawing.Point(202, y);
                        vol_lbl[d_inx, i].Size = new System.Drawing.Size(116, 18);
                        
                        y += 20;
                }
                

                pv_lbl[i].MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);
                vol_lbl[d_inx, i].MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);

                //2017/1/9　ｽﾏﾒﾝのｺﾝﾊﾟﾈﾝﾄの表示色を変更
                unit_lbl[d_inx, i].BackColor = System.Drawing.Color.Black;
                // Field 4 is a color code shared by the unit, caption and value labels: 0 is red,
                // 1 lime green, 2 white, and any other value orange-red.
                if (int.Parse(s_str[4]) == 0)
                {
                    unit_lbl[d_inx, i].ForeColor = System.Drawing.Color.Red;
                }
                else if (int.Parse(s_str[4]) == 1)
                {
                    unit_lbl[d_inx, i].ForeColor = System.Drawing.Color.LimeGreen;
                }
                else if (int.Parse(s_str[4]) == 2)
                {
                    unit_lbl[d_inx, i].ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    unit_lbl[d_inx, i].ForeColor = System.Drawing.Color.OrangeRed;
                }
              

                pv_lbl[i].BackColor = System.Drawing.Color.Black;
                if (int.Parse(s_str[4]) == 0)
                {
                    pv_lbl[i].ForeColor = System.Drawing.Color.Red;
                }
                else if (int.Parse(s_str[4]) == 1)
                {
                    pv_lbl[i].ForeColor = System.Drawing.Color.LimeGreen;
                }
                else if (int.Parse(s_str[4]) == 2)
                {
                    pv_lbl[i].ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    pv_lbl[i].ForeColor = System.Drawing.Color.OrangeRed;
                }
                pv_lbl[i].Text = s_str[0];


                vol_lbl[d_inx, i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                vol_lbl[d_inx, i].BackColor = System.Drawing.Color.Black;
                if (int.Parse(s_str[4]) == 0)
                {
                    vol_lbl[d_inx, i].ForeColor = System.Drawing.Color.Red;
                }
                else if (int.Parse(s_str[4]) == 1)
                {
                    vol_lbl[d_inx, i].ForeColor = System.Drawing.Color.LimeGreen;
                }
                else if (int.Parse(s_str[4]) == 2)
                {
                    vol_lbl[d_inx, i].ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    vol_lbl[d_inx, i].ForeColor = System.Drawing.Color.OrangeRed;
                }

                //2013/9/30　マルチドロップ対応
                if (!m_machine_type[inx].m_moni_flg)
                {
                    vol_lbl[d_inx, i].Text = "";
                }
                else if (m_machine_type[inx].err_flg != 0)
                {
                    vol_lbl[d_inx, i].Text = priroza.Properties.Resources.MSG_ERR;

                    //2014/07/23　単独出力PDのエラー時とﾚｽﾎﾟﾝｽが大きくずれていたら,SDDと先方返答が異なるので,強制的に赤色表示
                    if (m_machine_type[inx].m_type_name == "MDM57")
                    {
                        vol_lbl[d_inx, i].ForeColor = System.Drawing.Color.Red;
                    }
                }
                else
                {
                    disp_str_set(0,inx, d_inx, i);
                }

                // The caption and value labels are added to the panel only after their text and
                // colors are settled; a skipped row adds neither.
                pvsv_panel.Controls.Add(pv_lbl[i]);
                pvsv_panel.Controls.Add(vol_lbl[d_inx, i]);

            }
        }

        #region Machine_type
        //　２０１２/02/01　コントローラーｻｲｽﾞ変更対応
        //２０１２/02/03　コントローラーレイアウト変更
        /******************************************************/
        //ﾃﾞﾊﾞｲｽ情報領域制御関数
        // 機能概要  ﾃﾞﾊﾞｲｽ領域のﾗﾍﾞﾙを制御する。
        // 入力      inxは機種情報の番号、d_inxは表示位置の番号
        // 出力      無
        /******************************************************/
        public void Machine_type(int inx, int d_inx)
        {
            // Two labels sit side by side on the name panel: fixed maker text on the left, 198
            // pixels wide, and the model name from x = 200, 120 pixels wide.
            name_lbl = new System.Windows.Forms.Label[2];

            //ﾒｰｶ名
            name_lbl[0] = new System.Windows.Forms.Label();
            name_lbl[0].Font = new System.Drawing.Font("MS UI Gothic", 16f, System.Drawing.FontStyle.Bold);
            name_lbl[0].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            name_lbl[0].ForeColor = Color.White;
            name_lbl[0].Text = "Dratelio";

            name_lbl[0].Location = new System.Drawing.Point(2, 2);
            name_lbl[0].Size = new System.Drawing.Size(198, 26);
            name_lbl[0].MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);
 
            //機種名
            name_lbl[1] = new System.Windows.Forms.Label();
            name_lbl[1].Font = new System.Drawing.Font("MS UI Gothic", 16f, System.Drawing.FontStyle.Bold);
            name_lbl[1].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            name_lbl[1].ForeColor = Color.White;
           
            //２０１２/02/23 特殊型式記載
            if (m_machine_type[inx].m_type_name == "SD17")
            {
                // Three stored type names are shown verbatim. Every other name goes through
                // TypeNameGet, the same lookup that picks the ini section.
                name_lbl[1].Text = "SD17";
            }
            else if (m_machine_type[inx].m_type_name == "FP23A")
            {
                name_lbl[1].Text = "FP23A";
            }
            else if (m_machine_type[inx].m_type_name == "SR23A")
            {
                name_lbl[1].Text = "SR23A";
            }
            else
            {
                name_lbl[1].Text = m_machine_type.TypeNameGet(m_machine_type[inx].m_type_name);
            }
            // When the lookup returns one particular base name and the stored type name ends in
            // "A", an "A" is appended so the displayed name keeps that suffix.
            if ((name_lbl[1].Text == "SR80") && (m_machine_type[inx].m_type_name.EndsWith("A")))//2018/09/09追加
            {
                name_lbl[1].Text += "A";
            }

            name_lbl[1].Location = new System.Drawing.Point(200, 2);
            name_lbl[1].Size = new System.Drawing.Size(120, 26);
            name_lbl[1].MouseDown += new System.Windows.Forms.MouseEventHandler(m_call_back[d_inx].Invoke);

            
            // name_panel is the one most recently made by Machine_Base, so this must run after it
            // for the same slot.
            name_panel.Controls.Add(name_lbl[0]);
            name_panel.Controls.Add(name_lbl[1]);
        }
        #endregion

    }
}
