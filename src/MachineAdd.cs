/*
 * Collects an address of 1 to 99 and a sub-address of 1 to 2, and refuses a pair already in the
 * controller list. It then identifies the controller over the serial link. Only when the
 * controller answers is the record filled, appended to m_machine_type and the dialog closed with
 * OK. On a duplicate or on no answer, the dialog stays open so the values can be corrected.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// 調節計を一台追加する画面。OK でアドレス・サブアドレスの調節計を識別し、答えれば m_machine_type に加えて閉じる。
	/// 一覧に同じアドレスがあるときは MSG_ADRESS、答えないときは MSG_COM_ERR を出して開いたままにする。
	/// </summary>
	public class MachineAdd : BaseSetForm
	{
		private NumericUpDown num_no, num_sub;

		public MachineAdd( Priroza fm ) : base( fm )
		{
			this.Text = "Add";
			num_no = add_row( "Address", new NumericUpDown() );
			num_no.Minimum = 1;
			num_no.Maximum = 99;
			num_sub = add_row( "Sub-address", new NumericUpDown() );
			num_sub.Minimum = 1;
			num_sub.Maximum = 2;
			add_ok_cancel( btn_ok_Click );
			// DialogResult は成功した時だけ設定する (Mono は設定した時点で閉じる)
			((Button)this.AcceptButton).DialogResult = DialogResult.None;
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			short no = (short)num_no.Value;
			short sub = (short)num_sub.Value;
			m_infomation w = m_infomation.Empty();
			bool ok;

			for( int i = 0;i < parent_form.m_machine_type.Count;i++ ) {
				if( parent_form.m_machine_type[i].m_no == no && parent_form.m_machine_type[i].m_sub == sub ) {
					MessageBox.Show( this, Properties.Resources.MSG_ADRESS, Properties.Resources.MSG_ERR, MessageBoxButtons.OK, MessageBoxIcon.Error );
					return;
				}
			}
			// ReadWorker takes the same lock for each controller it polls, so identification
			// cannot interleave with a monitor read on the port.
			lock( parent_form.com_lock ) {
				ok = parent_form.machine_identify( no, sub, ref w );
			}
			if( !ok ) {
				MessageBox.Show( this, Properties.Resources.MSG_COM_ERR, Properties.Resources.MSG_ERR, MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}
			// info_set looks up addresses by the type name that machine_identify just stored, so
			// it must come after identification.
			parent_form.info_set( ref w );
			parent_form.m_machine_type.Add( w );
			this.DialogResult = DialogResult.OK;
		}
	}
}
