/*
 * Main-form logic for identifying controllers and for loading and saving the controller and group
 * lists in the settings file. When the tree selection changes, it rebuilds the view. A selection
 * rebuilds the display widgets, then shows a root page, one controller, or a group of up to
 * group_info.GROUP_MAX positions. The footer then gets the selected model's button row. Add,
 * Remove, Group and the access buttons change the lists or lock bits, write them back and redraw.
 * disp_refresh is the UI-thread end of ReadWorker.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// メイン画面: 調節計の識別・画面切替・コマンドボタンの処理
	/// </summary>
	public partial class Priroza : Form
	{
		/// <summary>
		/// 入出力モード (レジスタ 96)
		/// </summary>
		public readonly short IOMD_1IN1OUT = 0;
		public readonly short IOMD_1IN2OUT = 1;
		public readonly short IOMD_2IN1OUTS = 2;
		public readonly short IOMD_2IN2OUTS = 3;
		public readonly short IOMD_2IN1OUTD = 4;
		public readonly short IOMD_2IN2OUT = 5;

		/// <summary>
		/// プログラム・定値の選択
		/// </summary>
		public void make_progmode_cmb( ref ComboBox cmb )
		{
			struct_cmbbox[] tbl = new struct_cmbbox[] {
				new struct_cmbbox( 0, Properties.Resources.MSG_PROG ),
				new struct_cmbbox( 1, Properties.Resources.MSG_FIX ),
			};

			make_cmb( ref cmb, tbl );
		}

		/// <summary>
		/// 機器アドレス no・サブアドレス sub の調節計から型式 (64～67 の文字) とオプション (94 上位・95 下位) を読み、
		/// w に設定する。応答が無ければ false。
		/// </summary>
		unsafe public bool machine_identify( short no, short sub, ref m_infomation w )
		{
			// One buffer serves both reads: the name fills rd, and the option read then overwrites
			// rd[0] and rd[1].
			short[] rd = new short[4];
			string name = "";

			fixed( short* p = rd ) {
				// A nonzero result from Com_Read is taken as no answer; w is left unchanged on
				// either failure.
				if( Com_Read( m_com_str, no, 64, m_com_bcc, p, 3, sub ) != 0 ) {
					return false;
				}
				for( int i = 0;i < 4;i++ ) {
					// Each word holds two characters, high byte first, and zero bytes are skipped.
					// Example: 0x5352 then 0x3233 give "SR23".
					if( (rd[i] >> 8) != 0 ) name += (char)((rd[i] >> 8) & 0xff);
					if( (rd[i] & 0xff) != 0 ) name += (char)(rd[i] & 0xff);
				}
				if( Com_Read( m_com_str, no, 94, m_com_bcc, p, 1, sub ) != 0 ) {
					return false;
				}
			}
			w.m_type_name = name;
			// Example: name SR23, no 5 and sub 2 give SR23_05-2; sub 1 gives SR23_05.
			w.m_disp_name = name + "_" + no.ToString( "D2" ) + ((sub > 1) ? "-" + sub : "");
			w.m_no = no;
			w.m_sub = sub;
			// Each half is cast to ushort first, so a negative short does not sign-extend into the
			// high half. Example: 0x0001 and 0x8000 give 0x00018000.
			w.m_op_flg = ((uint)(ushort)rd[0] << 16) | (ushort)rd[1];
			return true;
		}
		/// <summary>
		/// 起動処理: 表示位置の選択処理、設定・機種の読込み、通信開始
		/// </summary>
		private void main_start()
		{
			for( int d = 0;d < DISP_MAX;d++ ) {
				int slot = d;
				// slot is copied on each pass so each handler selects its own position; capturing
				// d would give every handler its final value.
				m_call_back[d] = delegate { slot_select( slot ); };
			}
			this.treeMachineView.AfterSelect += new TreeViewEventHandler( treeMachineView_AfterSelect );
			this.FormClosing += new FormClosingEventHandler( Priroza_FormClosing );

			IniFileRead();
			IniTypeRead();
			// The controller list is loaded and shown before communication starts, and CSV files
			// are opened after that.
			FindMachineDisp();
			start_communication();
			csv_file_open( 0 );
			stop_communication( false );
		}

		/// <summary>
		/// 機種の表示情報 (Machine_info.ini) から状態アドレス ("Ns": 1 アドレス, 2 マスク) と
		/// モニタアドレス ("Na": 1 アドレス, 2 グラフ種別, 5 小数点 99:表示小数点) を設定する
		/// </summary>
		public void info_set( ref m_infomation w )
		{
			// Machine_info.ini sections are keyed by the name TypeNameGet derives, the same key
			// footer_Disp switches on.
			string type = m_machine_type.TypeNameGet( w.m_type_name );

			machineInfo_Ini.SetFileName( "Machine_info.ini" );
			for( int i = 0;i < 10;i++ ) {
				// Keys run 0s to 9s. Reading stops at the first key with fewer than seven comma
				// fields, so entries after a gap are ignored, and a non-numeric mask throws from
				// int.Parse.
				string[] f = machineInfo_Ini.GetIniString( type, i + "s", "" ).Split( ',' );
				if( f.Length < 7 ) break;
				w.m_status_com[i].com_adress = f[1];
				w.m_status_com[i].mask = int.Parse( f[2] );
			}
			for( int i = 0;i < Brivaria_type.MONITER_SIZE;i++ ) {
				string[] f = machineInfo_Ini.GetIniString( type, i + "a", "" ).Split( ',' );
				// Monitor keys need only six fields; the first short one ends the list.
				if( f.Length < 6 ) break;
				w.m_monitor_com[i].com_adress = f[1];
				w.m_monitor_com[i].graph_flg = int.Parse( f[2] );
				w.m_monitor_com[i].dp = short.Parse( f[5] );
			}
		}

		/// <summary>
		/// 機種・グループの読込み (設定ファイル [Machine] [Group])。一覧に無い位置のグループ欄は空き (-1) とする。
		/// </summary>
		public void IniTypeRead()
		{
			int cnt = int.Parse( clsIni.GetIniString( "Machine", "count", "0" ) );

			// The list is cleared first, so a repeated call replaces it rather than appending.
			m_machine_type.Clear();
			for( int i = 0;i < cnt;i++ ) {
				m_infomation w = m_infomation.Empty();
				w.m_type_name = clsIni.GetIniString( "Machine", "type" + i, "" );
				w.m_disp_name = clsIni.GetIniString( "Machine", "name" + i, "" );
				// Missing keys fall back to address 1, sub 1, no options, graph top 50, bottom 0
				// and rate 0. A present but non-numeric value throws from Parse.
				w.m_no = short.Parse( clsIni.GetIniString( "Machine", "no" + i, "1" ) );
				w.m_sub = short.Parse( clsIni.GetIniString( "Machine", "sub" + i, "1" ) );
				w.m_op_flg = uint.Parse( clsIni.GetIniString( "Machine", "op" + i, "0" ) );
				w.m_graph_top = int.Parse( clsIni.GetIniString( "Machine", "top" + i, "50" ) );
				w.m_graph_bottom = int.Parse( clsIni.GetIniString( "Machine", "bottom" + i, "0" ) );
				w.m_graph_rate = int.Parse( clsIni.GetIniString( "Machine", "rate" + i, "0" ) );
				info_set( ref w );
				m_machine_type.Add( w );
			}
			m_gourp_brivaria.Clear();
			cnt = int.Parse( clsIni.GetIniString( "Group", "count", "0" ) );
			for( int i = 0;i < cnt;i++ ) {
				m_gourp_brivaria.Add( clsIni.GetIniString( "Group", "name" + i, "" ),
					Array.ConvertAll( clsIni.GetIniString( "Group", "ctl" + i, "-1" ).Split( ',' ), s => { int c = int.Parse( s ); return (c < m_machine_type.Count) ? c : -1; } ) );
			}
		}

		/// <summary>
		/// 機種の書込み
		/// </summary>
		public void IniTypeWrite()
		{
			// IniTypeRead reads only indexes below count, so entries past a shorter new count are
			// not loaded again.
			clsIni.SetIniString( "Machine", "count", m_machine_type.Count.ToString() );
			for( int i = 0;i < m_machine_type.Count;i++ ) {
				clsIni.SetIniString( "Machine", "type" + i, m_machine_type[i].m_type_name );
				clsIni.SetIniString( "Machine", "name" + i, m_machine_type[i].m_disp_name );
				clsIni.SetIniString( "Machine", "no" + i, m_machine_type[i].m_no.ToString() );
				clsIni.SetIniString( "Machine", "sub" + i, m_machine_type[i].m_sub.ToString() );
				clsIni.SetIniString( "Machine", "op" + i, m_machine_type[i].m_op_flg.ToString() );
				clsIni.SetIniString( "Machine", "top" + i, m_machine_type[i].m_graph_top.ToString() );
				clsIni.SetIniString( "Machine", "bottom" + i, m_machine_type[i].m_graph_bottom.ToString() );
				clsIni.SetIniString( "Machine", "rate" + i, m_machine_type[i].m_graph_rate.ToString() );
			}
		}

		/// <summary>
		/// グループの書込み
		/// </summary>
		public void IniGroupWrite()
		{
			clsIni.SetIniString( "Group", "count", m_gourp_brivaria.Count.ToString() );
			for( int i = 0;i < m_gourp_brivaria.Count;i++ ) {
				clsIni.SetIniString( "Group", "name" + i, m_gourp_brivaria[i].m_title_name );
				// Stored as one comma list, the form IniTypeRead splits.
				clsIni.SetIniString( "Group", "ctl" + i, string.Join( ",", m_gourp_brivaria[i].m_controller ) );
			}
		}

		/// <summary>
		/// ツリー選択: 根は操作ボタン、調節計は一台表示、グループはグループ表示
		/// </summary>
		private void treeMachineView_AfterSelect( object sender, TreeViewEventArgs e )
		{
			TreeNode node = e.Node;

			this.splitContainer2.Panel1.Controls.Clear();
			this.splitContainer2.Panel2.Controls.Clear();
			// 題名・グラフボタン・値・単位・状態の表示部品は描くたびに作り直す (ハンドラと色を前の表示から持ち越さない)
			for( int d = 0;d < DISP_MAX;d++ ) {
				title_lbl[d] = new Label();
				graph_btn[d] = new Button();
				for( int i = 0;i < 10;i++ ) s_onof[d, i] = new Label();
				for( int i = 0;i < Brivaria_type.MONITER_SIZE;i++ ) {
					vol_lbl[d, i] = new Label();
					unit_lbl[d, i] = new Label();
				}
			}
			// Cleared so Para_Rang_Label does nothing until footer_Disp makes a new label.
			footer_text = null;
			// Reset so a disp_refresh still queued by BeginInvoke finds no positions until the new
			// view sets them.
			m_disp_cnt = 0;
			m_grp_sel = -1;
			Header_Disp( node.Text );
			// Top-level node 0 is the controller root, and any other top-level node is the group
			// root. Children are indexed by their Index: into m_machine_type under node 0, into
			// the groups otherwise.
			if( node.Parent == null ) {
				if( node.Index == 0 ) {
					Machine_Root_Disp();
					Button com_btn = new Button();
					com_btn.Location = new System.Drawing.Point( 10, 60 + 165 );
					com_btn.Size = new System.Drawing.Size( 155, 23 );
					com_btn.Text = Properties.Resources.BTN_COM_MODE;
					com_btn.Click += delegate { com_setting(); };
					this.splitContainer2.Panel1.Controls.Add( com_btn );
				}
				else {
					Group_Root_Disp();
				}
			}
			else if( node.Parent.Index == 0 ) {
				m_disp_cnt = 1;
				m_disp_inx[0] = node.Index;
				Machine_Disp( node.Index );
				// 一台表示にも監視開始・停止のグラフボタンを置く (グループ表示は Machine_Title が置く)
				graph_btn[0].Location = new System.Drawing.Point( 10 + BASE_DISP_SIZE + 5, 55 );
				graph_btn[0].Size = new System.Drawing.Size( 45, 30 );
				// The name graph1 lets graph_btn_Click recover position 0 from the digits after
				// "graph".
				graph_btn[0].Name = "graph1";
				graph_btn[0].Text = "Graph";
				graph_btn[0].BackColor = m_machine_type[node.Index].m_moni_flg ? System.Drawing.Color.LightGreen : System.Drawing.SystemColors.Control;
				graph_btn[0].Click += graph_btn_Click;
				this.splitContainer2.Panel1.Controls.Add( graph_btn[0] );
				Button det_btn = new Button();
				det_btn.Location = new System.Drawing.Point( graph_btn[0].Right + 5, 55 );
				det_btn.Size = new System.Drawing.Size( 55, 30 );
				det_btn.Text = Properties.Resources.BTN_DISPLAY_DETAILS;
				det_btn.Click += graph_set_Click;
				this.splitContainer2.Panel1.Controls.Add( det_btn );
			}
			else {
				m_grp_sel = node.Index;
				for( int i = 0;i < group_info.GROUP_MAX;i++ ) {
					// Positions copy the group's controller indexes, -1 for empty slots; the
					// footer keeps showing the last selected controller.
					m_disp_inx[i] = m_gourp_brivaria[node.Index].m_controller[i];
				}
				m_disp_cnt = group_info.GROUP_MAX;
				Group_Disp( node.Index );
				footer_Disp( m_sel_index );
			}
		}

		/// <summary>
		/// グループ表示で押された位置の調節計を選択する
		/// </summary>
		private void slot_select( int d_inx )
		{
			// Ignored outside group view and on empty positions.
			if( m_grp_sel < 0 || m_disp_inx[d_inx] < 0 ) {
				return;
			}
			m_sel_index = m_disp_inx[d_inx];
			Title_label_color( d_inx );
			footer_Disp( m_sel_index );
		}

		/// <summary>
		/// 選択中の位置の題名を色付けする
		/// </summary>
		public void Title_label_color( int d_inx )
		{
			for( int i = 0;i < DISP_MAX;i++ ) {
				// Highlights one title; an index outside 0 to 5 leaves all of them white.
				title_lbl[i].BackColor = (i == d_inx) ? System.Drawing.Color.LightSkyBlue : System.Drawing.Color.White;
			}
		}

		/// <summary>
		/// 下段: 選択中の調節計の設定ボタン列 (表示種別ごと) と範囲表示
		/// </summary>
		public void footer_Disp( int inx )
		{
			int x = 10;
			int y = 10;

			// Cleared first, so the previous model's buttons go. A type with no case below gets
			// only the range label.
			this.splitContainer2.Panel2.Controls.Clear();
			m_sel_index = inx;
			string type = m_machine_type.TypeNameGet( m_machine_type[inx].m_type_name );

			switch( type ) {
			case "SRS10A": SRS10A_Button( x, y ); break;
			case "SR90": SR90_Button( x, y ); break;
			case "SR80": SR80_Button( x, y ); break;
			case "SR23": SR23_Button( x, y ); break;
			case "SRM10": SRM10_Button( x, y ); break;
			case "SD16A": sd16a_Button( x, y ); break;
			case "SD24": sd24_Button( x, y ); break;
			case "FP23": FP23_Button( x, y ); break;
			case "FP30": FP30_Button( x, y ); break;
			case "FP93": FP93_Button( x, y ); break;
			case "SRP30": SRP30_Button( x, y ); break;
			case "MR13": MR13_Button( x, y ); break;
			case "MR33": MR33_Button( x, y ); break;
			case "MRM57": MRM57_Button( x, y ); break;
			case "MRH57": MRH57_Button( x, y ); break;
			case "MDM57": MDM57_Button( x, y ); break;
			}
			// Only these four types get the default button. It sits at y + 56, below two 28-pixel
			// button rows, and is disabled while bit 0 of m_acc_lock is set.
			if( type == "SR23" || type == "SD16A" || type == "FP30" || type == "SRP30" ) {
				Button def_btn = new Button();
				def_btn.Location = new System.Drawing.Point( x, y + 56 );
				def_btn.Size = new System.Drawing.Size( BUTTON_WIDTH, 23 );
				def_btn.Text = Properties.Resources.BTN_DEFAULT_SET;
				def_btn.Enabled = (m_acc_lock & 0x01) == 0;
				def_btn.Click += delegate {
					if( MessageBox.Show( Properties.Resources.MSG_DEFAULT_SET, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes ) {
						default_set( type );
					}
				};
				this.splitContainer2.Panel2.Controls.Add( def_btn );
			}
			footer_text = new Label();
			// The range label sits to the right of the default button, at y + 60.
			footer_text.Location = new System.Drawing.Point( x + BUTTON_WIDTH + 10, y + 60 );
			footer_text.AutoSize = true;
			this.splitContainer2.Panel2.Controls.Add( footer_text );
		}

		/// <summary>
		/// 初期値設定: 選択中の調節計の系列の Default 画面が全ての設定を初期値に書き込む
		/// </summary>
		private void default_set( string type )
		{
			BaseSetForm def = null;

			// None of these forms is shown: each is only constructed and then disposed.
			if( type == "SR23" ) def = new SR23_Default( this );
			else if( type == "SD16A" ) def = new SD16A_Default( this );
			else if( type == "FP30" ) def = new FP33_Default( this );
			else if( type == "SRP30" ) def = new SRP30_Default( this );
			if( def != null ) {
				def.Dispose();
			}
			Para_Rang_Label( "" );
		}

		/// <summary>
		/// 下段の範囲表示
		/// </summary>
		public void Para_Rang_Label( string str = "" )
		{
			if( footer_text != null ) {
				footer_text.Text = str;
			}
		}

		/// <summary>
		/// 単位の表示文字 (0:なし 1:℃ 2:°F 3:%)
		/// </summary>
		public string get_unit( short unit )
		{
			string[] tbl = { "", "\u2103", "\u00b0F", "%" };

			// Codes outside 0 to 3, negatives included, give an empty string.
			return (unit >= 0 && unit < tbl.Length) ? tbl[unit] : "";
		}

		/// <summary>
		/// PV/SV 行の値を表示する。flg 0: モニタ値 (小数点は行の設定、99 は調節計の表示小数点)
		/// </summary>
		public void disp_str_set( int flg, int inx, int d_inx, int i )
		{
			m_monitor_data m = m_machine_type[inx].m_monitor_com[i];

			// Only flg 0 writes, and only for rows with an address; other rows keep their label
			// text.
			if( flg == 0 && !string.IsNullOrEmpty( m.com_adress ) ) {
				vol_lbl[d_inx, i].Text = text_32bit_change( m.data, m.dp );
			}
		}

		/// <summary>
		/// 監視スレッドが読んだ値を表示中の位置に出す
		/// </summary>
		private void disp_refresh( int inx )
		{
			string type = m_machine_type.TypeNameGet( m_machine_type[inx].m_type_name );

			machineInfo_Ini.SetFileName( "Machine_info.ini" );
			// The same controller may fill several group positions, so every matching position is
			// updated.
			for( int d = 0;d < m_disp_cnt;d++ ) {
				if( m_disp_inx[d] != inx ) {
					continue;
				}
				for( int i = 0;i < Brivaria_type.MONITER_SIZE;i++ ) {
					// Labels never placed on a panel have no parent and are skipped.
					if( vol_lbl[d, i].Parent == null ) continue;
					if( m_machine_type[inx].err_flg != 0 ) vol_lbl[d, i].Text = Properties.Resources.MSG_ERR;
					else disp_str_set( 0, inx, d, i );
				}
				for( int i = 0;i < 10;i++ ) {
					string[] f = machineInfo_Ini.GetIniString( type, i + "s", "" ).Split( ',' );
					if( s_onof[d, i].Parent == null || f.Length < 7 ) continue;
					bool on = m_machine_type[inx].m_status_com[i].data != 0;
					// Field 3 is the off text and field 4 the on text. Field 6 equal to "1"
					// inverts the colour rule. Example: on with "0" shows red; on with "1" shows
					// white; an error is always red.
					s_onof[d, i].Text = (m_machine_type[inx].err_flg != 0) ? Properties.Resources.MSG_ERR : on ? f[4] : f[3];
					s_onof[d, i].ForeColor = ((on && f[6] != "1") || (!on && f[6] == "1") || m_machine_type[inx].err_flg != 0) ? System.Drawing.Color.Red : System.Drawing.Color.White;
				}
			}
		}

		/// <summary>
		/// グラフボタン: その位置の調節計の監視を開始・停止する
		/// </summary>
		private void graph_btn_Click( object sender, EventArgs e )
		{
			// Names run graph1 to graph6, and Substring(5) drops "graph", so graph1 maps to
			// position 0.
			int d_inx = int.Parse( ((Button)sender).Name.Substring( 5 ) ) - 1;
			int inx = m_disp_inx[d_inx];

			m_machine_type.m_info[inx].m_moni_flg = !m_machine_type[inx].m_moni_flg;
			// The error flag is cleared on both start and stop, so a restarted controller shows no
			// old error until a read fails again.
			m_machine_type.m_info[inx].err_flg = 0;
			if( m_machine_type[inx].m_moni_flg ) {
				start_graph_write();
			}
			graph_btn[d_inx].BackColor = m_machine_type[inx].m_moni_flg ? System.Drawing.Color.LightGreen : System.Drawing.SystemColors.Control;
		}

		/// <summary>
		/// Details: 選択中の調節計のグラフの上限・下限・記録間隔を設定し、記録してグラフを描き直す
		/// </summary>
		private void graph_set_Click( object sender, EventArgs e )
		{
			using( GraphSet set = new GraphSet( this ) ) {
				if( set.ShowDialog() == DialogResult.OK ) {
					IniTypeWrite();
					// Setting null and then the same node forces AfterSelect, which redraws with
					// the new graph settings.
					TreeNode node = treeMachineView.SelectedNode;
					treeMachineView.SelectedNode = null;
					treeMachineView.SelectedNode = node;
				}
			}
		}

		private void find_StripButton_Click( object sender, EventArgs e )
		{
			find_machine();
		}

		/// <summary>
		/// 警報の記録を表示する (表示中は Find・Alerts・Add・Remove を使えない)
		/// </summary>
		private void alert_StripButton_Click( object sender, EventArgs e )
		{
			// m_alt_opn is true only while the alert list is open.
			m_alt_opn = true;
			using( AlertList alt = new AlertList( this ) ) {
				alt.ShowDialog();
			}
			m_alt_opn = false;
		}

		/// <summary>
		/// 調節計を一台追加する
		/// </summary>
		private void add_StripButton_Click( object sender, EventArgs e )
		{
			// The dialog is bracketed by stop_communication(true) and stop_communication(false),
			// and the second call runs whatever the dialog returns.
			stop_communication( true );
			using( MachineAdd add = new MachineAdd( this ) ) {
				if( add.ShowDialog() == DialogResult.OK ) {
					IniTypeWrite();
					FindMachineDisp();
					csv_file_open( 1 );
				}
			}
			stop_communication( false );
		}

		/// <summary>
		/// 最後に選択した調節計を取り除く。グループ内の番号も詰める。
		/// </summary>
		private void remove_StripButton_Click( object sender, EventArgs e )
		{
			// With an empty list, index 0 also fails this test, so nothing is removed.
			if( m_sel_index >= m_machine_type.Count ) {
				return;
			}
			stop_communication( true );
			// CSV files are closed before removal shifts the indexes and reopened after, since the
			// CSV arrays are indexed by controller number.
			csv_file_close();
			m_machine_type.Remove( m_sel_index );
			for( int i = 0;i < m_gourp_brivaria.Count;i++ ) {
				int[] ctl = m_gourp_brivaria[i].m_controller;
				for( int j = 0;j < ctl.Length;j++ ) {
					// Example: removing controller 2 from a group holding 1, 2, 4 leaves 1, -1, 3.
					if( ctl[j] == m_sel_index ) ctl[j] = -1;
					else if( ctl[j] > m_sel_index ) ctl[j]--;
				}
			}
			// Resetting to 0 after the last controller is removed leaves an index the check above
			// rejects.
			m_sel_index = 0;
			IniTypeWrite();
			IniGroupWrite();
			FindMachineDisp();
			csv_file_open( 1 );
			stop_communication( false );
		}

		/// <summary>
		/// グループを作る
		/// </summary>
		private void Group_btn_Click( object sender, EventArgs e )
		{
			using( GroupSet grp = new GroupSet( this ) ) {
				if( grp.ShowDialog() == DialogResult.OK ) {
					IniGroupWrite();
					FindMachineDisp();
				}
			}
		}

		/// <summary>
		/// Code: 操作パスワードが合えばアクセス制限 (ビット 0・1) を外す
		/// </summary>
		private void acc_cde_StripButton_Click( object sender, EventArgs e )
		{
			if( !pass_check( m_pass_cntrl ) ) {
				return;
			}
			// Clears bits 0 and 1 only; any other bits of m_acc_lock are kept.
			m_acc_lock &= ~3;
			IniFileWrite( 1 );
			treeMachineView.SelectedNode = null;
			// Clearing and re-selecting node 0 forces AfterSelect, so the root page is rebuilt
			// with the new lock state.
			treeMachineView.SelectedNode = treeMachineView.Nodes[0];
		}

		/// <summary>
		/// Cancel: アクセス制限 (ビット 0・1) を掛ける
		/// </summary>
		private void acc_csl_StripButton_Click( object sender, EventArgs e )
		{
			acc_csl_set();
			treeMachineView.SelectedNode = null;
			treeMachineView.SelectedNode = treeMachineView.Nodes[0];
		}

		private void acc_csl_set()
		{
			m_acc_lock |= 3;
			IniFileWrite( 1 );
			if( acc_csl_btn != null ) {
				acc_csl_btn.Enabled = false;
			}
		}

		/// <summary>
		/// パスワードを尋ねる。違えば MSG_PASS_ERR を出して false。
		/// </summary>
		private bool pass_check( string pass )
		{
			using( AccessCode acc = new AccessCode( Properties.Resources.MSG_VIRIFY ) ) {
				if( acc.ShowDialog() != DialogResult.OK ) {
					return false;
				}
				// A cancelled dialog returns false without a message; only a wrong code shows the
				// error.
				if( acc.code != pass ) {
					MessageBox.Show( Properties.Resources.MSG_PASS_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error );
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 終了: 制限中は終了パスワードを尋ね、終了を確かめてから通信を止める
		/// </summary>
		private void Priroza_FormClosing( object sender, FormClosingEventArgs e )
		{
			// The exit password is asked only when both bits 0 and 1 are set; with one bit set,
			// the confirmation alone lets the form close.
			if( ((m_acc_lock & 3) == 3) && !pass_check( m_pass_prgcls ) ) {
				e.Cancel = true;
				return;
			}
			if( MessageBox.Show( Properties.Resources.MSG_APP_END, Properties.Resources.TITLE_APP_END, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) != DialogResult.Yes ) {
				e.Cancel = true;
				return;
			}
			// Reached only after both checks pass. The flag ends ReadWorker's loops, then the
			// graph timer, CSV files and port are closed.
			tread_endflg = true;
			timer_Graph.Stop();
			csv_file_close();
			PortClose();
		}
	}
}
