/*
 * Holds the main form's constants and shared state. This covers the INI-loaded communication, CSV
 * and access settings, the controller list and groups, and the display widgets for up to DISP_MAX
 * positions. It also holds the graph and CSV counters and the monitor-thread flags. The
 * constructor builds the designer layout, then runs main_start. make_cmb is the common way dialogs
 * fill a combo box from a code and name table.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// メイン画面: 定数・変数・起動処理
	/// </summary>
	public partial class Priroza : Form
	{
		#region 定数
		public const int CSV_10MIN = 10;        // 10 minutes (CSV rate)
		public const int CSV_30MIN = 30;
		public const int CNT_1MIN = 60;         // timer ticks in one minute
		public const int BUTTON_WIDTH = 100;    // button width
		public const int BASE_DISP_SIZE = 328;  // height of one controller's display block
		/// <summary>
		/// Capacity given to Brivaria_type, and the size of the CSV writer, name and date arrays,
		/// which are indexed by controller number.
		/// </summary>
		public const int M_INFO_SIZE = 255;     // controller list capacity
		#endregion 定数

		#region 変数
		IniFile clsIni = new IniFile();                // 設定ファイル
		IniFile machineInfo_Ini = new IniFile();       // 機種表示情報 (Machine_info.ini)

		public Brivaria_type m_machine_type = new Brivaria_type( M_INFO_SIZE );
		/// <summary>
		/// Index into m_machine_type of the controller whose setting buttons are shown; button_row
		/// and the list builders read its option bits through it.
		/// </summary>
		public int m_sel_index = 0;

		// 通信設定 (INI)
		public int m_com_port;
		public int m_com_bps;
		public int m_com_parity;
		public int m_com_stop;
		public int m_com_byte;
		public byte m_com_bcc;
		public byte m_com_str;
		public byte m_com_pro;
		public int m_com_delay;
		public int m_com_interval;
		public string filename;

		// CSV記録設定 (INI)
		public int m_csv_on;
		public int m_csv_rate;
		public int m_csv_fsize;
		public string m_path;

		// アクセス制限 (INI)
		public int m_acc_lock;
		public string m_pass_cntrl;
		public string m_pass_prgset;
		public string m_pass_prgcls;
		public bool m_alt_opn = false;
		bool m_start = false;

		// グループ
		public Group_brivaria m_gourp_brivaria = new Group_brivaria();

		// 表示 (一台表示は位置 0、グループ表示は位置 0～5)
		const int DISP_MAX = 6;
		System.Windows.Forms.DataVisualization.Charting.Chart chart1;
		Label header_text;
		Label footer_text;
		Label[] title_lbl = new Label[DISP_MAX];
		Button[] graph_btn = new Button[DISP_MAX];
		Panel base_panel;
		Panel status_panel;
		Panel pvsv_panel;
		Panel name_panel;
		Panel[] s_panel;
		Label[] s_lbl;
		/// <summary>
		/// Ten status labels per position, matching the ten "Ns" keys that disp_refresh reads.
		/// </summary>
		Label[,] s_onof = new Label[DISP_MAX, 10];
		Label[] pv_lbl;
		Label[,] vol_lbl = new Label[DISP_MAX, Brivaria_type.MONITER_SIZE];
		Label[,] unit_lbl = new Label[DISP_MAX, Brivaria_type.MONITER_SIZE];
		Label[] name_lbl;
		MouseEventHandler[] m_call_back = new MouseEventHandler[DISP_MAX];
		int m_disp_cnt = 0;             // 表示中の台数 (一台表示 1、グループ表示 1～6)
		/// <summary>
		/// Empty group positions hold -1, which slot_select ignores.
		/// </summary>
		int[] m_disp_inx = new int[DISP_MAX];   // 表示位置ごとの調節計番号
		int m_grp_sel = -1;                     // 表示中のグループ (-1: グループ表示でない)

		// コマンドボタン
		Button find_btn, alert_btn, add_btn, remove_btn, group_btn, acc_cde_btn, acc_csl_btn;
		GroupBox cmd_grp, acc_grp;

		// グラフ・CSV記録
		int[] rate_cnt = { 1, 10, CNT_1MIN };        // グラフ記録間隔 (秒)
		int[] csv_rate_cnt = { 0, 1, CSV_10MIN, CSV_30MIN, 60 };    // CSV記録間隔 (分)
		int interval_cnt = 0;
		int csv_cnt = 0;
		bool csv_w_flg = false;
		bool csv_wing = false;
		string csv_wtime = DateTime.Now.ToString();     // 記録待ちの起点 (csv_file_open が設定し直す)
		int m_csv_inx = 0;
		int m_csv_srate = 0;
		int m_csv_wcnt = 0;
		int m_csv_wloop = 0;
		StreamWriter[] csv_file = new StreamWriter[M_INFO_SIZE];
		string[] csv_name = new string[M_INFO_SIZE];
		string[] csv_today = new string[M_INFO_SIZE];

		// 通信スレッド
		public bool m_com_flg = false;
		/// <summary>
		/// Set by Priroza_FormClosing; ReadWorker checks it between controllers and between passes.
		/// </summary>
		bool tread_endflg = false;
		Thread Read;
		/// <summary>
		/// Held by ReadWorker for each controller's whole poll and by MachineAdd around
		/// identification, so their exchanges never interleave on the port.
		/// </summary>
		public readonly object com_lock = new object();   // 監視スレッドと設定ダイアログの通信の排他
		#endregion 変数

		public Priroza()
		{
			InitializeComponent();
			main_start();
		}
		/// <summary>
		/// コンボボックスに表を設定する。値 (winx) は SelectedValue、名前の無い行は入れない。
		/// </summary>
		public void make_cmb( ref ComboBox cmb, struct_cmbbox[] tbl )
		{
			// Codes go in a short column and names in a string column, so SelectedValue returns
			// the short code.
			DataTable dt = new DataTable();

			dt.Columns.Add( "ID", typeof( short ) );
			dt.Columns.Add( "NAME", typeof( string ) );
			for( int i = 0;i < tbl.Length;i++ ) {
				// Rows with a null name are skipped, so a table filled only in part, as
				// make_fp93_cmb fills it, lists only its filled entries.
				if( tbl[i].name != null ) {
					dt.Rows.Add( (short)tbl[i].winx, tbl[i].name );
				}
			}
			dt.AcceptChanges();
			cmb.DataSource = dt;
			cmb.DisplayMember = "NAME";
			cmb.ValueMember = "ID";
		}
	}
}
