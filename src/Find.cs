/*
 * btn_search_Click builds found and the list box together, one entry per identified controller, so
 * list line i is found[i]; btn_ok_Click then copies found as it stands.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// 調節計の検索画面。From～To の各アドレスを識別し (標準プロトコルでは答えたアドレスのサブアドレス 2 も)、
	/// 見つかった調節計を一覧に出す。OK で親の m_machine_type をその結果に置き換える (Cancel と、一台も見つからなかったときは変えない)。
	/// 置き換える前に CSV ファイルを閉じる (開き直しは find_machine)。
	/// 通信の一時停止は呼び出し側 find_machine。
	/// </summary>
	public class Find : BaseSetForm
	{
		private NumericUpDown num_from, num_to;
		private Button btn_search = new Button();
		private Label lbl_prog = new Label();
		private ListBox lst = new ListBox();
		private Brivaria_type found;        // 検索結果 (検索するまで null)

		public Find( Priroza fm ) : base( fm )
		{
			this.Text = "Find";
			num_from = add_row( "From address", adr_num( 1 ) );
			num_to = add_row( "To address", adr_num( 16 ) );
			btn_search.Text = "Search";
			btn_search.Click += new EventHandler( btn_search_Click );
			add_row( "", btn_search );
			add_row( "", lbl_prog );
			add_ok_cancel( btn_ok_Click );
			lst.SetBounds( 296, 12, 240, this.ClientSize.Height - 24 );
			this.Controls.Add( lst );
			this.ClientSize = new System.Drawing.Size( lst.Right + 12, this.ClientSize.Height );
		}

		private static NumericUpDown adr_num( int val )
		{
			NumericUpDown n = new NumericUpDown();

			n.Minimum = 1;
			n.Maximum = 99;
			n.Value = val;
			return n;
		}

		private void btn_search_Click( object sender, EventArgs e )
		{
			// Protocol 0 tries sub-addresses 1 and 2; any other protocol tries only 1.
			short sub_max = (short)((parent_form.m_com_pro == 0) ? 2 : 1);

			// A new search starts a new list, so earlier results are dropped.
			found = new Brivaria_type( Priroza.M_INFO_SIZE );
			lst.Items.Clear();
			// The buttons stay off while DoEvents lets the form process input, so a second search
			// or OK cannot start inside this loop.
			buttons_enable( false );
			// If From is above To, the loop does not run and 0 found is reported.
			for( short no = (short)num_from.Value;no <= num_to.Value;no++ ) {
				lbl_prog.Text = "Address " + no + " / " + num_to.Value;
				Application.DoEvents();
				for( short sub = 1;sub <= sub_max;sub++ ) {
					m_infomation w = m_infomation.Empty();
					bool ok;

					// The lock keeps this exchange from overlapping other users of com_lock.
					lock( parent_form.com_lock ) {
						ok = parent_form.machine_identify( no, sub, ref w );
					}
					if( !ok ) {
						// A failed sub-address ends that address, so address 3 with no reply on
						// sub 1 is never asked on sub 2.
						break;
					}
					found.Add( w );
					lst.Items.Add( w.m_disp_name + "  (" + w.m_type_name + ")" );
				}
			}
			lbl_prog.Text = found.Count + " found";
			buttons_enable( true );
		}

		private void buttons_enable( bool on )
		{
			foreach( Control c in this.Controls ) {
				if( c is Button ) {
					c.Enabled = on;
				}
			}
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			if( found == null || found.Count == 0 ) {
				return;
			}
			parent_form.csv_file_close();
			parent_form.m_machine_type.Clear();
			for( int i = 0;i < found.Count;i++ ) {
				parent_form.m_machine_type.Add( found[i] );
			}
		}
	}
}
