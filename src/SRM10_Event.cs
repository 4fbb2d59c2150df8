using System;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// SRM10 event setting, EV1 and EV2. SRM10 has no event registers of its own in the code, so
	/// this follows SR90 (FP93_Event.cs, its EV1/EV2): event n is the block at 1280 + 8n with the
	/// mode in the low byte of the first word (the high byte kept as read), the level, the
	/// differential, the wait and the delay time, here with SRM10's own lists (make_SRM10ev_cmb,
	/// make_SRM10evwait_cmb). SRM10_DO is the same for the DO blocks. One column per block.
	/// </summary>
	public class SRM10_Event : BaseSetForm
	{
		private static readonly string[] cap = { "Mode", "E_L", "E_d", "E_W", "E_dL (Sec)" };
		private static readonly int[] min = { 0, -25000, 1, 0, 0 };
		private static readonly int[] max = { 0, 25000, 9999, 0, 9999 };
		private static readonly short[] dp = { 0, 99, 99, 0, 0 };

		private short top;                          // first register of the first block
		private string[] names;                     // one caption per block
		private short[,] ev;                        // [block, word]
		private Control[,] ctl;

		public SRM10_Event( Priroza fm )
			: this( fm, 1280, Properties.Resources.MSG_EV_SET, Properties.Resources.MSG_EV1, Properties.Resources.MSG_EV2 )
		{
		}

		protected SRM10_Event( Priroza fm, short top_adr, string title, params string[] nm ) : base( fm )
		{
			top = top_adr;
			names = nm;
			ev = new short[nm.Length, cap.Length];
			ctl = new Control[nm.Length, cap.Length];
			this.Text = title;
			this.Load += new EventHandler( SRM10_Event_Load );
		}

		public override void Reading()
		{
			short[] buf = new short[cap.Length];

			for( int i = 0; i < names.Length; i++ ) {
				if( Read_data( (short)(top + 8 * i), ref buf[0], cap.Length - 1, true, false, false, 1 ) != 0 ) return;
				for( int w = 0; w < cap.Length; w++ ) ev[i, w] = buf[w];
			}
		}

		public override void Writing()
		{
			for( int i = 0; i < names.Length; i++ ) {
				for( int w = 0; w < cap.Length; w++ ) {
					if( Write_data( (short)(top + 8 * i + w), ev[i, w], true, false, false, 1 ) != 0 ) return;
				}
			}
		}

		private void SRM10_Event_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			for( int r = 0; r < cap.Length; r++ ) {
				this.Controls.Add( new Label() { Text = cap[r], AutoSize = true, Location = new Point( 12, 40 + 28 * r ) } );
			}
			for( int i = 0; i < names.Length; i++ ) {
				this.Controls.Add( new Label() { Text = names[i], AutoSize = true, Location = new Point( 100 + 110 * i, 12 ) } );
				for( int r = 0; r < cap.Length; r++ ) {
					ctl[i, r] = (r == 0 || r == 3) ? (Control)new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList } : box( names[i] + " " + cap[r], r );
					ctl[i, r].SetBounds( 100 + 110 * i, 36 + 28 * r, 100, 21 );
					this.Controls.Add( ctl[i, r] );
				}
				ComboBox md = (ComboBox)ctl[i, 0], wt = (ComboBox)ctl[i, 3];
				parent_form.make_SRM10ev_cmb( ref md );
				parent_form.make_SRM10evwait_cmb( ref wt );
				cmb_set( md, ev[i, 0] & 0xff );
				cmb_set( wt, ev[i, 3] );
				for( int r = 1; r < cap.Length; r++ ) {
					if( r != 3 ) ctl[i, r].Text = parent_form.text_change( ev[i, r], dp[r] );
				}
			}
			add_ok_cancel( btn_ok_Click );
			((Button)this.AcceptButton).Top = ((Button)this.CancelButton).Top = 52 + 28 * cap.Length;
			this.ClientSize = new Size( Math.Max( 296, 110 + 110 * names.Length ), 88 + 28 * cap.Length );
		}

		/// <summary>
		/// Number box of row r: shows the range on Enter, clamps on Leave (as add_num)
		/// </summary>
		private TextBox box( string caption, int r )
		{
			TextBox txt = new TextBox();

			txt.Enter += delegate {
				parent_form.Para_Rang_Label( caption + " (" + parent_form.text_change( (short)min[r], dp[r] ) + " - " + parent_form.text_change( (short)max[r], dp[r] ) + ")" );
			};
			txt.Leave += delegate {
				int vol = parent_form.vol_change( txt.Text, dp[r] );
				parent_form.vol_check( ref vol, min[r], max[r] );
				txt.Text = parent_form.text_change( (short)vol, dp[r] );
				parent_form.Para_Rang_Label( "" );
			};
			return txt;
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			for( int i = 0; i < names.Length; i++ ) {
				ev[i, 0] = (short)((ev[i, 0] & 0xff00) | cmb_get( (ComboBox)ctl[i, 0] ));
				ev[i, 3] = cmb_get( (ComboBox)ctl[i, 3] );
				for( int r = 1; r < cap.Length; r++ ) {
					if( r != 3 ) ev[i, r] = (short)parent_form.vol_change( ctl[i, r].Text, dp[r] );
				}
			}
			ComExec( 1, true );
		}
	}
}
