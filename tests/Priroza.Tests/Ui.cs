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
				// Shown, not Load: Mono raises Load before the form records its thread, and an Invoke before that runs on the calling thread.
				f.Shown += ( s, e ) => { made = f; ready.Set(); };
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

		/// <summary>
		/// Calls open (which shows a modal dialog, as a click handler does) and, once that dialog is
		/// up, act on it as a user would (set its controls, press a button).
		/// </summary>
		public static void Modal( Action open, params Action<Form>[] acts )
		{
			int n = 0;
			var seen = new System.Collections.Generic.List<Form>();
			var extra = new System.Collections.Generic.List<string>();
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			// The timer keeps running during an act, so a dialog that the act opens (nested) gets the next act.
			timer.Tick += ( s, e ) => {
				Form top = null;
				foreach( Form f in Application.OpenForms ) if( f.Modal && f.Visible ) top = f;
				if( top == null || seen.Contains( top ) ) return;
				seen.Add( top );
				// the act runs after this tick returns: Mono does not fire a timer again inside its own tick
				if( n < acts.Length ) { var act = acts[n++]; top.BeginInvoke( (MethodInvoker)delegate { act( top ); } ); }
				else { extra.Add( top.GetType().Name + " " + top.Text + " " + (top.GetType().GetField( "msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic )?.GetValue( top ) ?? "") ); top.Close(); }    // never left hanging
			};
			Run( () => { timer.Start(); try { open(); } finally { timer.Stop(); timer.Dispose(); } } );
			if( extra.Count > 0 ) throw new Exception( "unexpected dialog: " + string.Join( ", ", extra ) );
		}

		/// <summary>Like Modal, but acts on every modal form that comes up until open returns.</summary>
		public static void ModalAll( Action open, Action<Form> act )
		{
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			Form last = null;
			timer.Tick += ( s, e ) => {
				Form top = null;
				foreach( Form f in Application.OpenForms ) if( f.Modal && f.Visible ) top = f;
				if( top == null || top == last ) return;
				last = top;
				act( top );
			};
			Run( () => { timer.Start(); try { open(); } finally { timer.Stop(); timer.Dispose(); } } );
		}

		/// <summary>The control that a code-built dialog placed on the row captioned cap.</summary>
		public static T Row<T>( Control form, string cap ) where T : Control
		{
			foreach( Control l in form.Controls )
				if( l is Label && l.Text == cap )
					foreach( Control c in form.Controls )
						if( c is T && Math.Abs( c.Top - l.Top ) <= 6 && c != l ) return (T)c;
			throw new Exception( "no row " + cap + " in " + form.Text );
		}

		/// <summary>Presses the button with this text.</summary>
		public static void Press( Control form, string text )
		{
			foreach( Control c in form.Controls ) {
				if( c is Button && c.Text == text && c.Enabled ) { ((Button)c).PerformClick(); return; }
				if( c.HasChildren ) foreach( Control d in c.Controls ) if( d is Button && d.Text == text && d.Enabled ) { ((Button)d).PerformClick(); return; }
			}
			throw new Exception( "no button " + text + " in " + form.Text );
		}

		/// <summary>Calls a private method of the program's classes.</summary>
		public static object Call( object o, string name, params object[] args )
		{
			var m = o.GetType().GetMethod( name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
			return m.Invoke( o, args );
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
