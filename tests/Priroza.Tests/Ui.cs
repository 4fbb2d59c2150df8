using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace priroza.Tests
{
	/// <summary>
	/// Runs test code on one UI thread with a message loop, as the program's own thread would.
	/// </summary>
	public static class Ui
	{
		static Form host;

		static Ui()
		{
			// The UI thread must not touch this class's static fields while this constructor runs.
			var ready = new ManualResetEvent( false );
			Form made = null;
			var t = new Thread( () => {
				var f = new Form { ShowInTaskbar = false, Opacity = 0 };
				f.Load += ( s, e ) => { made = f; ready.Set(); };
				Application.Run( f );
			} );
			t.SetApartmentState( ApartmentState.STA );
			t.IsBackground = true;
			t.Start();
			ready.WaitOne();
			host = made;
		}

		public static T Run<T>( Func<T> f )
		{
			Exception err = null;
			T ret = default( T );
			host.Invoke( (MethodInvoker)delegate {
				try { ret = f(); } catch( Exception e ) { err = e; }
			} );
			if( err != null ) throw new Exception( err.Message, err );
			return ret;
		}

		public static void Run( Action f )
		{
			Run( () => { f(); return 0; } );
		}

		/// <summary>Lets the message loop run for a while.</summary>
		public static void Pump( int ms = 100 )
		{
			Thread.Sleep( ms );
			Run( () => Application.DoEvents() );
		}

		/// <summary>Reads a private field of the program's classes.</summary>
		public static T Get<T>( object o, string name )
		{
			Type t = o.GetType();
			while( t != null ) {
				var f = t.GetField( name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic );
				if( f != null ) return (T)f.GetValue( o );
				t = t.BaseType;
			}
			throw new MissingFieldException( o.GetType().Name, name );
		}
	}
}
