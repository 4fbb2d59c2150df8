/*
 * Serial framing helpers and the monitor loop of the main form. The byte and word to ASCII-hex
 * conversions feed three check codes: the standard-protocol BCC, the Modbus RTU CRC-16 and the
 * Modbus ASCII LRC. ascii_write builds a Modbus ASCII function 6 frame with them and reads back
 * the echo. ReadWorker runs on its own thread. It polls each monitored controller under com_lock
 * and hands display updates to the UI thread through BeginInvoke.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// メイン画面: 通信フレームの変換・チェックコードと監視スレッド
	/// </summary>
	public partial class Priroza : Form
	{
		/// <summary>
		/// 1 バイトを 1 文字に
		/// </summary>
		public string ascii_chg( byte dat )
		{
			return ((char)dat).ToString();
		}

		/// <summary>
		/// 1 バイトを 16 進 2 文字に
		/// </summary>
		public string hex2_chg( byte dat )
		{
			return dat.ToString( "X2" );
		}

		/// <summary>
		/// 1 語を 16 進 4 文字に
		/// </summary>
		public string hex4_chg( short dat )
		{
			return ((ushort)dat).ToString( "X4" );
		}

		/// <summary>
		/// 16 進 2 文字を 1 バイトに
		/// </summary>
		unsafe public byte bit8_chg( byte* p )
		{
			// p must point at two readable bytes holding hex digit characters; otherwise
			// Convert.ToByte throws a FormatException.
			return Convert.ToByte( "" + (char)p[0] + (char)p[1], 16 );
		}

		/// <summary>
		/// 16 進 4 文字を 1 語に
		/// </summary>
		unsafe public short bit16_chg( byte* p )
		{
			// The text is parsed as unsigned and then cast, so FFFF gives -1.
			return (short)Convert.ToUInt16( "" + (char)p[0] + (char)p[1] + (char)p[2] + (char)p[3], 16 );
		}

		/// <summary>
		/// 標準プロトコルの BCC (開始文字から終了文字まで)。
		/// 0:加算 1:排他的論理和 2:加算の 2 の補数 3:無し
		/// </summary>
		public string bcc_get( string cmd, byte kind )
		{
			int bcc = 0;

			if( kind == 3 ) {
				return "";
			}
			foreach( char c in cmd ) {
				// Each character adds its code, or is XORed in for kind 1. Example: "AB" gives
				// 0x41 + 0x42 = 0x83 for kind 0 and 0x03 for kind 1.
				bcc = (kind == 1) ? (bcc ^ c) : (bcc + c);
			}
			if( kind == 2 ) {
				// Example: a sum of 0x83 becomes 0x100 - 0x83 = 0x7D. A low byte of 0 yields
				// 0x100, which the final mask turns back to 00.
				bcc = 0x100 - (bcc & 0xff);
			}
			return hex2_chg( (byte)(bcc & 0xff) );
		}

		/// <summary>
		/// Modbus RTU の CRC-16 (first～last)。フレームには上位バイトから置くので、送信順 (下位が先) に入れ替えて返す。
		/// </summary>
		unsafe public UInt16 crc_get( byte* first, byte* last )
		{
			UInt16 crc = 0xffff;

			for( byte* p = first;p <= last;p++ ) {
				crc ^= *p;
				for( int i = 0;i < 8;i++ ) {
					// Reflected polynomial 0xA001, starting from 0xFFFF.
					crc = ((crc & 1) != 0) ? (UInt16)((crc >> 1) ^ 0xa001) : (UInt16)(crc >> 1);
				}
			}
			// Example: a computed CRC of 0x1234 is returned as 0x3412.
			return (UInt16)((crc << 8) | (crc >> 8));
		}

		/// <summary>
		/// Modbus ASCII の LRC (first～last の 16 進 2 文字ずつの和の 2 の補数)
		/// </summary>
		unsafe public byte lrc_get( byte* first, byte* last )
		{
			int sum = 0;

			// last points at the final character and pairs start below it. In ascii_write, the 12
			// characters after ':' give 6 pairs.
			for( byte* p = first;p < last;p += 2 ) {
				sum += bit8_chg( p );
			}
			// Example: pairs summing to 0x0110 give 0x100 - 0x10 = 0xF0.
			return (byte)(0x100 - (sum & 0xff));
		}

		/// <summary>
		/// ascii_write 送信用メソッド (Modbus ASCII 機能 6、正常応答は要求の折り返し)
		/// </summary>
		unsafe public uint ascii_write( short machine_adr, short mem_adr, short data )
		{
			// Every failure result keeps the register address in its low 16 bits; success returns
			// 0.
			uint ret = (uint)mem_adr;
			// A normal echo is ':' plus 12 hex characters, 2 LRC characters and CR LF, for 17
			// bytes.
			int em_size = 17;
			string sndbuf = ":" + hex2_chg( (byte)machine_adr ) + "06" + hex4_chg( mem_adr ) + hex4_chg( data );
			byte[] cc = System.Text.Encoding.ASCII.GetBytes( sndbuf );

			// Starting at cc[1] keeps the ':' out of the LRC.
			fixed( byte* cp = &cc[1] ) {
				fixed( byte* cl = &cc[cc.Length - 1] ) {
					sndbuf += hex2_chg( lrc_get( cp, cl ) ) + "\r\n";
				}
			}
			serialPort1.DiscardOutBuffer();
			serialPort1.DiscardInBuffer();
			serialPort1.ReceivedBytesThreshold = em_size;

			byte[] dat = System.Text.Encoding.ASCII.GetBytes( sndbuf );
			try {
				serialPort1.Write( dat, 0, dat.Length );
			}
			catch {
				return ret | 0xffff0000;
			}
			Thread.Sleep( 50 );

			byte[] rs = new byte[140];
			int rd_size = 0;

			try {
				while( rd_size < em_size ) {
					// The loop reads until the full echo is in. A read timeout ends it early,
					// leaving rd_size at what arrived.
					rd_size += serialPort1.Read( rs, rd_size, em_size - rd_size );
				}
			}
			catch( TimeoutException ) {
			}
			// 11 bytes is the length of an exception reply, so anything shorter counts as no
			// answer.
			if( rd_size < 11 ) {
				return ret | 0xffff0000;
			}
			// 例外応答 (機能 0x86) はコードを 16～23 ビットに
			if( rs[3] == '8' ) {
				fixed( byte* p = &rs[5] ) {
					return ret | (uint)(bit8_chg( p ) << 16);
				}
			}
			// A reply of 11 to 16 bytes that is not an exception is treated as a failure.
			return (rd_size < em_size) ? (ret | 0xffff0000) : 0;
		}

		/// <summary>
		/// 監視スレッド: 監視中の調節計ごとに状態アドレスとモニタアドレスを読み、m_status_com / m_monitor_com に入れる。
		/// 設定ダイアログとは com_lock で排他する。
		/// </summary>
		unsafe private void ReadWorker()
		{
			// One buffer is shared by every Com_Read in the loop.
			short rd = 0;

			while( !tread_endflg ) {
				for( int inx = 0;inx < m_machine_type.Count && !tread_endflg;inx++ ) {
					// Only monitored controllers, and only while m_com_flg is set, are polled and
					// waited on.
					if( !m_com_flg || !m_machine_type[inx].m_moni_flg ) {
						continue;
					}
					m_infomation w = m_machine_type[inx];
					byte err = 0;

					lock( com_lock ) {
						// Status reads stop at the first empty address, after STATUS_SIZE entries,
						// or at the first failed read.
						for( int i = 0;i < Brivaria_type.STATUS_SIZE && err == 0 && !string.IsNullOrEmpty( w.m_status_com[i].com_adress );i++ ) {
							if( Com_Read( m_com_str, w.m_no, short.Parse( w.m_status_com[i].com_adress ), m_com_bcc, &rd, 0, w.m_sub ) != 0 ) {
								err = 1;
								break;
							}
							int on = rd & w.m_status_com[i].mask;
							// data holds the last masked value, so a bit that stays set is not
							// counted again.
							if( on != 0 && w.m_status_com[i].data == 0 ) {
								// 状態が立ち上がった時刻を警報として残す
								m_machine_type.m_info[inx].m_status_com[i].alert_flg = 1;
								m_machine_type.m_info[inx].m_status_com[i].alert++;
								m_machine_type.m_info[inx].m_status_com[i].alert_date = DateTime.Now.ToString( "yyyy/MM/dd" );
								m_machine_type.m_info[inx].m_status_com[i].alert_time = DateTime.Now.ToString( "HH:mm:ss" );
							}
							m_machine_type.m_info[inx].m_status_com[i].data = on;
						}
						for( int i = 0;i < Brivaria_type.MONITER_SIZE && err == 0 && !string.IsNullOrEmpty( w.m_monitor_com[i].com_adress );i++ ) {
							if( Com_Read( m_com_str, w.m_no, short.Parse( w.m_monitor_com[i].com_adress ), m_com_bcc, &rd, 0, w.m_sub ) != 0 ) {
								err = 1;
								break;
							}
							m_machine_type.m_info[inx].m_monitor_com[i].data = rd;
						}
					}
					// err is stored even when a read failed midway, so one failed read marks the
					// whole controller as in error for this pass.
					m_machine_type.m_info[inx].err_flg = err;
					// Copied so the delegate captures this pass's index rather than the loop
					// variable, which moves on before the UI runs it.
					int done = inx;
					// BeginInvoke throws once the form's handle is gone; catching it lets the
					// thread go on to its exit check.
					try {
						this.BeginInvoke( (MethodInvoker)delegate { disp_refresh( done ); } );
					}
					catch {
					}
					// With n monitored controllers, a full pass takes at least n × (m_com_interval
					// + 10) ms plus the 100 ms below.
					Thread.Sleep( m_com_interval + 10 );
				}
				Thread.Sleep( 100 );
			}
		}
	}
}
