using System;
using System.IO;
using System.Windows.Forms;

namespace priroza.Tests
{
	/// <summary>
	/// The program as Program.Main starts it, on the stand-in line: one controller of each family.
	/// </summary>
	public static class App
	{
		public static readonly string[] Specs = {
			"1=SRS13A,0x00440001,256=1234,1797=5,384=1,778=0,779=1000,1800=0,1801=1000", "2=SR93,0,256=250,1797=5,384=1,778=0,779=1000,1800=0,1801=1000", "3=SR23,0x40000000,1797=5,778=0,779=1000,1800=0,1801=1000", "4=SD16A,0,1797=5",
			"5=FP23,0,1797=5,2050=1,2067=1,2307=1,778=0,779=1000,276=0,277=1000", "6=MDM57", "7=SR83,0,1797=5,384=1,778=0,779=1000,1800=0,1801=1000", "8=SRM12,0,1797=5,384=1,793=1,794=1,778=0,779=1000,1800=0,1801=1000",
			"9=MR13,0x00010000,1797=5,778=0,779=1000,1800=0,1801=1000,2072=1,2050=1,262=1,2178=1", "10=MR33,0x01E10000,2072=2,2050=1,262=1,778=0,779=1000,2178=3,2306=2,793=1,794=1",
			"11=MRM57,0,1797=5,1799=1,1800=0,1801=1200,1857=5,1859=1,1860=0,1861=1200",
			"12=MRH57,0,1797=5,1799=1,1800=0,1801=1200,1857=5,1859=1,1860=0,1861=1200,778=0,779=1000", "13=SD24,0,1797=5", "14=FP33,0,1797=5",
			"15=FP93,0,778=0,779=1000,1800=0,1801=1000", "16=SRP33,0,1797=5", "17=SR83A,0,1797=5,384=1",
		};
		public static readonly string Ini = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Priroza.ini" );
		static bool line;

		/// <summary>
		/// Opens the main window with these [Priroza] settings lines and, unless find is false,
		/// the controllers found on the line at addresses 1 to 17 already in its list.
		/// </summary>
		public static Priroza Open( string settings = null, bool find = true )
		{
			if( !line ) { Line.Start( Specs ); line = true; }
			File.Delete( Ini );
			string list = "";
			if( find ) {
				list = "[Machine]\ncount=" + Specs.Length + "\n";
				for( int i = 0;i < Specs.Length;i++ ) {
					string model = Specs[i].Split( '=', ',' )[1];
					list += "type" + i + "=" + model + "\nname" + i + "=" + model + "_" + (i + 1) + "\nno" + i + "=" + (i + 1) + "\nsub" + i + "=1\nop" + i + "=" +
						Convert.ToUInt32( Specs[i].Split( ',' ).Length > 1 ? Specs[i].Split( ',' )[1] : "0", 16 ) + "\n";
				}
			}
			// 8 data bits, no parity: Mono cannot open the pseudo-terminal again once it was set to 7E1.
			File.WriteAllText( Ini, "[Priroza]\nbyte=1\nparty=1\n" + (settings ?? "") + "\n" + list );
			var main = Ui.Run( () => { var m = new Priroza(); m.Show(); return m; } );
			Ui.Pump();
			return main;
		}

		/// <summary>Ends the main window without its closing question, as after a confirmed close.</summary>
		public static void Close( Priroza main )
		{
			Ui.Run( () => {
				typeof( Priroza ).GetField( "tread_endflg", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic ).SetValue( main, true );
				main.PortClose();
				main.Dispose();
			} );
		}

		/// <summary>Selects the tree node of the controller at index inx, as a click in the tree does.</summary>
		public static void Select( Priroza main, int inx )
		{
			Ui.Run( () => {
				var tree = Ui.Get<TreeView>( main, "treeMachineView" );
				tree.SelectedNode = tree.Nodes[0].Nodes[inx];
			} );
		}

		/// <summary>
		/// Reads one register of the controller at address no through the program's Com_Read,
		/// under com_lock as the program's dialogs do, so that it and the monitor thread never use the port at once.
		/// </summary>
		public static unsafe short Reg( Priroza main, short no, short adr )
		{
			return Ui.Run( () => {
				short v = 0;
				uint r;
				lock( main.com_lock ) r = main.Com_Read( main.m_com_str, no, adr, main.m_com_bcc, &v, 0, 1 );
				if( r != 0 ) throw new Exception( "read failed " + r.ToString( "X8" ) );
				return v;
			} );
		}

		public static void SetReg( Priroza main, short no, short adr, short val )
		{
			Ui.Run( () => { lock( main.com_lock ) if( main.Com_Write( main.m_com_str, no, adr, main.m_com_bcc, val, 1 ) != 0 ) throw new Exception( "write failed" ); } );
		}
	}
}
