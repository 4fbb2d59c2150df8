// Stands in for the process controllers on the serial line: a device outside the program, so it is
// not rebuilt here, only answered for. It opens the device end of a pseudo-terminal pair and answers
// the standard protocol, Modbus RTU and Modbus ASCII frames that Priroza.cs sends, byte for byte as
// its readers parse them, from each controller's own register memory (reads return what was last
// written; no canned answers). A frame with a wrong check or for an address nobody has gets no answer.
//
// Usage: ControllerLine.exe DEVICE SPEC...
//   SPEC = ADDR[/SUB]=MODEL[,OPBITS][,REG=VAL...]   e.g. 1=SR23,0x40000000  2/1=FP23  3=SRS13A,0,300=1234
//   The model code sits in registers 64..67 (two characters each, high byte first), the option bits
//   in 94 (high word) and 95 (low word); REG=VAL start values are applied last.
// Each frame handled is logged to stderr in one line.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace priroza
{
	static class ControllerLine
	{
		class Ctl
		{
			public int Adr, Sub;
			public ushort[] Mem = new ushort[65536];
		}

		const int NEED = 0, NONE = -1;	// parser results: wait for more bytes, or not this kind of frame; > 0 is a frame length
		static List<Ctl> ctls = new List<Ctl>();
		static List<byte> buf = new List<byte>();
		static FileStream tx;

		static int Main( string[] args )
		{
			if( args.Length < 2 ) {
				Console.Error.WriteLine( "usage: ControllerLine.exe DEVICE ADDR[/SUB]=MODEL[,OPBITS][,REG=VAL...]..." );
				return 2;
			}
			for( int i = 1;i < args.Length;i++ ) {
				ctls.Add( Parse( args[i] ) );
			}
			var rx = new FileStream( args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1 );
			tx = new FileStream( args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1 );
			var q = new BlockingCollection<byte[]>();
			new Thread( () => {
				var b = new byte[1024];
				try {
					while( true ) {
						int n = rx.Read( b, 0, b.Length );
						if( n <= 0 ) { Thread.Sleep( 10 ); continue; }
						var c = new byte[n];
						Array.Copy( b, c, n );
						q.Add( c );
					}
				}
				catch( IOException ) {
					Environment.Exit( 1 );	// the line went away
				}
			} ) { IsBackground = true }.Start();

			// A frame is taken once complete; after 20 ms without new bytes, what still waits for more is
			// taken as it is or dropped (a frame ending in CR may yet get its LF, a short RTU frame its rest).
			while( true ) {
				byte[] c;
				bool idle = !q.TryTake( out c, 20 );
				if( !idle ) {
					buf.AddRange( c );
				}
				while( buf.Count > 0 ) {
					int t = buf[0] == 2 || buf[0] == '@' ? Std( idle ) : buf[0] == ':' ? Ascii( idle ) : NONE;
					int r = t > 0 ? t : Rtu();
					if( r > 0 ) {
						buf.RemoveRange( 0, Math.Min( r, buf.Count ) );
					}
					else if( !idle && (t == NEED || r == NEED) ) {
						break;
					}
					else {
						buf.RemoveAt( 0 );	// resync
					}
				}
			}
		}

		static Ctl Parse( string spec )
		{
			var c = new Ctl();
			int eq = spec.IndexOf( '=' );
			string[] a = spec.Substring( 0, eq ).Split( '/' );
			c.Adr = int.Parse( a[0] );
			c.Sub = a.Length > 1 ? int.Parse( a[1] ) : 1;
			string[] p = spec.Substring( eq + 1 ).Split( ',' );
			string model = (p[0] + "\0\0\0\0\0\0\0\0").Substring( 0, 8 );
			for( int i = 0;i < 4;i++ ) {
				c.Mem[64 + i] = (ushort)((model[i * 2] << 8) | (model[i * 2 + 1] & 0xff));
			}
			int k = 1;
			if( p.Length > 1 && !p[1].Contains( "=" ) ) {
				uint op = uint.Parse( p[1].StartsWith( "0x" ) || p[1].StartsWith( "0X" ) ? p[1].Substring( 2 ) : p[1], NumberStyles.HexNumber );
				c.Mem[94] = (ushort)(op >> 16);
				c.Mem[95] = (ushort)op;
				k = 2;
			}
			for( ;k < p.Length;k++ ) {
				string[] rv = p[k].Split( '=' );
				c.Mem[Num( rv[0] ) & 0xffff] = (ushort)Num( rv[1] );
			}
			return c;
		}

		static int Num( string s )
		{
			return s.StartsWith( "0x" ) || s.StartsWith( "0X" ) ? int.Parse( s.Substring( 2 ), NumberStyles.HexNumber ) : int.Parse( s );
		}

		// Value of n hex characters of buf from index i, or -1.
		static int Hex( int i, int n )
		{
			int v = 0;
			for( int j = i;j < i + n;j++ ) {
				int d = Uri.IsHexDigit( (char)buf[j] ) ? Uri.FromHex( (char)buf[j] ) : -1;
				if( d < 0 ) {
					return -1;
				}
				v = v * 16 + d;
			}
			return v;
		}

		// Standard protocol: start, address (2 hex), sub-address, R/W, register (4 hex), then a count
		// character (R) or "0," and a value (W), end char, 0 or 2 check characters, CR, maybe LF.
		static int Std( bool idle )
		{
			if( buf.Count < 5 ) {
				return NEED;
			}
			byte rw = buf[4], s = buf[0], ec = s == 2 ? (byte)3 : (byte)':';
			int e = rw == 'R' ? 10 : rw == 'W' ? 15 : -1;	// index of the end char
			if( e < 0 ) {
				return NONE;
			}
			if( buf.Count < e + 2 ) {
				return NEED;
			}
			if( buf[e] != ec ) {
				return NONE;
			}
			int cr = buf[e + 1] == 13 ? e + 1 : e + 3;
			if( buf.Count <= cr ) {
				return NEED;
			}
			if( buf[cr] != 13 ) {
				return NONE;
			}
			if( buf.Count == cr + 1 && !idle ) {
				return NEED;
			}
			bool lf = buf.Count > cr + 1 && buf[cr + 1] == 10;
			int adr = Hex( 1, 2 ), reg = Hex( 5, 4 ), cnt = 0, val = 0;
			if( rw == 'R' ) {
				byte n = buf[9];
				cnt = n >= '0' && n <= '9' ? n - '0' : n >= 'A' && n <= 'Z' ? n - 0x37 : -1;
			}
			else {
				val = buf[9] == '0' && buf[10] == ',' ? Hex( 11, 4 ) : -1;
			}
			if( adr < 0 || reg < 0 || cnt < 0 || val < 0 ) {
				return NONE;
			}
			int kind = 3;
			bool bad = false;
			if( cr == e + 3 ) {
				int chk = Hex( e + 1, 2 );
				if( chk < 0 ) {
					return NONE;
				}
				byte[] body = buf.GetRange( 0, e + 1 ).ToArray();
				for( kind = 0;kind < 3 && Bcc( body, kind ) != chk;kind++ ) ;
				bad = kind == 3;
			}
			int len = cr + (lf ? 2 : 1);
			string req = Show( buf.GetRange( 0, len ).ToArray() );
			char sub = char.ToUpper( (char)buf[3] );
			Ctl c = bad ? null : ctls.Find( x => x.Adr == adr && "0123456789ABCDEF"[x.Sub & 15] == sub );
			if( c == null ) {
				Log( "std " + req + " -> no answer (" + (bad ? "bad check" : "no controller") + ")" );
				return len;
			}
			var o = new StringBuilder();
			o.Append( (char)s ).Append( adr.ToString( "X2" ) ).Append( sub ).Append( (char)rw ).Append( "00" );
			if( rw == 'R' ) {
				o.Append( ',' );
				for( int i = 0;i <= cnt;i++ ) {
					o.Append( c.Mem[(reg + i) & 0xffff].ToString( "X4" ) );
				}
			}
			else {
				c.Mem[reg] = (ushort)val;
			}
			o.Append( (char)ec );
			if( kind < 3 ) {
				o.Append( Bcc( Encoding.ASCII.GetBytes( o.ToString() ), kind ).ToString( "X2" ) );
			}
			o.Append( lf ? "\r\n" : "\r" );
			Send( "std " + req, Encoding.ASCII.GetBytes( o.ToString() ) );
			return len;
		}

		// Check kinds 0: low byte of the sum, 1: XOR, 2: two's complement of the sum's low byte.
		static int Bcc( byte[] b, int kind )
		{
			int sum = 0, x = 0;
			foreach( byte v in b ) {
				sum += v;
				x ^= v;
			}
			return kind == 0 ? sum & 0xff : kind == 1 ? x : (0x100 - sum) & 0xff;
		}

		// Modbus RTU: 8 bytes (functions 3 and 6), CRC-16 low byte first.
		static int Rtu()
		{
			if( buf.Count < 8 ) {
				return NEED;
			}
			byte[] f = buf.GetRange( 0, 8 ).ToArray();
			if( Crc( f, 6 ) != (f[6] | (f[7] << 8)) ) {
				return NONE;
			}
			byte[] r = Modbus( f, 6 );
			string req = "rtu " + BitConverter.ToString( f );
			if( r == null ) {
				Log( req + " -> no answer (no controller)" );
				return 8;
			}
			int crc = Crc( r, r.Length );
			Array.Resize( ref r, r.Length + 2 );
			r[r.Length - 2] = (byte)crc;
			r[r.Length - 1] = (byte)(crc >> 8);
			Send( req, r );
			return 8;
		}

		static int Crc( byte[] b, int n )
		{
			int c = 0xffff;
			for( int i = 0;i < n;i++ ) {
				c ^= b[i];
				for( int k = 0;k < 8;k++ ) {
					c = (c & 1) != 0 ? (c >> 1) ^ 0xa001 : c >> 1;
				}
			}
			return c;
		}

		// Modbus ASCII: ':', hex pairs (address, function, data, LRC), CR LF.
		static int Ascii( bool idle )
		{
			int i = 1;
			while( i < buf.Count && i < 520 && Uri.IsHexDigit( (char)buf[i] ) ) {
				i++;
			}
			if( i + 1 >= buf.Count ) {
				return i < 520 && !idle ? NEED : NONE;
			}
			if( buf[i] != 13 || buf[i + 1] != 10 || i % 2 == 0 || i < 7 ) {
				return NONE;
			}
			var d = new byte[(i - 1) / 2];
			int sum = 0;
			for( int j = 0;j < d.Length;j++ ) {
				d[j] = (byte)Hex( 1 + j * 2, 2 );
				sum += d[j];
			}
			string req = "ascii " + Show( buf.GetRange( 0, i + 2 ).ToArray() );
			byte[] r = (sum & 0xff) != 0 ? null : Modbus( d, d.Length - 1 );
			if( r == null ) {
				Log( req + " -> no answer (" + ((sum & 0xff) != 0 ? "bad check" : "no controller") + ")" );
				return i + 2;
			}
			var o = new StringBuilder( ":" );
			sum = 0;
			foreach( byte v in r ) {
				o.Append( v.ToString( "X2" ) );
				sum += v;
			}
			o.Append( ((0x100 - sum) & 0xff).ToString( "X2" ) ).Append( "\r\n" );
			Send( req, Encoding.ASCII.GetBytes( o.ToString() ) );
			return i + 2;
		}

		// Answers the first n bytes of f (address, function, data) from the controller with that
		// address; null when there is none. Reply without its check.
		static byte[] Modbus( byte[] f, int n )
		{
			Ctl c = ctls.Find( x => x.Adr == f[0] );
			if( c == null ) {
				return null;
			}
			int reg = n == 6 ? (f[2] << 8) | f[3] : 0, v = n == 6 ? (f[4] << 8) | f[5] : 0;
			if( n == 6 && f[1] == 3 ) {
				var r = new byte[3 + v * 2];
				r[0] = f[0];
				r[1] = 3;
				r[2] = (byte)(v * 2);
				for( int i = 0;i < v;i++ ) {
					ushort m = c.Mem[(reg + i) & 0xffff];
					r[3 + i * 2] = (byte)(m >> 8);
					r[4 + i * 2] = (byte)m;
				}
				return r;
			}
			if( n == 6 && f[1] == 6 ) {
				c.Mem[reg] = (ushort)v;
				var r = new byte[6];
				Array.Copy( f, r, 6 );
				return r;
			}
			return new byte[] { f[0], (byte)(f[1] | 0x80), 1 };
		}

		static void Send( string req, byte[] r )
		{
			tx.Write( r, 0, r.Length );
			tx.Flush();
			Log( req + " -> " + (req.StartsWith( "rtu" ) ? BitConverter.ToString( r ) : Show( r )) );
		}

		static string Show( byte[] b )
		{
			var s = new StringBuilder();
			foreach( byte v in b ) {
				s.Append( v < 0x20 || v > 0x7e ? "<" + v.ToString( "X2" ) + ">" : ((char)v).ToString() );
			}
			return s.ToString();
		}

		static void Log( string s )
		{
			Console.Error.WriteLine( s );
		}
	}
}
