/*
 * Builds option-filtered selection lists for combo boxes, keeps one CSV log per monitored device,
 * and creates the SR90 command buttons with their dialog handlers. csv_file_open derives a file
 * name for each entry of m_machine_type from m_path, the display name and the current day or
 * month. It opens a StreamWriter into csv_file and writes a column header when the file is new.
 * csv_file_Write then appends one row for a single device, calling csv_file_open(2) when the day
 * or month kept in csv_today no longer matches, and csv_file_close closes every writer. The combo
 * builders and SR90_Button keep only table entries whose option mask is zero or shares a bit with
 * m_op_flg of the device at m_sel_index.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;

namespace priroza
{
    public partial class Priroza : Form
    {
        /// <summary>
        /// パターンコンボボックス作成
        /// </summary>
        /// <param name="cmb">パターンコンボボックス</param>
        public void make_strptn_cmb(ref ComboBox cmb, int ptnc)
        {
            // Each table pairs a stored value with its display text; ptnc decides which of the
            // three tables is offered.
            struct_cmbbox[] t_ptn1_7_cmb = new struct_cmbbox[] {
            new struct_cmbbox(1, "1"),
   };

            struct_cmbbox[] t_ptn1_98_cmb = new struct_cmbbox[] {
            new struct_cmbbox(1, "1"),
            new struct_cmbbox(2, "2"),
   };

            struct_cmbbox[] t_ptn1_10_cmb = new struct_cmbbox[] {
            new struct_cmbbox(1, "1"),
            new struct_cmbbox(2, "2"),
            new struct_cmbbox(3, "3"),
            new struct_cmbbox(4, "4"),
   };

            // ptnc 1 offers only pattern 1 and 2 offers patterns 1 and 2. Any other value,
            // including 0 or a negative number, falls through to the four-entry list.
            if (ptnc == 1)
                make_cmb(ref cmb, t_ptn1_7_cmb);
            else if (ptnc == 2)
                make_cmb(ref cmb, t_ptn1_98_cmb);
            else
                make_cmb(ref cmb, t_ptn1_10_cmb);
        }

        /// <summary>
        /// 時間単位コンボボックス作成
        /// </summary>
        /// <param name="cmb">時間単位コンボボックス</param>
        public void make_tunit_cmb(ref ComboBox cmb)
        {
            // Value 0 shows "H/M" and 1 shows "M/S"; make_cmb receives the stored value with each
            // entry, not just the list position.
            struct_cmbbox[] t_tunit_cmb = new struct_cmbbox[] {
            new struct_cmbbox(0, "H/M"),
            new struct_cmbbox(1, "M/S")
   };
            make_cmb(ref cmb, t_tunit_cmb);
        }

        /// <summary>
        /// タイムアップSTOPコンボボックス作成
        /// </summary>
        /// <param name="cmb">STOPコンボボックス</param>
        public void make_stop_cmb(ref ComboBox cmb)
        {
            // OFF is stored as 0 and ON as 1.
            struct_cmbbox[] t_stop_cmb = new struct_cmbbox[] {
            new struct_cmbbox(0, "OFF"),
            new struct_cmbbox(1, "ON")
   };
            make_cmb(ref cmb, t_stop_cmb);
        }

        /// <summary>
        /// SO部コンボBOXの作成
        /// </summary>
        public void make_so_cmb(ref ComboBox cmb)
        {
            // Three entries with values 0 to 2, in display order HLD, RUN, RST.
            struct_cmbbox[] t_so_i_cmb = new struct_cmbbox[] {
            new struct_cmbbox(0, "HLD"),
            new struct_cmbbox(1, "RUN"),
            new struct_cmbbox(2, "RST")
   };

            make_cmb(ref cmb, t_so_i_cmb);
        }

        /// <summary>
        /// PID NO部コンボBOXの作成
        /// </summary>
        public void make_pidno_cmb(ref ComboBox cmb)
        {
            // Offers PID numbers 0 through 6, each stored with the same number as its text.
            struct_cmbbox[] t_pidno_i_cmb = new struct_cmbbox[] {
            new struct_cmbbox(0, "0"),
            new struct_cmbbox(1, "1"),
            new struct_cmbbox(2, "2"),
            new struct_cmbbox(3, "3"),
            new struct_cmbbox(4, "4"),
            new struct_cmbbox(5, "5"),
            new struct_cmbbox(6, "6"),
   };

            make_cmb(ref cmb, t_pidno_i_cmb);
        }


        /// <summary>
        /// FP93非同期モニタコンボボックス作成
        /// </summary>
        /// <param name="cmb">非同期モニタコンボボックス</param>
        public void make_fp93ana_cmb(ref ComboBox cmb)
        {
            // Every entry here has a zero option mask, so the filter loop below keeps all three
            // and the list is always PV, SV, OUT with values 0 to 2.
            anacmd_tbl[] fp93_a_cmd = new anacmd_tbl[] {
                new anacmd_tbl(0, 0, "PV"),
                new anacmd_tbl(1, 0, "SV"),
                new anacmd_tbl(2, 0, "OUT")
            };

            // The output array is sized for the whole table before filtering; j counts how many
            // entries pass and is the next free slot.
            struct_cmbbox[] cnt_cmb = new struct_cmbbox[fp93_a_cmd.Length];

            short j = 0;
            // An entry passes when its op_inf mask is zero, meaning it needs no option, or when it
            // shares at least one bit with m_op_flg of the device selected by m_sel_index.
            for (int i = 0; i < fp93_a_cmd.Length; ++i)
            {
                // OPTION_ANY フラグ
                if (fp93_a_cmd[i].op_inf == 0 || (fp93_a_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0)
                {
                    // di_md, not the loop index, becomes the stored value, so a skipped entry
                    // leaves a gap in the values rather than renumbering the entries after it.
                    cnt_cmb[j] = new struct_cmbbox(fp93_a_cmd[i].di_md, fp93_a_cmd[i].md_str);
                    j++;
                }
            }
            make_cmb(ref cmb, cnt_cmb);
        }

        /// <summary>
        /// CSVファイルオープン処理
        /// </summary>
        /// <param name="flg">オープン種別</param>
        /// 0:通常オープン(既存ファイルは追加、無ければ新規作成)
        /// 1:開いていたファイルを閉じて追加オープン
        /// 2:開いていたファイルを閉じて追加オープン(記録レートの初期化はしない)
        public void csv_file_open(int flg = 0)
        {
            string dat_str;

            // With CSV saving off (m_csv_on is 0) nothing is opened, and the counters and csv_wing
            // keep their current values.
            if (m_csv_on == 0) return;
            // If the folder at m_path cannot be created, the method returns before touching any
            // writer, so csv_file keeps whatever it held.
            try
            {
                // 保存先フォルダ作成
                Directory.CreateDirectory(m_path);
            }
            catch
            {
                return;
            }

            // Opens one log per entry of m_machine_type. csv_name, csv_today and csv_file are
            // indexed in step with it, so they need at least as many slots.
            for (int i = 0; i < m_machine_type.Count; ++i)
            {
                // 年月日
                DateTime working = DateTime.Now;
                // f records whether the log already exists. It decides both the open mode and
                // whether the header row is written, since an existing file already has a header.
                bool f = false;

                // ファイルサイズに応じた処理
                if (m_csv_fsize == 0)
                {
                    // 日付文字列を作成
                    dat_str = "_" + working.Date.ToString("dd_MM_yyyy");
                    // 当日
                    csv_today[i] = working.Date.ToString("dd");
                }
                else
                {
                    // With m_csv_fsize nonzero one file covers a month: the suffix is "_MM_yyyy"
                    // and csv_today keeps the two-digit month. The daily branch above uses
                    // "_dd_MM_yyyy" and the two-digit day. The name is m_path, a backslash,
                    // m_disp_name, the suffix and ".csv".
                    dat_str = "_" + working.Date.ToString("MM_yyyy");
                    csv_today[i] = working.Date.ToString("MM");
                }
                // CSVファイルを設定
                csv_name[i] = m_path + "\\" + m_machine_type[i].m_disp_name + dat_str + ".csv";

                // ファイルが存在しているか確認する
                if (File.Exists(csv_name[i]))
                {
                    // For a new file the header written below starts with "date, time, pv" for
                    // types beginning with SD, has eight event columns for MDM, and is otherwise
                    // "date, time, pv, sv, out1". Bit 0 of m_op_flg adds out2, and the FP, SRP,
                    // SRS, MRM, MRH and MR33 types add pattern, step and fix_sta. These columns
                    // match the fields csv_file_Write appends. The Substring checks expect
                    // m_type_name to have at least three characters.
                    f = true;
                }

                // ファイルオープン
                if (flg == 1 || flg == 2)
                {
                    // 前にオープンしていたのをクローズする
                    if (csv_file[i] != null)
                    {
                        // A failing Close is ignored so the reopen goes ahead; the old writer is
                        // replaced right after.
                        try { csv_file[i].Close(); }
                        catch { }
                    }

                    // Modes 1 and 2 always open in append mode, which also creates a missing file,
                    // so a reopen never truncates a log already written that day or month. Mode 0
                    // appends only when f is true and otherwise creates the file afresh.
                    csv_file[i] = new StreamWriter(csv_name[i], true);      // true:追加書き
                }
                else if (f) // 自動保存オープン処理
                {
                    // 存在時は追加
                    csv_file[i] = new StreamWriter(csv_name[i], true);      // true:追加書き
                }
                else
                {
                    // 存在しない場時は最初から作成
                    csv_file[i] = new StreamWriter(csv_name[i], false);     // false:上書き･新規作成
                }

                // 既に存在している場合は通らない
                if (!f)
                {
                    // SD用
                    if (m_machine_type[i].m_type_name.Substring(0, 2) == "SD")
                        dat_str = "date, time, pv";
                    else if (m_machine_type[i].m_type_name.Substring(0, 3) == "MDM")
                        dat_str = "date, time, ev1, ev2, ev3, ev4, ev5, ev6, ev7, ev8";
                    else
                        dat_str = "date, time, pv, sv, out1";

                    // out2用
                    if ((m_machine_type[i].m_op_flg & 1) == 1)
                        dat_str += ", out2";

                    // FP,SRP,SRS,MRM,MRH,MR33用
                    if (m_machine_type[i].m_type_name.Substring(0, 2) == "FP" || m_machine_type[i].m_type_name.Substring(0, 3) == "SRP" ||
                        m_machine_type[i].m_type_name.Substring(0, 3) == "SRS" || m_machine_type[i].m_type_name.Substring(0, 3) == "MRM" || m_machine_type[i].m_type_name.Substring(0, 3) == "MRH" || m_machine_type[i].m_type_name == "MR33")
                        dat_str += ", pattern, step, fix_sta";

                    // 項目行を書込
                    csv_file[i].WriteLine(dat_str);
                }
            }

            // ｽﾄｯﾌﾟからの再監視は記録レートを待てる様に通さず戻る
            if (flg == 2)
                return;

            // Mode 2 has already returned, so a day or month rollover keeps the running rate
            // counters; only modes 0 and 1 reset them here.
            if (m_csv_rate != 0)
            {
                // m_csv_srate is the recording interval in counts: the csv_rate_cnt entry chosen
                // by m_csv_rate, multiplied by CNT_1MIN.
                m_csv_srate = csv_rate_cnt[m_csv_rate] * CNT_1MIN;
                // The device count is split against that interval. For example, with 3 devices and
                // an m_csv_srate of 600, m_csv_wloop is 3 / 600 = 0 and m_csv_wcnt is 3 % 600 = 3.
                m_csv_wloop = m_machine_type.Count / m_csv_srate;
                m_csv_wcnt = m_machine_type.Count % m_csv_srate;
                // csv_wing starts false when a rate is set and true when m_csv_rate is 0;
                // csv_wtime keeps the open time as text.
                csv_wing = false;
                csv_wtime = DateTime.Now.ToString();
            }
            else
                csv_wing = true;

            // The device index and both counters restart from zero on every open in modes 0 and 1.
            m_csv_inx = 0;
            interval_cnt = 0;
            csv_cnt = 0;
        }

        /// <summary>
        /// CSVファイル記録処理
        /// </summary>
        public void csv_file_Write(int m_inx)
        {
            int i;

            // Nothing is logged until the device has at least one graph sample (m_graph_cnt of 1
            // or more), nor while CSV saving is off, nor while its m_moni_flg is false.
            if (m_machine_type[m_inx].m_graph_cnt - 1 < 0)
                return;

            // CSVﾌｧｲﾙ保存なし
            if (m_csv_on == 0)
                return;

            if (m_machine_type[m_inx].m_moni_flg == false)
                return;

            // 日時
            DateTime dt = DateTime.Now;
            // Rows use a day/month/year date without leading zeros and ToLongTimeString, whose
            // format follows the current culture.
            string date = dt.Date.ToString("d/M/yyyy");
            string time = dt.ToLongTimeString();

            // csv_wtime is refreshed only while m_csv_inx is 0.
            if (m_csv_inx == 0)
            {
                csv_wtime = dt.ToString();
            }

            // CSV日付保存ファイルサイズによってﾌｧｲﾙｵｰﾌﾟﾝｺｰﾙ
            if (m_csv_fsize == 0)
            {
                // csv_file_open stored csv_today in the same "dd" or "MM" form. Any change of day,
                // or of month when m_csv_fsize is nonzero, therefore reopens every device's log
                // under the new name before this row is written.
                if (csv_today[m_inx] != dt.Date.ToString("dd"))
                {
                    csv_file_open(2);
                }
            }
            else
            {
                if (csv_today[m_inx] != dt.Date.ToString("MM"))
                {
                    csv_file_open(2);
                }
            }

            // The row layout must match the header csv_file_open wrote; SD types log the raw first
            // monitor value.
            string sr90_dat;
            // 日付
            if (m_machine_type[m_inx].m_type_name.Substring(0, 2) == "SD")
            {
                sr90_dat = date + "," + time + "," + m_machine_type[m_inx].m_monitor_com[0].data;
            }
            else if (m_machine_type[m_inx].m_type_name.Substring(0, 3) == "MDM")
            {
                // MDM types log eight on/off columns from m_status_com[0] to [7], writing on for
                // any nonzero value.
                sr90_dat = date + "," + time;
                for (i = 0; i < 8; ++i)
                {
                    if (m_machine_type[m_inx].m_status_com[i].data != 0)
                        sr90_dat += ",on";
                    else
                        sr90_dat += ",off";
                }
            }
            else
            {
                // Other types log PV and SV from m_monitor_com[0] and [1] through
                // vol_dp_32bit_change, with m_disp_dp decimals ("F1" when m_disp_dp is 1). OUT1
                // comes from the low 16 bits of m_monitor_com[2], taken as a signed short, through
                // vol_dp_change with one decimal.
                sr90_dat = date + "," + time + "," + vol_dp_32bit_change(m_inx, m_machine_type[m_inx].m_monitor_com[0].data, 99).ToString("F" + m_machine_type[m_inx].m_disp_dp) + "," + vol_dp_32bit_change(m_inx, m_machine_type[m_inx].m_monitor_com[1].data, 99).ToString("F" + m_machine_type[m_inx].m_disp_dp) + "," +
                    vol_dp_change(m_inx, (short)(m_machine_type[m_inx].m_monitor_com[2].data), 1).ToString("F1");
            }

            // OUT2用
            if ((m_machine_type[m_inx].m_op_flg & 1) == 1)
            {
                // With bit 0 of m_op_flg set, OUT2 comes from m_monitor_com[3] in the same way,
                // matching the out2 header column.
                sr90_dat = sr90_dat + "," + vol_dp_change(m_inx, (short)(m_machine_type[m_inx].m_monitor_com[3].data), 1).ToString("F1");
            }

            // FP,SRP,SRS,MRM,MRH,MR33用
            if (m_machine_type[m_inx].m_type_name.Substring(0, 2) == "FP" || m_machine_type[m_inx].m_type_name.Substring(0, 3) == "SRP" ||
                m_machine_type[m_inx].m_type_name.Substring(0, 3) == "SRS" || m_machine_type[m_inx].m_type_name.Substring(0, 3) == "MRM" || m_machine_type[m_inx].m_type_name.Substring(0, 3) == "MRH" || m_machine_type[m_inx].m_type_name == "MR33")
            {
                // For SRS the status word is m_monitor_com[4], and its bit 15 (mask 32768) selects
                // between the two layouts below.
                if (m_machine_type[m_inx].m_type_name.Substring(0, 3) == "SRS")
                {
                    if ((m_machine_type[m_inx].m_monitor_com[4].data & 32768) == 0)
                    {
                        // With bit 15 clear, pattern and step are left empty and fix_sta is rst
                        // when bit 0 is 0 or run when it is 1. ", , " plus ", run" yields exactly
                        // the three trailing fields.
                        sr90_dat += ", , ";
                        if ((m_machine_type[m_inx].m_monitor_com[4].data & 1) == 0)
                            sr90_dat += ", rst";
                        else
                            sr90_dat += ", run";
                    }
                    else
                    {
                        // With bit 15 set, pattern and step are written from m_monitor_com[5] and
                        // [6], and fix_sta is left empty whichever way bit 0 is set.
                        sr90_dat += ", " + (m_machine_type[m_inx].m_monitor_com[5].data);
                        sr90_dat += ", " + (m_machine_type[m_inx].m_monitor_com[6].data);
                        if ((m_machine_type[m_inx].m_monitor_com[4].data & 1) == 0)
                            sr90_dat += ", ";
                        else
                            sr90_dat += ", ";
                    }
                }
                else if (m_machine_type[m_inx].m_type_name.Substring(0, 3) == "MRM" || m_machine_type[m_inx].m_type_name.Substring(0, 3) == "MRH")
                {
                    // MRM and MRH use the same status word, bits and value slots as SRS.
                    if ((m_machine_type[m_inx].m_monitor_com[4].data & 32768) == 0)
                    {
                        sr90_dat += ", , ";
                        if ((m_machine_type[m_inx].m_monitor_com[4].data & 1) == 0)
                            sr90_dat += ", rst";
                        else
                            sr90_dat += ", run";
                    }
                    else
                    {
                        sr90_dat += ", " + (m_machine_type[m_inx].m_monitor_com[5].data);
                        sr90_dat += ", " + (m_machine_type[m_inx].m_monitor_com[6].data);
                        if ((m_machine_type[m_inx].m_monitor_com[4].data & 1) == 0)
                            sr90_dat += ", ";
                        else
                            sr90_dat += ", ";
                    }
                }
                else
                {
                    // The remaining types (FP, SRP and MR33) take the status word from
                    // m_monitor_com[4], except FP93 and MR33, which read it from [3].
                    int add = 4;
                    if (m_machine_type[m_inx].m_type_name == "FP93" || m_machine_type[m_inx].m_type_name == "MR33")
                        add = 3;
                    if ((m_machine_type[m_inx].m_monitor_com[add].data & 32768) == 0)
                    {
                        sr90_dat += ", , ";
                        if ((m_machine_type[m_inx].m_monitor_com[add].data & 1) == 0)
                            sr90_dat += ", rst";
                        else
                            sr90_dat += ", run";
                    }
                    else
                    {

                        // FP93 and MR33 take pattern and step from slots [4] and [5], one lower
                        // than the [5] and [6] used by the other types.
                        if (m_machine_type[m_inx].m_type_name == "FP93" || m_machine_type[m_inx].m_type_name == "MR33")
                        {
                            sr90_dat += ", " + (m_machine_type[m_inx].m_monitor_com[4].data);
                            sr90_dat += ", " + (m_machine_type[m_inx].m_monitor_com[5].data);
                        }
                        else
                        {
                            sr90_dat += ", " + (m_machine_type[m_inx].m_monitor_com[5].data);
                            sr90_dat += ", " + (m_machine_type[m_inx].m_monitor_com[6].data);
                        }
                        if ((m_machine_type[m_inx].m_monitor_com[add].data & 1) == 0)
                            sr90_dat += ", ";
                        else
                            sr90_dat += ", ";
                    }
                }
            }

            // An exception from the write is swallowed, so that row is lost but the method still
            // returns normally.
            try
            {
                // 記録
                csv_file[m_inx].WriteLine(sr90_dat);
            }
            catch { }
        }

        /// <summary>
        /// CSVファイルクローズ処理
        /// </summary>
        public void csv_file_close()
        {
            // Walks every device slot, closing each writer that exists and ignoring failures so
            // one bad writer does not keep the rest open.
            for (int i = 0; i < m_machine_type.Count; ++i)
            {
                try
                {
                    if (csv_file[i] != null)
                        csv_file[i].Close();
                }
                catch { }
            }
        }


        /// <summary>
        /// SR90用ﾎﾞﾀﾝ処理
        /// </summary>
        /// <param name="x">開始X座標</param>
        /// <param name="y">開始Y座標</param>
        public void SR90_Button(int x, int y)
        {
            int cx = x;
            int cy = y;
            // option is read once from the selected device, so the buttons reflect its option bits
            // at the moment they are created.
            uint option = m_machine_type[m_sel_index].m_op_flg;
            short sr90_bcnt = 0;
            int i;

            // sr90ﾎﾞﾀﾝ作成最大数取得
            for (i = 0; i < sr90_btn_info.Length; i++)
            {
                // OPTION_ANY フラグ
                if (sr90_btn_info[i].op_inf == 0 || (sr90_btn_info[i].op_inf & option) != 0)
                    sr90_bcnt++;
            }
            // The first pass counted the sr90_btn_info entries that pass the option filter, so
            // this array holds exactly the buttons to be created.
            sr90_button = new Button[sr90_bcnt];

            // Handlers are listed in the order of sr90_btn_info. The delegate at index i is
            // attached to the button built from entry i, so a filtered-out entry skips its handler
            // too, and the two tables must stay aligned.
            msg_func[] sr90_button_adr = new msg_func[]{
                sr90_SV_Click,      sr90_OUT_Click,     sr90_AT_Click,          sr90_STBY_Click,      sr90_PID_Click,     sr90_STBY_EV_Click,
                sr90_EV1_Click,     sr90_EV2_Click,     sr90_MISC_Click,        sr90_MISC2_Click,     sr90_REM_Click,     sr90_REMSV_Click,
                sr90_ANA_Click,     sr90_ACT_Click,     sr90_CT_Click,          sr90_RANGE_Click};

            // sr90_bcnt is reused as the write position in sr90_button for the second pass.
            sr90_bcnt = 0;
            for (i = 0; i < sr90_btn_info.Count(); ++i)
            {
                if (sr90_btn_info[i].op_inf == 0 || (sr90_btn_info[i].op_inf & option) != 0)
                {
                    sr90_button[sr90_bcnt] = new Button();
                    sr90_button[sr90_bcnt].Location = new Point(cx, cy);
                    sr90_button[sr90_bcnt].Size = new Size(BUTTON_WIDTH, 23);
                    sr90_button[sr90_bcnt].Text = sr90_btn_info[i].md_str;
                    // The font size comes from the BTN_FONT_SIZE resource string, parsed as an
                    // integer.
                    sr90_button[sr90_bcnt].Font = new Font("MS UI Gothic", int.Parse(Properties.Resources.BTN_FONT_SIZE));
                    sr90_button[sr90_bcnt].TextAlign = ContentAlignment.MiddleCenter;

                    // Buttons go onto Panel2 of splitContainer2 at (cx, cy), 23 pixels high and
                    // BUTTON_WIDTH wide. When bit 0 of m_acc_lock is set, each button is created
                    // disabled but still gets its Click handler.
                    splitContainer2.Panel2.Controls.Add(sr90_button[sr90_bcnt]);

                    // ｱｸｾｽﾛｯｸ
                    if ((m_acc_lock & 1) == 1)
                        sr90_button[sr90_bcnt].Enabled = false;

                    sr90_button[sr90_bcnt].Click += new EventHandler(sr90_button_adr[i]);


                    cx = cx + BUTTON_WIDTH + 1;
                    // Each button moves cx right by BUTTON_WIDTH + 1, and the row wraps once cx
                    // passes 10 * (BUTTON_WIDTH + 1). Starting at x = 0, the eleventh button still
                    // fits on the first row and the twelfth starts the second.
                    if (cx > (BUTTON_WIDTH * 10) + 10)
                    {
                        cx = x;
                        // After a wrap cy is always y + 28, which is the button height of 23 plus
                        // a 5-pixel gap.
                        cy = y + 28;
                    }
                    sr90_bcnt++;
                }
            }


        }
        /// <summary>
        /// SR90 SV ボタン処理
        /// </summary>
        private void sr90_SV_Click(object sender, System.EventArgs e)
        {
            // Each dialog is given this form and is disposed by the using block.
            // Para_Rang_Label("") runs only after ShowDialog returns normally, and an exception
            // from either call is swallowed.
            using (SR90_SV frm = new SR90_SV(this))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }

        /// <summary>
        /// SR90 OUT ボタン処理
        /// </summary>
        private void sr90_OUT_Click(object sender, System.EventArgs e)
        {
            using (SR90_OutPut frm = new SR90_OutPut(this))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }

        /// <summary>
        /// SR90 AT ボタン処理
        /// </summary>
        private void sr90_AT_Click(object sender, System.EventArgs e)
        {
            // AT is set up for ComMode with read address 260, write address 388 and data_bit 8.
            // com_cntl is true, r_data is cleared to 0, and the title and on/off captions come
            // from resources.
            com_bit com = new com_bit();

            com.com_adr = 260;
            com.write_adr = 388;
            com.data_bit = 8;
            com.title_name = Properties.Resources.MSG_AT;
            com.on_str = Properties.Resources.MSG_ON;
            com.off_str = Properties.Resources.MSG_OFF;
            com.com_cntl = true;
            com.r_data = 0;

            using (ComMode frm = new ComMode(this, com))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }

        /// <summary>
        /// SR90 STBY ボタン処理
        /// </summary>
        private void sr90_STBY_Click(object sender, System.EventArgs e)
        {
            // STBY reads the same address 260 as AT but writes to 390 with data_bit 4.
            com_bit com = new com_bit();

            com.com_adr = 260;
            com.write_adr = 390;
            com.data_bit = 4;
            com.title_name = Properties.Resources.MSG_STBY;
            com.on_str = Properties.Resources.MSG_ON;
            com.off_str = Properties.Resources.MSG_OFF;
            com.com_cntl = true;
            com.r_data = 0;

            using (ComMode frm = new ComMode(this, com))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }

        /// <summary>
        /// SR90 PID ボタン処理
        /// </summary>
        private void sr90_PID_Click(object sender, System.EventArgs e)
        {
            // SR90_PID is opened with -1 as its second argument.
            using (SR90_PID frm = new SR90_PID(this, -1))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }

        /// <summary>
        /// SR90 STBY_EV ボタン処理
        /// </summary>
        private void sr90_STBY_EV_Click(object sender, System.EventArgs e)
        {
            // Unlike AT and STBY, this setting reads and writes the same address, 1278, with
            // data_bit 1.
            com_bit com = new com_bit();

            com.com_adr = 1278;
            com.write_adr = 1278;
            com.data_bit = 1;
            com.title_name = Properties.Resources.MSG_STBY_EV;
            com.on_str = Properties.Resources.MSG_ON;
            com.off_str = Properties.Resources.MSG_OFF;
            com.com_cntl = true;
            com.r_data = 0;

            using (ComMode frm = new ComMode(this, com))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }

        }

        /// <summary>
        /// SR90 EV1 ボタン処理
        /// </summary>
        private void sr90_EV1_Click(object sender, System.EventArgs e)
        {
            // EV1 and EV2 share FP93_Event and differ only in the second argument: 0 for EV1 and 1
            // for EV2.
            using (FP93_Event frm = new FP93_Event(this, 0, 1))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }
        /// <summary>
        /// SR90 EV2 ボタン処理
        /// </summary>
        private void sr90_EV2_Click(object sender, System.EventArgs e)
        {
            using (FP93_Event frm = new FP93_Event(this, 1, 1))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }

        }

        /// <summary>
        /// SR90 MISC ボタン処理
        /// </summary>
        private void sr90_MISC_Click(object sender, System.EventArgs e)
        {
            // MISC reuses the FP93 dialog and MISC2 the MR13 one, and both receive only this form.
            using (FP93_Misc frm = new FP93_Misc(this))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }

        /// <summary>
        /// SR90 MISC2 ボタン処理
        /// </summary>
        private void sr90_MISC2_Click(object sender, System.EventArgs e)
        {
            using (MR13_Misc2 frm = new MR13_Misc2(this))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }

        /// <summary>
        /// SR90 REM ボタン処理
        /// </summary>
        private void sr90_REM_Click(object sender, System.EventArgs e)
        {
            // REM opens the SR80 remote dialog with only this form.
            using (SR80_REM frm = new SR80_REM(this))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }

        }
        /// <summary>
        /// SR90 REMSV ボタン処理
        /// </summary>
        private void sr90_REMSV_Click(object sender, System.EventArgs e)
        {

            com_bit com = new com_bit();

            // This uses the same read address 260 and data_bit 8 as AT but writes to 391. Its
            // captions are the remote and local messages rather than on and off.
            com.com_adr = 260;
            com.write_adr = 391;
            com.data_bit = 8;
            com.title_name = Properties.Resources.MSG_REMSV_SET;
            com.on_str = Properties.Resources.MSG_REM;
            com.off_str = Properties.Resources.MSG_LOCAL;
            com.com_cntl = true;
            com.r_data = 0;

            using (ComMode frm = new ComMode(this, com))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }

        }

        /// <summary>
        /// SR90 ANA OUT ボタン処理
        /// </summary>
        private void sr90_ANA_Click(object sender, System.EventArgs e)
        {

            // ANA, ACT and CT each open their own SR90 dialog, passing only this form.
            using (SR90_AnalogOut frm = new SR90_AnalogOut(this))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }


        /// <summary>
        /// SR90 ACT ボタン処理
        /// </summary>
        private void sr90_ACT_Click(object sender, System.EventArgs e)
        {
            using (SR90_ACT frm = new SR90_ACT(this))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }

        }

        /// <summary>
        /// SR90 CT ボタン処理
        /// </summary>
        private void sr90_CT_Click(object sender, System.EventArgs e)
        {
            using (SR90_CT frm = new SR90_CT(this))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }

        }


        /// <summary>
        /// SR90 Range ボタン処理
        /// </summary>
        private void sr90_RANGE_Click(object sender, System.EventArgs e)
        {
            // ｾﾚｸﾄﾃｰﾌﾞﾙの入力ﾚﾝｼﾞが３ﾊﾟﾀｰﾝ
            range_set_tbl[] sel_select = new range_set_tbl[2];

            // The top two bits of m_op_flg pick the range tables. 0 gives the _c and _f tables as
            // two different entries, and 0x40000000 puts the _v tables in both entries. 0x80000000
            // and 0xC0000000 both fall to the _i tables.
            uint in_sel = m_machine_type[m_sel_index].m_op_flg & 0xC0000000u;
            if (in_sel == 0)
            {
                sel_select[0].cmb = sr90_range_c;
                sel_select[0].mnmx = sr90_tbl_c;
                sel_select[1].cmb = sr90_range_f;
                sel_select[1].mnmx = sr90_tbl_f;
            }
            else if (in_sel == 0x40000000u)
            {
                sel_select[0].cmb = sr90_range_v;
                sel_select[0].mnmx = sr90_tbl_v;
                sel_select[1].cmb = sr90_range_v;
                sel_select[1].mnmx = sr90_tbl_v;
            }
            else
            {
                sel_select[0].cmb = sr90_range_i;
                sel_select[0].mnmx = sr90_tbl_i;
                sel_select[1].cmb = sr90_range_i;
                sel_select[1].mnmx = sr90_tbl_i;
            }
            // SD16A_Range receives the two-entry selection; except in the first case, both entries
            // are identical.
            using (SD16A_Range frm = new SD16A_Range(this, sel_select))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch { }
            }
        }




        /// <summary>
        /// SR90イベントコンボボックス作成
        /// </summary>
        /// <param name="cmb">イベントコンボボックス</param>
        public void make_SR90ev_cmb(ref ComboBox cmb)
        {
            // Values 0 to 7 have no option mask and are always offered. Hb (8) needs one of the
            // bits in 6291456 (0x600000), and PV_So and Rm_So (9 and 10) need bit 256.
            anacmd_tbl[] sr90_a_cmd = new anacmd_tbl[] {
                new anacmd_tbl(0, 0, "oFF"),
                new anacmd_tbl(1, 0, "Hd"),
                new anacmd_tbl(2, 0, "Ld"),
                new anacmd_tbl(3, 0, "od"),
                new anacmd_tbl(4, 0, "id"),
                new anacmd_tbl(5, 0, "HA"),
                new anacmd_tbl(6, 0, "LA"),
                new anacmd_tbl(7, 0, "So"),
                new anacmd_tbl(8, 6291456, "Hb"),
                new anacmd_tbl(9, 256, "PV_So"),              // SRS用
                new anacmd_tbl(10, 256, "Rm_So")              // SRS用
            };

            struct_cmbbox[] cnt_cmb = new struct_cmbbox[sr90_a_cmd.Length];

            short j = 0;
            for (int i = 0; i < sr90_a_cmd.Length; ++i)
            {
                // OPTION_ANY フラグ
                if (sr90_a_cmd[i].op_inf == 0 || (sr90_a_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0)
                {
                    // Kept entries retain their di_md value, so a device without those option bits
                    // gets only values 0 to 7.
                    cnt_cmb[j] = new struct_cmbbox(sr90_a_cmd[i].di_md, sr90_a_cmd[i].md_str);
                    j++;
                }
            }
            make_cmb(ref cmb, cnt_cmb);
        }

        /// <summary>
        /// SR90非同期モニタコンボボックス作成
        /// </summary>
        /// <param name="cmb">非同期モニタコンボボックス</param>
        public void make_sr90ana_cmb(ref ComboBox cmb)
        {
            // OUT2 is offered only when m_op_flg shares a bit with 234881024 (0x0E000000); PV, SV
            // and OUT1 always appear.
            anacmd_tbl[] sr90_a_cmd = new anacmd_tbl[] {
                new anacmd_tbl(0, 0, "PV"),
                new anacmd_tbl(1, 0, "SV"),
                new anacmd_tbl(2, 0, "OUT1"),
                new anacmd_tbl(3, 234881024, "OUT2"),
            };

            struct_cmbbox[] cnt_cmb = new struct_cmbbox[sr90_a_cmd.Length];

            short j = 0;
            for (int i = 0; i < sr90_a_cmd.Length; ++i)
            {
                // OPTION_ANY フラグ
                if (sr90_a_cmd[i].op_inf == 0 || (sr90_a_cmd[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0)
                {
                    cnt_cmb[j] = new struct_cmbbox(sr90_a_cmd[i].di_md, sr90_a_cmd[i].md_str);
                    j++;
                }
            }
            make_cmb(ref cmb, cnt_cmb);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not on the
            // finalizer path; base.Dispose then releases the form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
