using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// 警報の記録: 各調節計の状態のうち alert_flg の立っているものの日付・時刻を一覧にする。
	/// </summary>
	public class AlertList : Form
	{
		public AlertList( Priroza fm )
		{
			ListView lv = new ListView();
			Button btn_close = new Button();

			this.Text = "Alerts";
			lv.View = View.Details;
			lv.FullRowSelect = true;
			lv.Columns.Add( "Date", 90 );
			lv.Columns.Add( "Time", 80 );
			lv.Columns.Add( "Controller", 150 );
			lv.Columns.Add( "Item", 90 );
			lv.SetBounds( 12, 12, 440, 260 );
			for( int i = 0;i < fm.m_machine_type.Count;i++ ) {
				m_infomation m = fm.m_machine_type[i];

				for( int j = 0;j < m.m_status_com.Length;j++ ) {
					if( m.m_status_com[j].alert_flg != 0 ) {
						lv.Items.Add( new ListViewItem( new string[] { m.m_status_com[j].alert_date, m.m_status_com[j].alert_time, m.m_disp_name, "Status " + j } ) );
					}
				}
			}
			btn_close.Text = "Close";
			btn_close.DialogResult = DialogResult.Cancel;
			btn_close.Location = new System.Drawing.Point( 377, 280 );
			this.Controls.Add( lv );
			this.Controls.Add( btn_close );
			this.CancelButton = btn_close;
			this.ClientSize = new System.Drawing.Size( 464, 315 );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}
	}
}
