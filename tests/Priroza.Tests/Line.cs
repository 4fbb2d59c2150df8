using System;
using System.Diagnostics;
using System.IO;

namespace priroza.Tests
{
	/// <summary>
	/// The stand-in controller line (stubs/line.sh) for the tests: started once, in a folder of its
	/// own that becomes the working folder, so that the program's "COM1" is its pseudo-terminal.
	/// </summary>
	public static class Line
	{
		public static readonly string Dir = Path.Combine( Path.GetTempPath(), "priroza-line-" + Process.GetCurrentProcess().Id );
		static readonly string Script = Path.GetFullPath( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/line.sh" ) );

		/// <summary>Starts the line with these controllers (ADDR[/SUB]=MODEL[,OPBITS][,REG=VAL...]).</summary>
		public static void Start( params string[] specs )
		{
			Stop();
			Sh( "start \"" + Dir + "\" " + string.Join( " ", specs ) );
			Directory.SetCurrentDirectory( Dir );
			// The test host runs the tests in an AppDomain of their own and unloads it at the end.
			AppDomain.CurrentDomain.DomainUnload += ( s, e ) => Stop();
		}

		public static void Stop()
		{
			if( File.Exists( Path.Combine( Dir, "line.pids" ) ) ) Sh( "stop \"" + Dir + "\"" );
		}

		static void Sh( string args )
		{
			var p = Process.Start( new ProcessStartInfo( "bash", "\"" + Script + "\" " + args ) { UseShellExecute = false } );
			p.WaitForExit();
			if( p.ExitCode != 0 ) throw new Exception( "line.sh " + args + " failed" );
		}
	}
}
