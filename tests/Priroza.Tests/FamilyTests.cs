using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace priroza.Tests
{
	/// <summary>Each family's button row: every button opens its dialog, which reads the controller.</summary>
	public class FamilyTests
	{
		/// <summary>
		/// Selects the controller at index inx (App.Specs order), presses every button of its row
		/// and closes each dialog that comes up; returns the dialogs' class names in button order.
		/// </summary>
		public static List<string> PressAll( Priroza main, int inx )
		{
			App.Select( main, inx );
			var split = Ui.Get<SplitContainer>( main, "splitContainer2" );
			var buttons = Ui.Run( () => split.Panel2.Controls.OfType<Button>().Where( b => b.Text != "Default set" ).ToArray() );
			var opened = new List<string>();
			foreach( var b in buttons ) {
				Ui.ModalAll( () => b.PerformClick(), f => { opened.Add( b.Text + ":" + f.GetType().Name ); f.Close(); } );
			}
			return opened;
		}

		[Theory]
		[InlineData( 0, "SRS10A" )] [InlineData( 1, "SR90" )] [InlineData( 2, "SR23" )] [InlineData( 3, "SD16A" )]
		[InlineData( 4, "FP23" )] [InlineData( 5, "MDM57" )] [InlineData( 6, "SR80" )] [InlineData( 7, "SRM10" )]
		[InlineData( 8, "MR13" )] [InlineData( 9, "MR33" )] [InlineData( 10, "MRM57" )] [InlineData( 11, "MRH57" )]
		[InlineData( 12, "SD24" )] [InlineData( 13, "FP30" )] [InlineData( 14, "FP93" )] [InlineData( 15, "SRP30" )]
		[InlineData( 16, "SR80A" )]
		public void EveryButtonOpensADialog( int inx, string family )
		{
			var main = App.Open();
			try {
				var opened = PressAll( main, inx );
				Assert.True( opened.Count > 0, family );
				Assert.DoesNotContain( opened, o => o.EndsWith( "MessageBoxForm" ) );
				if( family == "SR80A" ) Assert.Contains( "TYPE:SR84A_Type", opened );
			}
			finally { App.Close( main ); }
		}

		/// <summary>A value typed into one dialog of each family reaches the controller's register.</summary>
		[Theory]
		[InlineData( 0, "FIX", "SV1", 768 )] [InlineData( 1, "SV", "SV", 768 )] [InlineData( 2, "SV", "SV1", 768 )]
		[InlineData( 3, "MISC", "Reg 1793", 1793 )] [InlineData( 4, "MISC", "SV_L", 778 )] [InlineData( 5, "EV1", "EV1 Level", 1281 )] [InlineData( 6, "SV", "SV1", 768 )]
		[InlineData( 7, "SV", "SV1", 768 )] [InlineData( 8, "MISC", "SV_L", 778 )] [InlineData( 10, "CASCADE", "CAS Sc_L", 809 )]
		[InlineData( 11, "FIX", "SV1", 768 )] [InlineData( 12, "MISC", "Reg 1793", 1793 )] [InlineData( 13, "EXEC", "PLREP", 0x0805 )]
		[InlineData( 14, "MISC", "SV_L", 778 )]
		public void ChangedValueReachesTheController( int inx, string button, string row, short adr )
		{
			var main = App.Open();
			try {
				App.Select( main, inx );
				var split = Ui.Get<SplitContainer>( main, "splitContainer2" );
				var btn = Ui.Run( () => split.Panel2.Controls.OfType<Button>().First( b => b.Text == button ) );
				Ui.Modal( () => btn.PerformClick(), f => {
					Ui.Row<TextBox>( f, row ).Text = "7";
					Ui.Press( f, "OK" );
				} );
				Assert.Equal( 7, App.Reg( main, (short)(inx + 1), adr ) );
			}
			finally { App.Close( main ); }
		}

		/// <summary>
		/// Default set writes the family's default values (SR23: 1 to 390, the first event's mode,
		/// and 3 to 1537 for output 1 of option field 0x0C000000).
		/// </summary>
		[Fact]
		public void DefaultSetWritesTheFamilyDefaults()
		{
			var main = App.Open();
			try {
				App.Select( main, 2 );
				var w = main.m_machine_type[2];
				w.m_op_flg |= 0x0C000000;
				main.m_machine_type[2] = w;
				Ui.Run( () => Ui.Call( main, "default_set", "SR23" ) );
				Assert.Equal( 1, App.Reg( main, 3, 390 ) );
				Assert.Equal( 1, App.Reg( main, 3, 1280 ) & 0xff );
				Assert.Equal( 3, App.Reg( main, 3, 1537 ) );
			}
			finally { App.Close( main ); }
		}

		/// <summary>Selects the controller at index inx, presses its button text and acts on the dialogs.</summary>
		static void Press( Priroza main, int inx, string text, params Action<Form>[] acts )
		{
			App.Select( main, inx );
			var split = Ui.Get<SplitContainer>( main, "splitContainer2" );
			var btn = Ui.Run( () => split.Panel2.Controls.OfType<Button>().First( b => b.Text == text ) );
			Ui.Modal( () => btn.PerformClick(), acts );
		}

		/// <summary>MR33 CONTROLLER opens on SV No REM read from a unit that is not offered REM.</summary>
		[Fact]
		public void Mr33ControllerOpensOnRemoteSv()
		{
			var main = App.Open();
			try {
				App.SetReg( main, 10, 794, 2 );
				App.SetReg( main, 10, 262, 4 );
				string shown = null;
				Press( main, 9, "CONTROLLER", f => { shown = f.Controls.Find( "cmb_svno", true ).Select( c => c.Text ).FirstOrDefault(); f.Close(); } );
				Assert.Equal( "REM", shown );
			}
			finally {
				App.SetReg( main, 10, 794, 1 );
				App.SetReg( main, 10, 262, 1 );
				App.Close( main );
			}
		}

		/// <summary>
		/// RANGE opens on a range code outside the families' old one-code lists, and OK writes the
		/// code chosen (FP30 shows its range read-only, so 7 stays).
		/// </summary>
		[Theory]
		[InlineData( 0, 1797, 5 )] [InlineData( 3, 1797, 5 )] [InlineData( 12, 1797, 5 )] [InlineData( 13, 0x111, 7 )]
		public void RangeOpensOnAnyCode( int inx, short adr, short written )
		{
			var main = App.Open();
			try {
				App.SetReg( main, (short)(inx + 1), adr, 7 );
				object shown = null;
				Press( main, inx, "RANGE", f => {
					var cmb = Ui.Get<ComboBox>( f, "cmb_range" );
					shown = cmb.SelectedValue;
					cmb.SelectedValue = (short)5;
					Ui.Press( f, "OK" );
				} );
				Assert.Equal( (short)7, shown );
				Assert.Equal( written, App.Reg( main, (short)(inx + 1), adr ) );
			}
			finally { App.Close( main ); }
		}

		/// <summary>FP23 EXEC opens with its link lists on OFF, and OK writes the link chosen.</summary>
		[Fact]
		public void Fp23ExecWritesALink()
		{
			var main = App.Open();
			try {
				string shown = null;
				Press( main, 4, "EXEC", f => {
					shown = Ui.Get<ComboBox>( f, "cmb_20" ).Text;
					Ui.Get<ComboBox>( f, "cmb_1" ).SelectedValue = (short)3;
					Ui.Press( f, "OK" );
				} );
				Assert.Equal( "OFF", shown );
				Assert.Equal( 0x0300, App.Reg( main, 5, 0x806 ) );
			}
			finally { App.Close( main ); }
		}

		/// <summary>FP23_PROG keeps a step edited in its pattern editor (FP23_Pattern) for its write on OK.</summary>
		[Fact]
		public void Fp23PatternEditorSavesAStep()
		{
			var main = App.Open();
			try {
				int kept = -1;
				Press( main, 4, "PROG",
					f => {
						Ui.Get<Button>( f, "btn_p1" ).PerformClick();
						kept = Ui.Get<int[]>( f, "step_sv" )[0];
						Ui.Get<Button>( f, "btn_ok" ).PerformClick();
					},
					f => {
						var grid = f.Controls.OfType<DataGridView>().First();
						grid.CurrentCell = grid[0, 0];
						grid.BeginEdit( true );
						grid.EditingControl.Text = "123";
						grid.EndEdit();
						Ui.Press( f, "OK" );
					} );
				Assert.Equal( 123, kept );
			}
			finally { App.Close( main ); }
		}

		/// <summary>
		/// FP23_PROG on a 2-in/2-out unit (Modbus RTU: the other channel is the next address): more
		/// patterns keep the steps already set, and fewer trim the end steps to the step budget
		/// (3 patterns, 60 steps).
		/// </summary>
		[Fact]
		public void Fp23PatternCountKeepsStepsWithinTheBudget()
		{
			var main = App.Open( "protocol=1" );
			try {
				App.SetReg( main, 5, 96, 5 );
				App.SetReg( main, 5, 2384, 300 );
				int kept = -1, total = -1;
				Press( main, 4, "PROG", f => {
					var cmb = Ui.Get<ComboBox>( f, "cmb_ptncnt" );
					Action<short> count = n => { cmb.SelectedValue = n; Ui.Call( f, "cmb_ptncnt_SelectionChangeCommitted", cmb, EventArgs.Empty ); };
					count( 2 );
					kept = Ui.Get<int[]>( f, "step_sv" )[0];
					count( 4 );
					var end = Ui.Get<short[]>( f, "end_step" );
					end[0] = 30; end[1] = 40; end[2] = 5; end[3] = 5;
					count( 3 );
					total = end[0] + end[1] + end[2];
					f.Close();
				} );
				Assert.Equal( 300, kept );
				Assert.Equal( 60, total );
			}
			finally {
				App.SetReg( main, 5, 96, 0 );
				App.Close( main );
			}
		}

		/// <summary>MR13/MR33_PROG write a step SV and time ("5:3" is 05:30) typed into MR33_Pattern and left with Tab.</summary>
		[Theory]
		[InlineData( 8 )] [InlineData( 9 )]
		public void Mr33PatternEditorSavesAStep( int inx )
		{
			var main = App.Open();
			try {
				Press( main, inx, "PROG",
					f => {
						Ui.Get<Button>( f, "btn_p1" ).PerformClick();
						Ui.Get<Button>( f, "btn_ok" ).PerformClick();
					},
					f => {
						var grid = f.Controls.OfType<DataGridView>().First();
						grid.CurrentCell = grid[0, 0];
						grid.BeginEdit( true );
						grid.EditingControl.Text = "250";
						grid.CurrentCell = grid[1, 0];
						grid.BeginEdit( true );
						grid.EditingControl.Text = "5:3";
						f.SelectNextControl( grid, true, true, false, true );
						Ui.Press( f, "OK" );
					} );
				Assert.Equal( 250, App.Reg( main, (short)( inx + 1 ), 2208 ) );
				Assert.Equal( 0x0530, App.Reg( main, (short)( inx + 1 ), 2209 ) );
			}
			finally { App.Close( main ); }
		}
	}
}
