using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace priroza.Tests
{
	/// <summary>The main window's jobs, through the program's own classes on the stand-in line.</summary>
	public class CoreTests
	{
		/// <summary>Every protocol, check kind and start character carries a write and its read back.</summary>
		[Theory]
		[InlineData( 0, 0, 0 )] [InlineData( 0, 1, 0 )] [InlineData( 0, 2, 0 )] [InlineData( 0, 3, 0 )]
		[InlineData( 0, 0, 1 )] [InlineData( 0, 1, 1 )] [InlineData( 0, 2, 1 )] [InlineData( 0, 3, 1 )]
		[InlineData( 0, 0, 2 )] [InlineData( 0, 1, 2 )] [InlineData( 0, 2, 2 )] [InlineData( 0, 3, 2 )]
		[InlineData( 1, 0, 0 )] [InlineData( 2, 0, 0 )]
		public unsafe void LineWriteThenRead( byte pro, byte bcc, byte str )
		{
			var main = App.Open( find: false );
			try {
				Ui.Run( () => {
					main.m_com_pro = pro;
					// The value is unique to each case and negative, so a signed 16-bit value must
					// survive the round trip and cannot pass on what an earlier case left in the
					// register; pro 1, bcc 0, str 0 gives -312, and pro 0, bcc 3, str 2 gives
					// -311.
					short v = (short)(-300 - pro * 12 - bcc * 3 - str), rd = 0;
					Assert.Equal( 0u, main.Com_Write( str, 2, 0x0300, bcc, v, 1 ) );
					Assert.Equal( 0u, main.Com_Read( str, 2, 0x0300, bcc, &rd, 0, 1 ) );
					Assert.Equal( v, rd );
				} );
			}
			finally { App.Close( main ); }
		}

		[Fact]
		public unsafe void MissingReplyGivesNoAnswerResult()
		{
			var main = App.Open( find: false );
			try {
				Assert.Equal( 0xffff0000u | 0x0100, Ui.Run( () => { short rd = 0; return main.Com_Read( 0, 50, 0x0100, 0, &rd, 0, 1 ); } ) );
			}
			finally { App.Close( main ); }
		}

		[Fact]
		public void ComSetSettingsAreKeptAcrossARestart()
		{
			var main = App.Open( find: false );
			// BCC index 1 and a 30 ms interval are both values other than those App.Open writes,
			// so finding them after the restart shows they were saved.
			Ui.Modal( () => Ui.Call( main, "com_setting" ), f => {
				Ui.Row<ComboBox>( f, "BCC" ).SelectedIndex = 1;
				Ui.Row<NumericUpDown>( f, "Interval (ms)" ).Value = 30;
				Ui.Press( f, "OK" );
			} );
			// The window is closed before the file is read and outside the try, so the new
			// instance below is the only one open while it reads the settings.
			App.Close( main );
			Assert.Contains( "bcc=1", File.ReadAllText( App.Ini ) );
			var again = Ui.Run( () => new Priroza() );
			try {
				Assert.Equal( 1, again.m_com_bcc );
				Assert.Equal( 30, again.m_com_interval );
			}
			finally { App.Close( again ); }
		}

		[Fact]
		public void FindListsTheControllersOnTheLineAndKeepsThem()
		{
			var main = App.Open( find: false );
			try {
				// The range is given backwards, from 9 down to 5, and the test expects the search
				// to still open the line.
				Ui.Modal( () => Ui.Call( main, "find_machine" ), f => {
					Ui.Row<NumericUpDown>( f, "From address" ).Value = 9;
					Ui.Row<NumericUpDown>( f, "To address" ).Value = 5;
					Ui.Press( f, "Search" );
					Ui.Press( f, "OK" );
				} );
				Assert.True( main.m_com_flg );
				Ui.Modal( () => Ui.Call( main, "find_machine" ), f => {
					// From keeps whatever the dialog shows, and the test expects exactly addresses
					// 1 to 4 to be found, in address order.
					Ui.Row<NumericUpDown>( f, "To address" ).Value = 4;
					Ui.Press( f, "Search" );
					Ui.Press( f, "OK" );
				} );
				Assert.Equal( 4, main.m_machine_type.Count );
				Assert.Equal( "SRS13A", main.m_machine_type[0].m_type_name );
				// The option bits come from the first controller's spec, 0x00440001, read from its
				// registers 94 and 95.
				Assert.Equal( 0x00440001u, main.m_machine_type[0].m_op_flg );
				// Index 3 is the fourth controller found, the SD16A at address 4, so the new list
				// has been written to the settings file.
				Assert.Contains( "type3=SD16A", File.ReadAllText( App.Ini ) );
				var tree = Ui.Get<TreeView>( main, "treeMachineView" );
				Assert.Equal( 4, Ui.Run( () => tree.Nodes[0].Nodes.Count ) );
			}
			finally { App.Close( main ); }
		}

		[Fact]
		public void FindWithNothingFoundKeepsTheList()
		{
			var main = App.Open();
			try {
				// A backwards range over a full list of 17 must leave the list and the tree alone,
				// so selecting index 1 still works.
				Ui.Modal( () => Ui.Call( main, "find_machine" ), f => {
					Ui.Row<NumericUpDown>( f, "From address" ).Value = 9;
					Ui.Row<NumericUpDown>( f, "To address" ).Value = 5;
					Ui.Press( f, "Search" );
					Ui.Press( f, "OK" );
				} );
				Assert.Equal( App.Specs.Length, main.m_machine_type.Count );
				App.Select( main, 1 );
				Assert.Equal( 1, main.m_sel_index );
			}
			finally { App.Close( main ); }
		}

		/// <summary>A group's positions past a shorter list after Find are read as empty slots, and the group opens with a valid selection.</summary>
		[Fact]
		public void GroupKeepsOnlyPositionsInTheListAfterFind()
		{
			var main = App.Open();
			try {
				Ui.Modal( () => Ui.Call( main, "Group_btn_Click", null, EventArgs.Empty ), f => {
					Ui.Row<TextBox>( f, "Name" ).Text = "Line B";
					// Positions 5 and 6 lie beyond the four controllers that the Find below keeps.
					Ui.Row<ComboBox>( f, "Controller 1" ).SelectedIndex = 5;
					Ui.Row<ComboBox>( f, "Controller 2" ).SelectedIndex = 6;
					Ui.Press( f, "OK" );
				} );
				var tree = Ui.Get<TreeView>( main, "treeMachineView" );
				Ui.Run( () => tree.SelectedNode = tree.Nodes[1].Nodes[0] );
				Ui.Modal( () => Ui.Call( main, "find_machine" ), f => {
					Ui.Row<NumericUpDown>( f, "To address" ).Value = 4;
					Ui.Press( f, "Search" );
					Ui.Press( f, "OK" );
				} );
				// Both positions that pointed past the shortened list are expected to read -1, the
				// empty slot.
				Assert.Equal( new[] { -1, -1 }, main.m_gourp_brivaria[0].m_controller.Take( 2 ) );
				Ui.Run( () => tree.SelectedNode = tree.Nodes[1].Nodes[0] );
				// Selecting the group again must give index 0, not a stale index outside the
				// shortened list.
				Assert.Equal( 0, main.m_sel_index );
			}
			finally { App.Close( main ); }
		}

		[Fact]
		public void AddRemoveAndGroupControllers()
		{
			var main = App.Open( find: false );
			try {
				Ui.Modal( () => Ui.Call( main, "add_StripButton_Click", null, EventArgs.Empty ), f => {
					Ui.Row<NumericUpDown>( f, "Address" ).Value = 2;
					Ui.Press( f, "OK" );
				} );
				// The first controller is graphed before the second Add, so the assertions below
				// can check that Add leaves its monitoring running.
				Graph( main, 0 );
				Ui.Modal( () => Ui.Call( main, "add_StripButton_Click", null, EventArgs.Empty ), f => {
					Ui.Row<NumericUpDown>( f, "Address" ).Value = 4;
					Ui.Press( f, "OK" );
				} );
				Assert.Equal( 2, main.m_machine_type.Count );
				Assert.Equal( "SR93", main.m_machine_type[0].m_type_name );
				// Add keeps the monitored controller monitored and sets the new one up as the list's read does
				Assert.True( main.m_machine_type[0].m_moni_flg );
				Assert.NotEqual( "", main.m_machine_type[1].m_monitor_com[0].com_adress );
				Ui.Modal( () => Ui.Call( main, "Group_btn_Click", null, EventArgs.Empty ), f => {
					Ui.Row<TextBox>( f, "Name" ).Text = "Line A";
					// The group form's first combo at index 2 is expected to store controller
					// index 1, the SD16A at address 4.
					f.Controls.OfType<ComboBox>().First().SelectedIndex = 2;
					Ui.Press( f, "OK" );
				} );
				Assert.Equal( "Line A", main.m_gourp_brivaria[0].m_title_name );
				Assert.Equal( 1, main.m_gourp_brivaria[0].m_controller[0] );
				// Removing index 0 moves the SD16A to index 0, so the group's stored index must
				// drop from 1 to 0 as well.
				Ui.Run( () => { main.m_sel_index = 0; Ui.Call( main, "remove_StripButton_Click", null, EventArgs.Empty ); } );
				Assert.Equal( 1, main.m_machine_type.Count );
				Assert.Equal( "SD16A", main.m_machine_type[0].m_type_name );
				Assert.Equal( 0, main.m_gourp_brivaria[0].m_controller[0] );
				var tree = Ui.Get<TreeView>( main, "treeMachineView" );
				Ui.Run( () => tree.SelectedNode = tree.Nodes[1].Nodes[0] );
				var title = Ui.Get<Label[]>( main, "title_lbl" )[0];
				// The group view's first title is expected to use the name that Add gave it, with
				// the address in two digits.
				Assert.Equal( "SD16A_04", title.Text );
			}
			finally { App.Close( main ); }
		}

		/// <summary>Remove while the two controllers after it are monitored, the later one with fewer samples: both stay monitored.</summary>
		[Fact]
		public void RemoveKeepsTheOthersMonitored()
		{
			var main = App.Open();
			try {
				Graph( main, 1 );
				// The wait is up to 3 s, polling every 100 ms, until controller 1 has a sample, so
				// that controller 2, graphed afterwards, holds fewer samples.
				for( int i = 0;i < 30 && main.m_machine_type[1].m_graph_cnt < 1;i++ ) Ui.Pump( 100 );
				Graph( main, 2 );
				// After removing index 0, the two monitored controllers move down to indexes 0 and
				// 1.
				Ui.Run( () => { main.m_sel_index = 0; Ui.Call( main, "remove_StripButton_Click", null, EventArgs.Empty ); } );
				Assert.Equal( App.Specs.Length - 1, main.m_machine_type.Count );
				Assert.True( main.m_machine_type[0].m_moni_flg && main.m_machine_type[1].m_moni_flg );
			}
			finally { App.Close( main ); }
		}

		/// <summary>After group views, one Graph click starts the controller's monitoring, and the group view's button shows it.</summary>
		[Fact]
		public void GraphButtonStartsMonitoringAfterAGroupView()
		{
			var main = App.Open();
			try {
				Ui.Modal( () => Ui.Call( main, "Group_btn_Click", null, EventArgs.Empty ), f => {
					Ui.Row<TextBox>( f, "Name" ).Text = "Line C";
					Ui.Row<ComboBox>( f, "Controller 1" ).SelectedIndex = 1;
					Ui.Press( f, "OK" );
				} );
				var tree = Ui.Get<TreeView>( main, "treeMachineView" );
				// Each pass moves from the group view to the controller view, twice over, before
				// the Graph button is pressed.
				for( int i = 0;i < 2;i++ ) Ui.Run( () => { tree.SelectedNode = tree.Nodes[1].Nodes[0]; tree.SelectedNode = tree.Nodes[0].Nodes[0]; } );
				Ui.Run( () => Ui.Get<Button[]>( main, "graph_btn" )[0].PerformClick() );
				Assert.True( main.m_machine_type[0].m_moni_flg );
				Ui.Run( () => tree.SelectedNode = tree.Nodes[1].Nodes[0] );
				// The group view's first Graph button is expected to turn LightGreen once its
				// controller is being monitored.
				Assert.Equal( System.Drawing.Color.LightGreen, Ui.Run( () => Ui.Get<Button[]>( main, "graph_btn" )[0].BackColor ) );
			}
			finally { App.Close( main ); }
		}

		/// <summary>Shows the controller at index inx and presses its Graph button.</summary>
		static void Graph( Priroza main, int inx )
		{
			App.Select( main, inx );
			// graph_btn[0] is the button of whatever view is shown, so the select must come first.
			Ui.Run( () => Ui.Get<Button[]>( main, "graph_btn" )[0].PerformClick() );
		}

		[Fact]
		public void SelectingAControllerShowsItsValuesAndButtonRow()
		{
			var main = App.Open();
			try {
				App.Select( main, 0 );
				var split = Ui.Get<SplitContainer>( main, "splitContainer2" );
				var buttons = Ui.Run( () => split.Panel2.Controls.OfType<Button>().Select( b => b.Text ).ToArray() );
				// The count of 20 buttons belongs to the row shown for the first controller, the
				// SRS13A.
				Assert.Equal( 20, buttons.Length );
				Assert.NotNull( Ui.Get<System.Windows.Forms.DataVisualization.Charting.Chart>( main, "chart1" ) );
				var graph = Ui.Get<Button[]>( main, "graph_btn" )[0];
				Ui.Run( () => graph.PerformClick() );
				Assert.True( main.m_machine_type[0].m_moni_flg );
				// Register 256 starts at 1234 by the SRS13A's spec, so seeing 777 shows a fresh
				// read; the test waits up to 5 s for it.
				App.SetReg( main, 1, 256, 777 );
				var vol = Ui.Get<Label[,]>( main, "vol_lbl" );
				for( int i = 0;i < 50 && Ui.Run( () => vol[0, 0].Text ) != "777";i++ ) Ui.Pump( 100 );
				Assert.Equal( "777", Ui.Run( () => vol[0, 0].Text ) );
				// the graph timer samples the monitored PV into the graph arrays
				for( int i = 0;i < 30 && main.m_machine_type[0].m_graph_cnt < 2;i++ ) Ui.Pump( 100 );
				int n = main.m_machine_type[0].m_graph_cnt;
				Assert.True( n >= 2 );
				// The newest sample, at index n - 1, must be the value written above.
				Assert.Equal( 777, main.m_machine_type[0].m_graph_pv[n - 1] );
			}
			finally { App.Close( main ); }
		}

		[Fact]
		public void CsvLogFileIsOpenedUnderTheChosenFolder()
		{
			string dir = Path.Combine( Line.Dir, "csv" );
			var main = App.Open( "save=1\npath=" + dir );
			try {
				// App.Open names the first controller SRS13A_1, and with save=1 one file is
				// expected to be opened under that prefix at start.
				string[] files = Directory.GetFiles( dir, "SRS13A_1_*.csv" );
				Assert.Single( files );
				// The files are closed before their text is read.
				Ui.Run( () => main.csv_file_close() );
				Assert.StartsWith( "date, time, pv, sv, out1, out2, pattern", File.ReadAllText( files[0] ) );
			}
			finally { App.Close( main ); }
		}

		/// <summary>With CSV save on, Remove then Add reopen the remaining controllers' files.</summary>
		[Fact]
		public void CsvFilesFollowRemoveAndAdd()
		{
			string dir = Path.Combine( Line.Dir, "csv2" );
			var main = App.Open( "save=1\npath=" + dir );
			try {
				Ui.Run( () => { main.m_sel_index = 0; Ui.Call( main, "remove_StripButton_Click", null, EventArgs.Empty ); } );
				Ui.Modal( () => Ui.Call( main, "add_StripButton_Click", null, EventArgs.Empty ), f => {
					Ui.Row<NumericUpDown>( f, "Address" ).Value = 1;
					Ui.Press( f, "OK" );
				} );
				Ui.Run( () => main.csv_file_close() );
				// The re-added controller is named with its address in two digits, so the file
				// prefix becomes SRS13A_01.
				Assert.StartsWith( "date, time", File.ReadAllText( Directory.GetFiles( dir, "SRS13A_01_*.csv" )[0] ) );
			}
			finally { App.Close( main ); }
		}

		/// <summary>Details sets the graph's range and rate; the graph shows them, and they are kept across a restart.</summary>
		[Fact]
		public void GraphDetailsSetRangeAndRate()
		{
			var main = App.Open();
			try {
				// Index 6 is the SR83 at address 7.
				App.Select( main, 6 );
				var details = Ui.Run( () => Ui.Get<SplitContainer>( main, "splitContainer2" ).Panel1.Controls.OfType<Button>().First( b => b.Text == "Details" ) );
				Ui.Modal( () => details.PerformClick(), f => {
					Ui.Row<NumericUpDown>( f, "Top" ).Value = 1500;
					Ui.Row<ComboBox>( f, "Rate" ).SelectedIndex = 1;
					Ui.Press( f, "OK" );
				} );
				var area = Ui.Get<System.Windows.Forms.DataVisualization.Charting.Chart>( main, "chart1" ).ChartAreas[0];
				Assert.Equal( 1500, area.AxisY.Maximum );
				// Rate index 1 is expected to show as 10 s per point in the time axis title.
				Assert.Equal( "Time (10 s per point)", area.AxisX.Title );
			}
			finally { App.Close( main ); }
			// The new instance reads the settings file written when the first window closed, and
			// it gets its list from that same file.
			var again = Ui.Run( () => new Priroza() );
			try {
				Assert.Equal( 1500, again.m_machine_type[6].m_graph_top );
				Assert.Equal( 1, again.m_machine_type[6].m_graph_rate );
			}
			finally { App.Close( again ); }
		}

		[Fact]
		public void ComModeWritesTheChosenState()
		{
			var main = App.Open();
			try {
				App.Select( main, 0 );
				// The SRS13A at address 1 is selected first, since this dialog acts on the
				// selected controller.
				Ui.Modal( () => Ui.Call( main, "srs10a_AT_Click", null, EventArgs.Empty ), f => {
					f.Controls.OfType<RadioButton>().First( r => r.Text == "ON" ).Checked = true;
					Ui.Press( f, "OK" );
				} );
				Assert.Equal( 1, App.Reg( main, 1, 0x0184 ) );
			}
			finally { App.Close( main ); }
		}

		[Fact]
		public void AccessLockNeedsTheCodeFromTheSettings()
		{
			var main = App.Open( "pass_cntrl=t3st" );
			try {
				var tree = Ui.Get<TreeView>( main, "treeMachineView" );
				// The root node is selected before locking, and the Find button is then expected
				// to be disabled.
				Ui.Run( () => tree.SelectedNode = tree.Nodes[0] );
				Ui.Run( () => Ui.Call( main, "acc_csl_StripButton_Click", null, EventArgs.Empty ) );
				Assert.Equal( 3, main.m_acc_lock & 3 );
				Assert.False( Ui.Get<Button>( main, "find_btn" ).Enabled );
				Ui.Modal( () => Ui.Call( main, "acc_cde_StripButton_Click", null, EventArgs.Empty ),
					f => { f.Controls.OfType<TextBox>().First().Text = "wrong"; Ui.Press( f, "OK" ); },
					f => Ui.Press( f, "OK" ) );
				Assert.Equal( 3, main.m_acc_lock & 3 );
				Ui.Modal( () => Ui.Call( main, "acc_cde_StripButton_Click", null, EventArgs.Empty ),
					f => { f.Controls.OfType<TextBox>().First().Text = "t3st"; Ui.Press( f, "OK" ); } );
				Assert.Equal( 0, main.m_acc_lock & 3 );
				Assert.True( Ui.Get<Button>( main, "find_btn" ).Enabled );
			}
			finally { App.Close( main ); }
		}

		[Fact]
		public void ClosingAsksFirst()
		{
			var main = App.Open( find: false );
			Ui.Modal( () => main.Close(), f => Ui.Press( f, "No" ) );
			Assert.False( main.IsDisposed );
			Ui.Modal( () => main.Close(), f => Ui.Press( f, "Yes" ) );
			// After Yes, the reflection-read end flag shows that the window went through its
			// confirmed close.
			Assert.True( Ui.Get<bool>( main, "tread_endflg" ) );
		}
	}
}
