using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// パスワードを尋ねる画面。照合は呼び出し側 (pass_check)。
	/// </summary>
	public class AccessCode : BaseSetForm
	{
		private TextBox txt_code;

		/// <summary>
		/// 入力された文字
		/// </summary>
		public string code
		{
			get { return txt_code.Text; }
		}

		public AccessCode( string title )
		{
			this.Text = title;
			this.StartPosition = FormStartPosition.CenterParent;
			txt_code = add_row( "Password", new TextBox() );
			txt_code.PasswordChar = '*';
			add_ok_cancel( null );
		}
	}
}
