/*
 * Builds GROUP_MAX controller lists and, on OK, stores the name with one controller index per
 * position.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// グループを作る画面。名前と表示位置 1～6 の調節計 ("-" は空き) を選び、OK で m_gourp_brivaria に加える。
	/// 一台も選ばれていなければ加えずに閉じる (Cancel)。
	/// </summary>
	public class GroupSet : BaseSetForm
	{
		private TextBox txt_name;
		private ComboBox[] cmb_ctl = new ComboBox[group_info.GROUP_MAX];

		public GroupSet( Priroza fm ) : base( fm )
		{
			this.Text = "Group";
			txt_name = add_row( "Name", new TextBox() );
			for( int i = 0;i < cmb_ctl.Length;i++ ) {
				cmb_ctl[i] = add_cmb( "Controller " + (i + 1) );
				// The "-" entry comes first, so index 0 means no controller.
				cmb_ctl[i].Items.Add( "-" );
				for( int j = 0;j < fm.m_machine_type.Count;j++ ) {
					cmb_ctl[i].Items.Add( fm.m_machine_type[j].m_disp_name );
				}
				cmb_ctl[i].SelectedIndex = 0;
			}
			add_ok_cancel( btn_ok_Click );
			// DialogResult は処理の後で設定する (Mono は設定した時点で閉じる)
			((Button)this.AcceptButton).DialogResult = DialogResult.None;
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			// The list index minus one gives the controller index: "-" at 0 gives -1, and item 2
			// gives controller 1.
			int[] ctl = Array.ConvertAll( cmb_ctl, c => c.SelectedIndex - 1 );

			// An empty name shows an error and leaves DialogResult at None, so the dialog stays
			// open for a correction.
			if( txt_name.Text.Length == 0 ) {
				MessageBox.Show( this, Properties.Resources.MSG_NAME_ERR, Properties.Resources.MSG_ERR, MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}
			if( Array.TrueForAll( ctl, c => c < 0 ) ) {
				this.DialogResult = DialogResult.Cancel;
				return;
			}
			parent_form.m_gourp_brivaria.Add( txt_name.Text, ctl );
			this.DialogResult = DialogResult.OK;
		}
	}
}
