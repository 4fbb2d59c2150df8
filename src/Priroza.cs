/*
 * Creates the SD16A buttons that open modal setting dialogs, fills shared combo boxes, and runs
 * serial communication for the form. start_communication reopens serialPort1 through Open_Port,
 * PortSet, PortOpen and port_set, then restarts the ReadWorker thread. stop_communication toggles
 * m_com_flg and the graph timer around pauses such as com_setting. Com_Read and Com_Write choose
 * one of three protocols from m_com_pro and retry a frame up to three times. The protocol routines
 * return 0 on success, the memory address ORed with 0xffff0000 on a link failure, or the address
 * with a device error code shifted left 16 bits.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Drawing;

using System.Windows.Forms.DataVisualization.Charting;

namespace priroza
{
	public partial class Priroza : Form
	{
		/// -----------------------------------------------------------------------------
		///   SD_FAM16A
		/// -----------------------------------------------------------------------------
		private class sd16a_btn_tbl
		{
			public string		md_str;
			/// <summary>
			/// Option bits the entry needs; sd16a_Button shows the entry when this is 0 or shares
			/// any bit with the selected machine's m_op_flg.
			/// </summary>
			public uint			op_inf;

			public sd16a_btn_tbl( string str )
			{
				op_inf = OP_FLG.OP_NON;
				md_str = str;
			}
			public sd16a_btn_tbl( uint op, string str )
			{
				op_inf = op;
				md_str = str;
			}
		}

		/// <summary>
		/// SD16A設定ボタン作成
		/// </summary>
		public void sd16a_Button(int x, int y)
		{
			// Buttons are built in two passes: the first counts the visible entries so the array
			// is sized exactly, and the second creates, places and wires them left to right with a
			// one-pixel gap.
			int buf_x = x;                          // ボタン格納先X
			int buf_y = y;                          // ボタン格納先Y

			// The option bits of the currently selected machine type decide which table entries
			// get a button.
			uint op_iflg = m_machine_type[m_sel_index].m_op_flg;
			short ent = 0;

			for( int i = 0;i < sd16a_btn_info.Length;i++ ) {
				if( (sd16a_btn_info[i].op_inf == 0) || ((sd16a_btn_info[i].op_inf & op_iflg) != 0) ) {
					ent++;
				}
			}

			sd16a_button = new System.Windows.Forms.Button[ent];

			// Handlers are picked by the table position i, not the button position, so this list
			// must stay in the same order as sd16a_btn_info; a hidden entry simply leaves its
			// handler unused.
			msg_func[] click_func = new msg_func[] {
				new msg_func(this.sd16a_LCH_Click),
				new msg_func(this.sd16a_AL1_Click),
				new msg_func(this.sd16a_AL2_Click),
				new msg_func(this.sd16a_MISC_Click),
				new msg_func(this.sd17_MISC_Click),
				new msg_func(this.sd16a_RANGE_Click),
				new msg_func(this.sd16a_ANA_Click),
			};

			ent = 0;

			for( int i = 0;i < sd16a_btn_info.Length;i++ ) {
				if( (sd16a_btn_info[i].op_inf == 0) || ((sd16a_btn_info[i].op_inf & op_iflg) != 0) ) {
					sd16a_button[ent] = new System.Windows.Forms.Button();
					sd16a_button[ent].Location = new System.Drawing.Point( buf_x , buf_y );
					sd16a_button[ent].Size = new Size( Priroza.BUTTON_WIDTH, 23 );
					sd16a_button[ent].Text = sd16a_btn_info[i].md_str;
					// The font size comes from the BTN_FONT_SIZE resource, and int.Parse throws if
					// it is not a whole number.
					sd16a_button[ent].Font = new Font( "MS UI Gothic", int.Parse( priroza.Properties.Resources.BTN_FONT_SIZE ) );

					sd16a_button[ent].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
					this.splitContainer2.Panel2.Controls.Add( sd16a_button[ent] );

					// When bit 0 of m_acc_lock is set, each button created here is still shown but
					// disabled.
					if( (m_acc_lock & 0x01) == 1 ) {
						sd16a_button[ent].Enabled = false;
					}
					sd16a_button[ent].Click += new System.EventHandler( click_func[i] );
					buf_x = buf_x + Priroza.BUTTON_WIDTH + 1;

					// Once buf_x exceeds 1010, the next button starts again at x, on the row 28
					// pixels below y.
					if( buf_x > 1010 ) {
						buf_x = x;
						buf_y = y + 28;
					}

					ent++;
				}
			}
		}

		/// <summary>
		/// Fills the combo with six alarm mode choices whose values run from 0 to 5, through
		/// make_cmb.
		/// </summary>
		public void make_almod_cmb( ref System.Windows.Forms.ComboBox cmb )
		{
			struct_cmbbox[] tbl = new struct_cmbbox[]{
					new struct_cmbbox( 0, "Non"	),
					new struct_cmbbox( 1, "HA"	),
					new struct_cmbbox( 2, "LA"	),
					new struct_cmbbox( 3, "HA_L"),
					new struct_cmbbox( 4, "LA_L"),
					new struct_cmbbox( 5, "So"	),
				};

			make_cmb( ref cmb, tbl );
		}

		/// <summary>
		/// Table n offers n+1 decimal point layouts, and entry k puts k digits after the point; the
		/// total digit count is 3 for keta up to 3 and equals keta from 4 on.
		/// </summary>
		public void make_cmb_dp( ref System.Windows.Forms.ComboBox cmb, short keta = 3 )
		{
			struct_cmbbox[]	tb0 = new struct_cmbbox[]{
					new struct_cmbbox( 0, "XXX . "	),
				};
			struct_cmbbox[]	tb1 = new struct_cmbbox[]{
					new struct_cmbbox( 0, "XXX . "	),
					new struct_cmbbox( 1, "XX . X"	),
				};
			struct_cmbbox[]	tb2 = new struct_cmbbox[]{
					new struct_cmbbox( 0, "XXX . "	),
					new struct_cmbbox( 1, "XX . X"	),
					new struct_cmbbox( 2, "X . XX"	),
				};
			struct_cmbbox[]	tb3 = new struct_cmbbox[]{
					new struct_cmbbox( 0, "XXX . "	),
					new struct_cmbbox( 1, "XX . X"	),
					new struct_cmbbox( 2, "X . XX"	),
					new struct_cmbbox( 3, " . XXX"	),
				};
			struct_cmbbox[]	tb4 = new struct_cmbbox[]{
					new struct_cmbbox( 0, "XXXX . "	),
					new struct_cmbbox( 1, "XXX . X"	),
					new struct_cmbbox( 2, "XX . XX"	),
					new struct_cmbbox( 3, "X . XXX"	),
					new struct_cmbbox( 4, " . XXXX"	),
				};
			struct_cmbbox[]	tb5 = new struct_cmbbox[]{
					new struct_cmbbox( 0, "XXXXX . "),
					new struct_cmbbox( 1, "XXXX . X"),
					new struct_cmbbox( 2, "XXX . XX"),
					new struct_cmbbox( 3, "XX . XXX"),
					new struct_cmbbox( 4, "X . XXXX"),
					new struct_cmbbox( 5, " . XXXXX"),
				};

			// keta 0 to 4 pick the matching table, and 5 or any other value, negatives included,
			// falls through to tb5; keta 2, for example, offers XXX., XX.X and X.XX.
			if( keta == 0 ) {	make_cmb( ref cmb, tb0 );	return;}
			if( keta == 1 ) {	make_cmb( ref cmb, tb1 );	return;}
			if( keta == 2 ) {	make_cmb( ref cmb, tb2 );	return;}
			if( keta == 3 ) {	make_cmb( ref cmb, tb3 );	return;}
			if( keta == 4 ) {	make_cmb( ref cmb, tb4 );	return;}
			make_cmb( ref cmb, tb5 );	return;

		}

		/// <summary>
		/// ラッチ解除ダイアログ
		/// </summary>
		private void sd16a_LCH_Click(Object sender, EventArgs e)
		{
			// Each dialog handler shows its dialog modally, refreshes the labels with
			// Para_Rang_Label, and disposes the dialog through using; any exception from the
			// dialog or the refresh is swallowed inside the handler.
			using ( SD16A_Latch lat = new SD16A_Latch(this) ) {
				try {
					lat.ShowDialog();

					Para_Rang_Label( "" );
				}
				catch {
				}
			}
		}

		/// <summary>
		/// AL1設定ダイアログ</summary>
		private void sd16a_AL1_Click(Object sender, EventArgs e)
		{
			// The second constructor argument selects the alarm: 0 here, and 1 in sd16a_AL2_Click.
			using ( SD16A_AL	al = new SD16A_AL( this, 0 ) ) {
				try {
					al.ShowDialog();

					Para_Rang_Label( "" );
				}
				catch {
				}
			}
		}

		/// <summary>
		/// AL2設定ダイアログ</summary>
		private void sd16a_AL2_Click(Object sender, EventArgs e)
		{
			using ( SD16A_AL	al = new SD16A_AL( this, 1 ) ) {
				try {
					al.ShowDialog();

					Para_Rang_Label( "" );
				}
				catch {
				}
			}
		}

		/// <summary>
		/// MISC設定ダイアログ
		/// </summary>
		private void sd16a_MISC_Click(Object sender, EventArgs e)
		{
			using ( SD16A_Misc smc = new SD16A_Misc( this ) ) {
				try {
					smc.ShowDialog();

					Para_Rang_Label( "" );
				}
				catch {
				}
			}
		}

		private void sd17_MISC_Click(Object sender, EventArgs e)
		{
			using ( SD17_Misc smc = new SD17_Misc( this ) ) {
				try {
					smc.ShowDialog();

					Para_Rang_Label( "" );
				}
				catch {
				}
			}
		}
		/// <summary>
		/// SD16A_RANGE設定ダイアログ
		/// </summary>
		private void sd16a_RANGE_Click(Object sender, EventArgs e)
		{
			// Both elements are filled field by field in place rather than constructed separately.
			range_set_tbl[]	range_st = new range_set_tbl[2];
			// Only the top bit of the option flags is kept. When it is set, both slots use the _i
			// combo and table; otherwise slot 0 gets the _c pair and slot 1 the _f pair.
			uint op_iflg = m_machine_type[m_sel_index].m_op_flg&0x80000000;

			if( op_iflg == 0 ) {
				range_st[0].cmb  = sd16a_range_c;
				range_st[0].mnmx = sd16a_tbl_c;
				range_st[1].cmb  = sd16a_range_f;
				range_st[1].mnmx = sd16a_tbl_f;
			} else {
				range_st[0].cmb  = sd16a_range_i;
				range_st[0].mnmx = sd16a_tbl_i;
				range_st[1].cmb  = sd16a_range_i;
				range_st[1].mnmx = sd16a_tbl_i;
			}

			using ( SD16A_Range srg = new SD16A_Range( this, range_st ) ) {
				try {
					srg.ShowDialog();

					Para_Rang_Label( "" );
				}
				catch {
				}
			}
		}

		/// <summary>
		/// SD16A_ANALOG設定ダイアログ
		/// </summary>
		private void sd16a_ANA_Click(Object sender, EventArgs e)
		{
			using ( SD16A_AnalogOut ano = new SD16A_AnalogOut( this ) ) {
				try {
					ano.ShowDialog();

					Para_Rang_Label( "" );
				}
				catch {
				}
			}
		}

		// COM設定メソッド
		// プロパティから対象物を変更し、プロパティの対象物をiniファイルに書きこんで
		// serialPort1デフォルト状態にする
		private void com_setting()
		{
			// Communication pauses and the graph timer stops so the worker does not use the port
			// while the settings change.
			stop_communication( true );
			using ( ComSet com = new ComSet( this ) ) {
				if( com.ShowDialog() == DialogResult.OK ) {
					//設定終了で、INIファイルに記録を行う。
					IniFileWrite( 0 );
				}
			}
			// Whether the dialog was accepted or not, the port is reopened with the current
			// settings, csv_file_open(1) runs, and stop_communication(false) resumes polling and
			// the timer.
			GC.Collect();

			start_communication();
			csv_file_open( 1 );
			stop_communication( false );

		}

		/// <summary>
		/// COM_Port
		/// comポートの確認
		/// comポートオープン確認と閉じる
		/// </summary>
		/// <returns>error!=true or !error=false</returns>
		public bool Open_Port()
		{
			// An open port counts as success and is left alone. Otherwise a failed open closes the
			// port again, shows the port error message and returns false.
			if( PortOpenCheck() == false ) {
				if( this.PortSet( 0 ) != 0 ) {
					PortSet( 1 );
					String con = priroza.Properties.Resources.TITLE_PORT;
					String msg = priroza.Properties.Resources.MSG_PORT_ERR;
					MessageBox.Show( msg, con, MessageBoxButtons.OK, MessageBoxIcon.Error );

					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 通信開始メソッド
		/// PortOpenをコール
		/// starがtrueで通信可能と判断し、スレッドを宣言して、読み出しも開始
		/// </summary>
		public void start_communication()
		{
			// An open port is closed first, because port_set closes an open port and reports
			// failure instead of opening it.
			if( PortOpenCheck() == true ) {
				PortSet( 1 );
			}

			bool wakeup = Open_Port();

			if( wakeup == false ) {
				return;
			}
			// Clearing m_com_flg and raising tread_endflg asks the running ReadWorker to stop.
			// After a 5 ms wait it is aborted, ignoring any exception from Abort, and a fresh
			// worker starts with both flags reset.
			m_com_flg = false;                  // falseでコミュニケーションを一時停止する

			tread_endflg = true;

			Thread.Sleep( 5 );
			try {
				Read.Abort();
			}
			catch {
			}


			m_com_flg = true;
			tread_endflg = false;
			Read = new System.Threading.Thread( new ThreadStart( ReadWorker ) );        // スレッドをインスタンス化
			Read.Start();                       // スレッド開始
		}

		/// <summary>
		/// 通信停止メソッド
		/// trueで通信を一時停止（stopだけ）
		/// falseでtimerスタート
		/// </summary>
		/// <param name="flg"></param>
		public void stop_communication( bool flg )
		{
			// m_com_flg is always the inverse of flg, so true pauses communication and stops the
			// timer, and false enables both.
			m_com_flg = !flg;
			if( flg == true ) {
				this.timer_Graph.Stop();
			}
			else {
				// Timer On
				this.timer_Graph.Start();
			}
		}

		/// <summary>
		/// 状態アドレス取得メソッド
		/// </summary>
		/// <param name="adr"></param>
		/// <param name="s_adr"></param>
		/// <param name="inx"></param>
		public void get_status_adress( short adr, ref short s_adr, ref short inx )
		{
			// Boundaries are tested from highest to lowest, so adr is tied to the largest one it
			// exceeds: 300 gives s_adr 288 and inx 12, and 270 gives 260 and 10. For 260 or below,
			// both refs keep the caller's values.
			short[] rw_adr_tbl = new short[]{
				288, 260
			};

			for( int i = 0;i < rw_adr_tbl.Length;i++ ) {
				if( adr > rw_adr_tbl[i] ) {
					s_adr = rw_adr_tbl[i];
					inx = (short)(adr - s_adr);
					break;
				}
			}
		}

		/// com port の開閉メソッド
		/// 通信成功の場合は0を返す
		/// 通信失敗の場合は１を返す
		/// <param name="flg"></param>
		/// <returns></returns>
		public int PortSet( int flg )
		{
			// Any flg other than 0 closes the port and returns 0; flg 0 returns 0 or 1 depending
			// on whether the open succeeded.
			bool ret = true;

			if( flg == 0 )  // port open when flg = 0
			{
				ret = this.PortOpen();
			}
			else            // port close when flg != 0
			{
				PortClose();
			}

			return (ret == true) ? 0 : 1;
		}

		/// <summary>
		///  serialport1をオープンするメソッド
		/// </summary>
		/// <returns></returns>
		bool PortOpen()
		{
			// The timeout in milliseconds grows as the baud index moves to slower rates: indexes 0
			// and 1 give 300, 2 gives 350, 3 gives 450, 4 gives 550, and 5 or any other value
			// keeps 300.
			int timeout = 300;

			if( m_com_bps < 2 ) { //com_bps<2　（38400から19200）
				timeout = 300;
			}
			else if( m_com_bps == 2 ) {
				timeout = 350;
			}
			else if( m_com_bps == 3 ) {
				timeout = 450;
			}
			else if( m_com_bps == 4 ) {
				timeout = 550;
			}

			return port_set(
				m_com_port,
				m_com_bps,
				m_com_parity,
				m_com_stop,
				m_com_byte,
				timeout,
				1
			);
		}

		/// <summary>
		/// serialport1のクローズするメソッド
		/// </summary>
		/// <returns></returns>
		public void PortClose()
		{
			// Exceptions from Close are discarded, so callers can close without checking the port
			// state.
			try {
				serialPort1.Close();
			}
			catch( Exception ) {
			}
		}

		//sport=trueでポート接続が可能
		public bool PortOpenCheck()
		{
			return serialPort1.IsOpen;
		}


		/// <summary>
		/// COMポート設定メソッド
		/// ポートが開いていた場合は閉じて false を返す
		/// </summary>
		/// <param name="com_no">m_port 0 or 1 </param>
		/// <param name="com_bps">iniファイル読み込みでm_bps </param>
		/// <param name="com_pari"></param>
		/// <param name="com_sbit"></param>
		/// <param name="com_byte"></param>
		/// <param name="com_timeout"></param>
		/// <param name="log"></param>
		/// <returns></returns>
		public bool port_set( int com_no, int com_bps, int com_pari, int com_sbit, int com_byte, int com_timeout, int log )
		{
			// Each setting indexes these tables: com_bps 0 to 5 runs from 38400 down to 1200 baud,
			// com_pari 0 to 2 gives even, none and odd, com_sbit gives one or two stop bits, and
			// com_byte gives 7 or 8 data bits. An index outside a table throws.
			int[] bps_table = {
					38400,19200,9600,4800,2400,1200
				};
			System.IO.Ports.Parity[] pari_table = { System.IO.Ports.Parity.Even, System.IO.Ports.Parity.None, System.IO.Ports.Parity.Odd };
			System.IO.Ports.StopBits[] srop_table = { System.IO.Ports.StopBits.One, System.IO.Ports.StopBits.Two };
			int[] byte_table = { 7, 8 };

			int timeout = com_timeout;
			// The caller's timeout is raised to at least 300 ms.
			if( timeout < 300 ) {
				timeout = 300;
			}

			// An open port is closed and reported as failure rather than reconfigured; PortName
			// cannot be set while a port is open.
			if( serialPort1.IsOpen == true ) {
				serialPort1.Close();
				return false;
			}

			serialPort1.PortName = "COM" + (com_no + 1);//portnameからcom port 0 or 1をもとめる
			serialPort1.BaudRate = bps_table[com_bps];
			serialPort1.DataBits = byte_table[com_byte];
			serialPort1.Parity = pari_table[com_pari];
			serialPort1.StopBits = srop_table[com_sbit];
			serialPort1.Handshake = System.IO.Ports.Handshake.None;
			serialPort1.ReadTimeout = timeout;
			serialPort1.WriteTimeout = timeout;
			// The encoding only affects string reads and writes; the protocol routines pass byte
			// arrays, which bypass it.
			serialPort1.Encoding = System.Text.Encoding.GetEncoding( "Unicode" );

			try {
				// Any failure to open, such as a missing or busy port, returns false.
				serialPort1.Open();
			}
			catch {
				return false;
			}

			return true;
		}



		/// <summary>
		/// com_read 通信読み込みメソッド
		/// com_read と rtu_read と　ascii_read　コールする
		/// </summary>
		/// <param name="str_char"></param>
		/// <param name="machine_adr"></param>
		/// <param name="mem_adr"></param>
		/// <param name="bcc_kind"></param>
		/// <param name="data"></param>
		/// <param name="r_len"></param>
		/// <param name="sub_adr"></param>
		/// <returns></returns>
		unsafe public uint Com_Read( byte str_char, short machine_adr, short mem_adr, byte bcc_kind, short* data, byte r_len, short sub_adr = 1 )
		{
			// A result whose upper 16 bits are all ones is a link failure and is retried. Success
			// or a device error code ends the loop at once, and an exception returns 0xffff0000
			// without the address.
			const int LIMIT = 3;	// retry limit

			uint ret = 0;

			for( int i = 0;i < LIMIT;i++ ) {
				try {
					// m_com_pro 0 selects com_read, the only path that uses str_char, bcc_kind and
					// sub_adr; 1 selects Modbus RTU, and any other value selects Modbus ASCII.
					if( m_com_pro == 0 ) {
						ret = com_read( str_char, machine_adr, mem_adr, bcc_kind, data, r_len, sub_adr );
					}
					else if( m_com_pro == 1 ) {
						ret = rtu_read( machine_adr, mem_adr, data, r_len );
					}
					else {
						ret = ascii_read( machine_adr, mem_adr, data, r_len );
					}
					if( ret == 0 ) {
						break;
					}
					if( (ret & 0xffff0000) == 0xffff0000 ) {
						continue;
					}
				}
				catch {
					return 0xffff0000;
				}
				break;
			}

			return ret;
		}

		/// <summary>
		/// com_write 通信書き込み
		/// </summary>
		/// <param name="str_char"></param>
		/// <param name="machine_adr"></param>
		/// <param name="mem_adr"></param>
		/// <param name="bcc_kind"></param>
		/// <param name="data"></param>
		/// <param name="sub_adr"></param>
		public uint Com_Write( byte str_char, short machine_adr, short mem_adr, byte bcc_kind, short data, short sub_adr = 1 )
		{
			// The same retry rules as Com_Read, applied to a single register write.
			const int LIMIT = 3;	// retry limit

			uint ret = 0;

			for( int i = 0;i < LIMIT;i++ ) {
				try {
					if( m_com_pro == 0 ) {
						ret = com_write( str_char, machine_adr, mem_adr, bcc_kind, data, sub_adr );
					}
					else if( m_com_pro == 1 ) {
						ret = rtu_write( machine_adr, mem_adr, data );
					}
					else {
						ret = ascii_write( machine_adr, mem_adr, data );
					}
					if( ret == 0 ) {
						break;
					}
					if( (ret & 0xffff0000) == 0xffff0000 ) {
						continue;
					}
				}
				catch {
					return 0xffff0000;
				}
				break;
			}

			return ret;
		}

		// com read function
		/// <summary>
		/// com_read通信読み込みメソッド
		/// </summary>
		/// <param name="str_char"></param>
		/// <param name="machine_adr"></param>
		/// <param name="mem_adr"></param>
		/// <param name="bcc_kind"></param>
		/// <param name="data"></param>
		/// <param name="r_len"></param>
		/// <param name="sub_adr"></param>
		/// <returns></returns>
		unsafe public uint com_read( byte str_char, short machine_adr, short mem_adr, byte bcc_kind, short* data, byte r_len, short sub_adr = 1 )
		{
			// These tables are indexed by str_char 0 to 2. cc is the byte expected first in the
			// reply, and cl the byte expected last: LF for str_char 1, which appends a line feed,
			// and CR otherwise.
			byte[] cc = { 0x02, 0x02, 0x40 };
			byte[] cl = {13, 10, 13};

			string[] ss = {
				"\u0002", "\u0002", "@"					/// STX
			};
			string[] se = {
				"\u0003", "\u0003", ":"					/// ETX
			};

			string rbuf;
			string sndcmd;
			string compos;

			// The count is sent as the code of a single hex digit: r_len 5 gives 0x35, and r_len
			// 12 gives 0x43, the code for 'C'.
			if( r_len < 10 ) {
				compos = ascii_chg( (byte)(r_len + 0x30) );
			}
			else {
				compos = ascii_chg( (byte)(r_len + 0x37) );
			}
			// ret carries the address, so a failure result identifies which read failed.
			uint ret = (uint)mem_adr;
			// The expected reply length starts at 16 characters. It drops by 2 when bcc_kind is 3,
			// gains 1 for the extra line feed of str_char 1, and adds 4 per r_len; str_char 0,
			// bcc_kind 0 and r_len 2 give 16 + 8 = 24.
			int em_size = 16;

			// take out old data
			serialPort1.DiscardOutBuffer();
			// Both buffers are emptied so that a late reply to an earlier command is not parsed as
			// this one.
			serialPort1.DiscardInBuffer();

			// command 作成
			sndcmd = ss[str_char];
			// The frame is the start char, two hex digits of machine_adr, only the second
			// character of hex2_chg's result for sub_adr, 'R', four hex digits of mem_adr, the
			// count digit and the end char. bcc_get then computes its check code over all of
			// these.
			sndcmd += hex2_chg( (byte)(machine_adr) );
			sndcmd += hex2_chg( (byte)(sub_adr) )[1];
			sndcmd += "R" + hex4_chg( mem_adr );
			sndcmd += compos;
			sndcmd += se[str_char];
			sndcmd += bcc_get( sndcmd, bcc_kind );

			if( bcc_kind == 3 ) {
				em_size = em_size - 2;
			}

			sndcmd += "\r";
			if( str_char == 1 ) { // for DrCom
				sndcmd += "\n";
				em_size = em_size + 1;
			}

			// check data size
			em_size = em_size + (r_len * 4);
			// ReceivedBytesThreshold only governs when the DataReceived event fires; the loop
			// below reads synchronously either way.
			serialPort1.ReceivedBytesThreshold = em_size;

			// receive log clear ( discard in buffer )
			Thread.Sleep( 5 );

			// transmittion
			byte[] dat = System.Text.Encoding.ASCII.GetBytes( sndcmd );
			try {
				serialPort1.Write( dat, 0, dat.GetLength( 0 ) );
			}
			catch {
				return ret | 0xffff0000;
			}
			// A fixed 50 ms pause lets the reply start arriving before the blocking reads begin.
			Thread.Sleep( 50 );

			// normal 受信用のバッファ初期化
			byte[]				buf = new byte[140];
			int					rd_size = 0;

			rbuf = "";
			int buf_size = 0;

			try {
				while( true ) {
					// Each Read reuses the start of buf and its bytes are appended to rbuf, so
					// rbuf holds the whole reply. The loop ends once em_size bytes have arrived or
					// a read times out, keeping whatever was received.
					buf_size = serialPort1.Read( buf, 0, em_size );
					rd_size = rd_size + buf_size;
					for( int i = 0;i < buf_size;i++ ) {
						rbuf += ascii_chg( buf[i] );
					}

					if( rd_size >= em_size ) {//rd_size>=em_size
						break;
					}
				}
			}
			catch( System.TimeoutException )   // no data
			{
			}

			byte[]	rbuf_ss = System.Text.Encoding.ASCII.GetBytes( rbuf );

			// Fewer than 9 bytes is a link failure, and so is a short reply. A longer reply is
			// searched for a start byte whose terminator lies em_size-1 bytes later, and that
			// frame is shifted to index 0; with one stray leading byte, j is 1 and the frame moves
			// left by one.
			if( rd_size >= 9 ) {
				if( rd_size > em_size ) {
					bool	f = false;

					for( int j = 0;j < rd_size;j++ ) {
						if( rbuf_ss[j] == cc[str_char] ) {
							if( rd_size < (j + em_size) ) {
								break;
							}
							if( rbuf_ss[j+(em_size-1)] == cl[str_char] ) {
								f = true;
								if( j == 0 ) {
									break;
								}
								for( int k = 0;k < em_size;k++ ) {
									rbuf_ss[k] = rbuf_ss[j+k];
								}
								break;
							}
						}
					}
					if( !f ) {
						return (ret | 0xffff0000);
					}
				}
				else if( rd_size < em_size ) {
					return (ret | 0xffff0000);
				}

				// '00' at characters 5 and 6 means success. Data words start at index 8, four
				// characters each, and the loop stores r_len+1 values, so r_len 1 reads positions
				// 8 and 12 and data must hold r_len+1 shorts.
				if( (rbuf_ss[5] == '0') && (rbuf_ss[6] == '0') ) {
					for( int i = (5 + 3);i <= (5 + 3) + (r_len * 4);i = i + 4 ) {
						fixed( byte *p = &rbuf_ss[i] ) {
							*data = bit16_chg( p );
						}
						data = data + 1;
					}

					return 0;
				}
				else {
					// Otherwise the value bit8_chg decodes at index 5 is the device's error code,
					// shifted above the address.
					fixed( byte *p = &rbuf_ss[5] ) {
						ret = ret | (uint)(bit8_chg( p ) << 16);
					}
					return ret;
				}
			}

			return (ret | 0xffff0000);
		}

		/// <summary>
		/// com_write送信用メソッド
		/// </summary>
		/// <param name="str_char"></param>
		/// <param name="machine_adr"></param>
		/// <param name="mem_adr"></param>
		/// <param name="bcc_kind"></param>
		/// <param name="data"></param>
		/// <param name="sub_adr"></param>
		/// <returns></returns>
		unsafe public uint com_write( byte str_char, short machine_adr, short mem_adr, byte bcc_kind, short data, short sub_adr = 1 )
		{
			// Uses the same framing tables and resync as com_read, but the reply carries only a
			// status, so its expected length is a fixed 11 characters, adjusted for bcc_kind 3 and
			// str_char 1.
			byte[] cc = { 0x02, 0x02, 0x40 };
			byte[] cl = {13, 10, 13};

			string[] ss = {
				"\u0002", "\u0002", "@"					/// STX
			};
			string[] se = {
				"\u0003", "\u0003", ":"					/// ETX
			};

			string sndcmd;

			uint ret = (uint)mem_adr;
			int em_size = 11;

			/// take out old data
			serialPort1.DiscardOutBuffer();
			serialPort1.DiscardInBuffer();

			/// command 作り
			sndcmd = ss[str_char];
			sndcmd += hex2_chg( (byte)(machine_adr) );
			sndcmd += hex2_chg( (byte)(sub_adr) )[1];
			// The write command carries 'W' and the four-digit hex address, then '0,' and the
			// value as four hex digits.
			sndcmd += "W" + hex4_chg( mem_adr );
			sndcmd += "0," + hex4_chg( data );
			sndcmd += se[str_char];
			sndcmd += bcc_get( sndcmd, bcc_kind );

			if( bcc_kind == 3 ) {
				em_size = em_size - 2;
			}

			sndcmd += "\r";
			if( str_char == 1 ) { // for DCom
				sndcmd += "\n";
				em_size = em_size + 1;
			}

			/// 受信データサイズの確認
			serialPort1.ReceivedBytesThreshold = em_size;

			/// 送信
			byte[] dat = System.Text.Encoding.ASCII.GetBytes( sndcmd );
			try {
				serialPort1.Write( dat, 0, dat.GetLength( 0 ) );
			}
			catch {
				return ret | 0xffff0000;
			}
			Thread.Sleep( 50 );

			// 受信用 buffer全初期化
			byte[]				buf = new byte[20];
			int					rd_size = 0;

			string rbuf = "";
			int buf_size = 0;

			try {
				while( true ) {
					buf_size = serialPort1.Read( buf, 0, em_size );
					rd_size = rd_size + buf_size;
					for( int i = 0;i < buf_size;i++ ) {
						rbuf += ascii_chg( buf[i] );
					}

					if( rd_size >= em_size ) {
						break;
					}
				}
			}
			catch( System.TimeoutException )   // no data
			{
			}

			byte[]	rbbb = System.Text.Encoding.ASCII.GetBytes( rbuf );

			if( rd_size >= 9 ) {
				if( rd_size > em_size ) {
					bool	f = false;
					for( int j = 0;j < rd_size;j++ ) {
						if( rbbb[j] == cc[str_char] ) {
							if( rd_size < (j + em_size) ) {
								break;
							}
							if( rbbb[j+(em_size-1)] == cl[str_char] ) {
								f = true;
								if( j == 0 ) {
									break;
								}
								for( int k = 0;k < em_size;k++ ) {
									rbbb[k] = rbbb[j+k];
								}
								break;
							}
						}
					}
					if( !f ) {
						return (ret | 0xffff0000);
					}
				}
				else if( rd_size < em_size ) {
					return (ret | 0xffff0000);
				}

				// '00' at characters 5 and 6 means success; any other status is returned as an
				// error code shifted left 16 bits.
				if( (rbbb[5] == '0') && (rbbb[6] == '0') ) {
					return 0;
				}
				else {
					fixed( byte *p = &rbbb[5] ) {
						ret = ret | (uint)(bit8_chg( p ) << 16);
					}
					return ret;
				}
			}

			return (ret | 0xffff0000);
		}

		/// <summary>
		/// rtu_read受信用メソッド
		/// </summary>
		/// <param name="machine_adr"></param>
		/// <param name="mem_adr"></param>
		/// <param name="data"></param>
		/// <param name="r_len"></param>
		/// <returns></returns>
		unsafe public uint rtu_read( short machine_adr, short mem_adr, short* data, byte r_len )
		{
			// Builds a Modbus RTU read holding registers request, function 0x03, for r_len+1
			// registers starting at mem_adr.
			byte[]			buffer = new byte[12];
			uint ret = (uint)mem_adr;

			int j;

			UInt16 crc = 0;

			j = 7;

			// take out old data
			serialPort1.DiscardOutBuffer();
			serialPort1.DiscardInBuffer();

			// command
			buffer[0] = (byte)machine_adr;
			buffer[1] = 0x03;
			buffer[2] = (byte)((mem_adr >> 8)&0xff);
			buffer[3] = (byte)(mem_adr&0xff);
			buffer[4] = 0;
			buffer[5] = (byte)(r_len+1);

			fixed( byte *cp = &buffer[0] ) {
				fixed( byte *cl = &buffer[5] ) {
					// crc_get covers bytes 0 through 5; the high byte of its result goes to index
					// 6 and the low byte to 7.
					crc = crc_get( cp, cl );
				}
			}

			buffer[6] = (byte)((crc >> 8)&0xff);
			buffer[7] = (byte)(crc&0xff);
			// The reply holds address, function, byte count, two bytes per register and two CRC
			// bytes, so its length is 7 + 2*r_len; r_len 1 reads two registers in 9 bytes.
			j = j + (r_len * 2);

			// check receive buffer size
			serialPort1.ReceivedBytesThreshold = j;

			// receive log clear ( discard in buffer )
			Thread.Sleep( 5 );

			// transmittion
			try {
				serialPort1.Write( buffer, 0, 8 );
			}
			catch {
				return ret | 0xffff0000;
			}
			// RTU waits 80 ms before reading, longer than the text protocols.
			Thread.Sleep( 80 );

			// 受信用 buffer全初期化
			byte[]				readflg = new byte[140];
			int					m = 0, n = 0;
			n = 0;

			try {
				while( true ) {
					// Reads append at offset m and ask only for the missing j - m bytes, so a
					// complete reply ends the loop exactly at j.
					n = serialPort1.Read( readflg, m, j - m );
					m = m + n;
					if( m >= j ) {
						break;
					}
				}
			}
			catch( System.TimeoutException )   // no data
			{
			}

			// At least 5 bytes are needed before a reply is judged; a partial reply below j fails
			// as a link error.
			if( m >= 5 ) {
				if( m > j ) {
					bool f = false;

					for( int i = 0;i < m;i++ ) {
						if( readflg[i] == (byte)machine_adr ) {
							if( m < (i + j) ) {
								break;
							}
							if( ( readflg[i+1] & 0x03) != 0 ) {
								f = true;
								if( i == 0 ) {
									break;
								}
								for( int k = 0;k < j;k++ ) {
									readflg[k] = readflg[i+k];
								}
								break;
							}
						}
					}
					if( !f ) {
						return (ret | 0xffff0000);
					}
				}
				else if( m < j ) {
					return (ret | 0xffff0000);
				}

				// When bit 0x80 of the function byte is clear, registers follow the byte count
				// from index 3 as big-endian pairs, r_len+1 of them. Otherwise byte 2 is the
				// exception code, returned in bits 16 to 23.
				if( ( readflg[1] & 0x80 ) == 0 ) {
					int datal;
					int datah;

					for( int i = 3;i <= 3 + r_len * 2;i = i + 2 ) {
						datah = ((readflg[i+0]<<8)&0xff00);
						datal = (readflg[i+1]&0x00ff);
						*data = (Int16)(datah|datal);

						data = data + 1;
					}

					return 0;
				}
				else {
					ret = ret | (uint)((readflg[2] << 16) & 0x00ff0000);
					return ret;
				}
			}

			return (ret | 0xffff0000);
		}

		/// <summary>
		/// rtu_write送信用メソッド
		/// </summary>
		/// <param name="machine_adr"></param>
		/// <param name="mem_adr"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		unsafe public uint rtu_write( short machine_adr, short mem_adr, short data )
		{
			// Builds a Modbus RTU write single register request, function 0x06, with the value
			// big-endian in bytes 4 and 5; the expected reply is 8 bytes long.
			byte[]			buffer = new byte[12];
			uint ret = (uint)mem_adr;

			int j;

			UInt16 crc = 0;

			j = 8;
			// take out old data
			serialPort1.DiscardOutBuffer();
			serialPort1.DiscardInBuffer();

			// command
			buffer[0] = (byte)machine_adr;
			buffer[1] = 0x06;
			buffer[2] = (byte)((mem_adr >> 8)&0xff);
			buffer[3] = (byte)(mem_adr&0xff);
			buffer[4] = (byte)((data >> 8)&0xff);
			buffer[5] = (byte)(data&0xff);

			fixed( byte *cp = &buffer[0] ) {
				fixed( byte *cl = &buffer[5] ) {
					crc = crc_get( cp, cl );
				}
			}
			buffer[6] = (byte)((crc >> 8)&0xff);
			buffer[7] = (byte)(crc&0xff);

			// check receive buffer size
			serialPort1.ReceivedBytesThreshold = j;

			// receive log clear ( discard in buffer )
			Thread.Sleep( 5 );

			// transmittion
			try {
				serialPort1.Write( buffer, 0, 8 );
			}
			catch {
				return ret | 0xffff0000;
			}
			Thread.Sleep( 80 );

			// 受信用 buffer全初期化
			byte[]				readflg = new byte[140];
			int					m = 0, n = 0;
			n = 0;

			try {
				while( true ) {
					n = serialPort1.Read( readflg, m, j - m );
					m = m + n;
					if( m >= j ) {
						break;
					}
				}
			}
			catch( System.TimeoutException )   // no data
			{
			}

			// Any received byte lets the reply be judged, unlike the 5-byte minimum in rtu_read;
			// fewer than 8 bytes then fails.
			if( m != 0 ) {
				if( m > j ) {
					bool f = false;
					for( int i = 0;i < m;i++ ) {
						if( readflg[i] == (byte)machine_adr ) {
							if( m < (i + j) ) {
								break;
							}
							if( ( readflg[i+1] & 0x06) != 0 ) {
								f = true;
								if( i == 0 ) {
									break;
								}
								for( int k = 0;k < j;k++ ) {
									readflg[k] = readflg[i+k];
								}
								break;
							}
						}
					}
					if( !f ) {
						return (ret | 0xffff0000);
					}
				}
				else if( m < j ) {
					return (ret | 0xffff0000);
				}

				// Bit 0x80 of the function byte marks an exception reply, and its code in byte 2
				// goes into bits 16 to 23.
				if( ( readflg[1] & 0x80 ) == 0 ) {
					return 0;
				}
				else {
					ret = ret | (uint)((readflg[2] << 16) & 0x00ff0000);
					return ret;
				}
			}

			return (ret | 0xffff0000);
		}

		/// <summary>
		/// ascii_read受信用メソッド
		/// </summary>
		/// <param name="machine_adr"></param>
		/// <param name="mem_adr"></param>
		/// <param name="data"></param>
		/// <param name="r_len"></param>
		/// <returns></returns>
		unsafe public uint ascii_read( short machine_adr, short mem_adr, short* data, byte r_len )
		{
			string sndbuf;
			uint			ret = (uint)mem_adr;
			// The reply is ':' plus address, function and byte count (6 characters), 4 characters
			// per register for r_len+1 registers, then LRC and CR LF. That totals 15 + 4*r_len, so
			// r_len 1 expects 19.
			int em_size = 3 + 11 + 1;//15

			// take out old data
			serialPort1.DiscardOutBuffer();
			serialPort1.DiscardInBuffer();

			/// command 作成
			sndbuf = ":";
			sndbuf += hex2_chg( (byte)(machine_adr) );
			sndbuf += "03";
			sndbuf += hex4_chg( mem_adr );
			sndbuf += hex4_chg( (short)(r_len + 1) );
			byte[] cc = System.Text.Encoding.ASCII.GetBytes( sndbuf );

			// lrc_get spans from the character after ':' to the last character so far, and its
			// result is appended as two hex digits before CR LF.
			fixed( byte *cp = &cc[1] ) {
				fixed( byte *cl = &cc[cc.Length-1] ) {
					sndbuf += hex2_chg( lrc_get( cp, cl ) );
				}
			}
			sndbuf += "\r";
			sndbuf += "\n";

			em_size = em_size + (r_len * 4);
			serialPort1.ReceivedBytesThreshold = em_size;

			// receive log clear ( discard in buffer )
			Thread.Sleep( 5 );

			byte[] dat = System.Text.Encoding.ASCII.GetBytes( sndbuf );

			try {
				serialPort1.Write( dat, 0, dat.GetLength( 0 ) );
			}
			catch {
				return ret | 0xffff0000;
			}
			Thread.Sleep( 50 );

			// 受信用 buffer全初期化
			byte[] rd_data_buf = new byte[140];
			int rd_size = 0;


			string rbuf = "";
			int buf_size = 0;

			try {
				while( true ) {
					buf_size = serialPort1.Read( rd_data_buf, 0, em_size );
					rd_size = rd_size + buf_size;
					for( int i = 0;i < buf_size;i++ ) {
						rbuf += ascii_chg( rd_data_buf[i] );
					}

					if( rd_size >= em_size ) {
						break;
					}
				}
			}
			catch( System.TimeoutException )   // no data
			{
			}

			byte[]	rs = System.Text.Encoding.ASCII.GetBytes( rbuf );

			// At least 11 characters are needed before a reply is judged; the resync looks for a
			// ':' whose final line feed lies em_size-1 characters later.
			if( rd_size >= 11 ) {
				if( rd_size > em_size ) {
					bool	f = false;

					for( int j = 0;j < rd_size;j++ ) {
						if( rs[j] == ':' ) {
							if( rd_size < (j + em_size) ) {
								break;
							}
							if( rs[j+(em_size-1)] == 10 ) {
								f = true;
								if( j == 0 ) {
									break;
								}
								for( int k=0;k < em_size;k++ ) {
									rs[k] = rs[j+k];
								}
								break;
							}
						}
					}
					if( !f ) {
						return (ret | 0xffff0000);
					}
				}
				else if( rd_size < em_size ) {
					return (ret | 0xffff0000);
				}

				// Character 3 holds the high digit of the function code, and '8' marks an
				// exception reply with its code at index 5. Otherwise register values start at
				// index 7, four hex characters each, r_len+1 of them.
				if( rs[3] != '8' ) {
					for( int i = 7;i <= 7 + r_len * 4;i = i + 4 ) {
						fixed( byte *p = &rs[i] ) {
							*data = bit16_chg( p );
						}
						data = data + 1;
					}

					return 0;
				}
				else {
					fixed( byte *p = &rs[5] ) {
						ret = ret | (uint)(bit8_chg( p ) << 16);
					}
					return ret;
				}
			}

			return (ret | 0xffff0000);
		}
	}
}
