/*
 * Reads and writes single key=value entries in an INI file under the program's folder. SetFileName
 * must run first, because both other methods use the path it builds. Each call rereads the whole
 * file as UTF-8, and a write rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace priroza
{
	/// <summary>
	/// INI ファイルの読み書き ([section] と key=value の行)。
	/// 空のファイル名はプログラムの設定ファイル Priroza.ini、相対名はプログラムのフォルダからとなる。
	/// </summary>
	public class IniFile
	{
		private string m_file;

		public void SetFileName( string name )
		{
			if( name == "" ) {
				name = "Priroza.ini";
			}
			m_file = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, name );
		}

		public string GetIniString( string section, string key, string def )
		{
			string sec = null;

			if( !File.Exists( m_file ) ) {
				return def;
			}
			foreach( string line in File.ReadAllLines( m_file, Encoding.UTF8 ) ) {
				string s = line.Trim();
				if( s.StartsWith( "[" ) && s.EndsWith( "]" ) ) {
					// Section and key names are compared exactly, so case and inner spaces count,
					// and the first matching key wins.
					sec = s.Substring( 1, s.Length - 2 );
				}
				else if( sec == section ) {
					int eq = s.IndexOf( '=' );
					if( eq > 0 && s.Substring( 0, eq ).Trim() == key ) {
						return s.Substring( eq + 1 ).Trim();
					}
				}
			}
			return def;
		}

		public void SetIniString( string section, string key, string val )
		{
			List<string> lines = File.Exists( m_file ) ? new List<string>( File.ReadAllLines( m_file, Encoding.UTF8 ) ) : new List<string>();
			string sec = null;
			int end = -1;       // 対象セクションの最終行

			for( int i = 0;i < lines.Count;i++ ) {
				string s = lines[i].Trim();
				if( s.StartsWith( "[" ) && s.EndsWith( "]" ) ) {
					sec = s.Substring( 1, s.Length - 2 );
					if( sec == section ) {
						end = i;
					}
				}
				else if( sec == section ) {
					int eq = s.IndexOf( '=' );
					if( eq > 0 && s.Substring( 0, eq ).Trim() == key ) {
						lines[i] = key + "=" + val;
						File.WriteAllLines( m_file, lines.ToArray(), Encoding.UTF8 );
						return;
					}
					// Blank lines do not move end, so a new key goes right after the section's
					// last non-blank line.
					if( s != "" ) {
						end = i;
					}
				}
			}
			// If the section is missing, it is appended at the end of the file with the key under
			// it.
			if( end < 0 ) {
				lines.Add( "[" + section + "]" );
				end = lines.Count - 1;
			}
			lines.Insert( end + 1, key + "=" + val );
			File.WriteAllLines( m_file, lines.ToArray(), Encoding.UTF8 );
		}
	}
}
