/*
 * Loads the selected controller's three graph values into the controls when built, and writes them
 * back through m_info only on OK.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// 選択中の調節計のグラフ設定画面。縦軸の上限・下限と記録間隔 (rate_cnt の 1 秒・10 秒・1 分) を選び、
	/// OK で m_machine_type に入れる (INI への記録とグラフの描き直しは呼び出し側 graph_set_Click)。
	/// </summary>
	public class GraphSet : BaseSetForm
	{
		private NumericUpDown num_top, num_bottom;
		private ComboBox cmb_rate;

		public GraphSet( Priroza fm ) : base( fm )
		{
			m_infomation info = fm.m_machine_type[fm.m_sel_index];

			this.Text = Properties.Resources.BTN_DISPLAY_DETAILS;
			num_top = num( "Top", info.m_graph_top );
			num_bottom = num( "Bottom", info.m_graph_bottom );
			cmb_rate = add_cmb( "Rate" );
			cmb_rate.Items.AddRange( new string[] { Properties.Resources.LBL_GRAPH_RATE1, Properties.Resources.LBL_GRAPH_RATE2, Properties.Resources.LBL_GRAPH_RATE3 } );
			// The stored rate must be 0, 1 or 2, an index into the three items.
			cmb_rate.SelectedIndex = info.m_graph_rate;
			cmb_rate.Width = 160;
			add_ok_cancel( btn_ok_Click );
			// Widens the form to fit the 160-pixel list set above.
			this.ClientSize = new System.Drawing.Size( cmb_rate.Right + 12, this.ClientSize.Height );
		}

		private NumericUpDown num( string caption, int val )
		{
			NumericUpDown n = add_row( caption, new NumericUpDown() );

			// Value must fall inside these bounds, since NumericUpDown throws for a value outside
			// them.
			n.Minimum = short.MinValue;
			n.Maximum = short.MaxValue;
			n.Value = val;
			return n;
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			int inx = parent_form.m_sel_index;

			parent_form.m_machine_type.m_info[inx].m_graph_top = (int)num_top.Value;
			parent_form.m_machine_type.m_info[inx].m_graph_bottom = (int)num_bottom.Value;
			parent_form.m_machine_type.m_info[inx].m_graph_rate = cmb_rate.SelectedIndex;
		}
	}
}
