using System;

namespace priroza
{
	/// <summary>
	/// 状態アドレス一件 (状態ランプ)
	/// </summary>
	public struct m_status
	{
		public string com_adress;       // 読出しアドレス (Machine_info.ini)
		public int data;                // 読出し値 & mask
		public int mask;
		public int alert_flg;
		public string alert_date;
		public string alert_time;
		public int alert;
	}

	/// <summary>
	/// モニタアドレス一件 (PV/SV 等)
	/// </summary>
	public struct m_monitor_data
	{
		public string com_adress;
		public int graph_flg;           // 1:PV 2:SV 3:OUT1 4:OUT2 6:PTN 7:STEP
		public int data;
		public short dp;
	}

	/// <summary>
	/// 調節計一台の情報
	/// </summary>
	public struct m_infomation
	{
		public string m_type_name;      // 型式コード
		public string m_disp_name;      // 表示名
		public short m_no;              // 機器アドレス
		public short m_sub;             // サブアドレス
		public uint m_op_flg;           // オプション
		public uint m_op_23a_flg;
		public int m_prog_flg;
		public bool m_disp_rang;
		public short m_disp_unit;
		public short m_disp_dp;
		public int m_disp_scl;
		public int m_disp_sch;
		public int m_graph_top;
		public int m_graph_bottom;
		public int m_graph_rate;
		public int m_graph_cnt;
		public bool m_moni_flg;
		public byte err_flg;

		public m_status[] m_status_com;
		public m_monitor_data[] m_monitor_com;

		public string[] m_graph_time;
		public int[] m_graph_pv;
		public int[] m_graph_sv;
		public short[] m_graph_out1;
		public short[] m_graph_out2;
		public short[] m_graph_ptn;
		public short[] m_graph_step;

		public string m_alt_ms1, m_alt_ms2, m_alt_ms3, m_alt_ms4, m_alt_ms5, m_alt_ms6, m_alt_ms7, m_alt_ms8;
		public int m_alt_cnt;
		public int m_alt_chk;
		public string m_do_ms1, m_do_ms2, m_do_ms3, m_do_ms4, m_do_ms5, m_do_ms6, m_do_ms7, m_do_ms8, m_do_ms9, m_do_ms10, m_do_ms11, m_do_ms12, m_do_ms13;
		public int m_do_cnt;
		public int m_do_chk;

		/// <summary>
		/// 空の調節計情報 (Brivaria_type.Add が写す配列と文字列を全て持つ)
		/// </summary>
		public static m_infomation Empty()
		{
			m_infomation w = new m_infomation();

			w.m_type_name = w.m_disp_name = "";
			w.m_disp_rang = true;
			w.m_disp_sch = 100;
			w.m_graph_top = 50;
			w.m_status_com = new m_status[Brivaria_type.STATUS_SIZE];
			w.m_monitor_com = new m_monitor_data[Brivaria_type.MONITER_SIZE];
			// Remove copies every address of the next record, so unused ones are "" rather than null
			for( int i = 0;i < w.m_status_com.Length;i++ ) w.m_status_com[i].com_adress = "";
			for( int i = 0;i < w.m_monitor_com.Length;i++ ) w.m_monitor_com[i].com_adress = "";
			w.m_graph_time = new string[Brivaria_type.GRAPH_SIZE];
			w.m_graph_pv = new int[Brivaria_type.GRAPH_SIZE];
			w.m_graph_sv = new int[Brivaria_type.GRAPH_SIZE];
			w.m_graph_out1 = new short[Brivaria_type.GRAPH_SIZE];
			w.m_graph_out2 = new short[Brivaria_type.GRAPH_SIZE];
			w.m_graph_ptn = new short[Brivaria_type.GRAPH_SIZE];
			w.m_graph_step = new short[Brivaria_type.GRAPH_SIZE];
			w.m_alt_ms1 = w.m_alt_ms2 = w.m_alt_ms3 = w.m_alt_ms4 = w.m_alt_ms5 = w.m_alt_ms6 = w.m_alt_ms7 = w.m_alt_ms8 = "";
			w.m_do_ms1 = w.m_do_ms2 = w.m_do_ms3 = w.m_do_ms4 = w.m_do_ms5 = w.m_do_ms6 = w.m_do_ms7 = "";
			w.m_do_ms8 = w.m_do_ms9 = w.m_do_ms10 = w.m_do_ms11 = w.m_do_ms12 = w.m_do_ms13 = "";
			return w;
		}
	}

	/// <summary>
	/// コンボボックス一項目 (値と表示文字)
	/// </summary>
	public struct struct_cmbbox
	{
		public int winx;
		public string name;

		public struct_cmbbox( int inx, string str )
		{
			winx = inx;
			name = str;
		}
	}

	/// <summary>
	/// レンジ一件の下限・上限・小数点
	/// </summary>
	public struct range_mnmx
	{
		public short min;
		public int max;
		public short dp;

		public range_mnmx( short mn, int mx, short d )
		{
			min = mn;
			max = mx;
			dp = d;
		}
	}

	/// <summary>
	/// レンジ設定画面へ渡すコンボ表と下限上限表 (mnmx[レンジ, 小数点有無])
	/// </summary>
	public struct range_set_tbl
	{
		public struct_cmbbox[] cmb;
		public range_mnmx[,] mnmx;
	}

	/// <summary>
	/// 設定ボタンのクリック関数
	/// </summary>
	public delegate void msg_func( object sender, EventArgs e );

	/// <summary>
	/// ON/OFF 指令ダイアログ (ComMode) への指示
	/// </summary>
	public struct com_bit
	{
		public short com_adr;       // 読出しアドレス
		public short write_adr;     // 書込みアドレス
		public short data_bit;      // 対象ビット
		public string title_name;
		public string on_str;
		public string off_str;
		public bool com_cntl;       // true: 読出し後に ON/OFF を選ぶ
		public short r_data;        // 読出し値
	}

	/// <summary>
	/// コンボ表一項目 (値・オプション条件・表示文字)
	/// </summary>
	public class anacmd_tbl
	{
		public int di_md;
		public uint op_inf;
		public string md_str;

		public anacmd_tbl( int md, uint op, string str )
		{
			di_md = md;
			op_inf = op;
			md_str = str;
		}
	}

	/// <summary>
	/// DI機能コンボ表一項目
	/// </summary>
	public class dimd_tbl : anacmd_tbl
	{
		public dimd_tbl( int md, uint op, string str ) : base( md, op, str )
		{
		}
	}

	/// <summary>
	/// DI/DO 設定画面の一行
	/// </summary>
	public struct lbl_info
	{
		public string lbl_name;
		public short com_top_adr;
	}

	/// <summary>
	/// DI/DO 設定画面への指示 (0:DI 1:DO)
	/// </summary>
	public struct dido_info
	{
		public int dido_kind;
		public string titile_name;
		public lbl_info[] lbl;
	}

	/// <summary>
	/// ボタン表示条件
	/// </summary>
	public static class OP_FLG
	{
		public const uint OP_NON = 0x00000000;
	}

	/// <summary>
	/// INI ダイアログの処理種別 (ComExec)
	/// </summary>
	public enum INI_DIG : short
	{
		GET = 0,
		SET = 1,
	}

	/// <summary>
	/// ComExec の処理種別 (読込み・書込み)
	/// </summary>
	public enum COM_IOCTL
	{
		COM_READING_DATA = 0,
		COM_WRITING_DATA = 1,
	}

	/// <summary>
	/// ComExec の処理種別 (読込み・書込み)
	/// </summary>
	public static class com_job
	{
		public const short RD = 0;
		public const short WR = 1;
	}
}
