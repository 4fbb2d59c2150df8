using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// ON/OFF 指令画面 (AT・STBY・REMSV 等)。com_adr を読んで data_bit の状態を示し、OK で write_adr へ書く。
	/// write_adr が com_adr と同じとき (0x04FE, 1278) は読んだ値の data_bit を立てた・落とした値を、
	/// 別の指令アドレス (0x0184, 0x0186, 390 等) のときは 1 (ON)・0 (OFF) を書く
	/// (SR23_Default の w_cntl が 390 へ 1 を書くのと同じ)。com_cntl が false のときは表示のみ。
	/// </summary>
	public class ComMode : BaseSetForm
	{
		private com_bit dat;
		private RadioButton rb_on = new RadioButton();
		private RadioButton rb_off = new RadioButton();

		public ComMode( Priroza fm, com_bit dat ) : base( fm )
		{
			this.dat = dat;
			this.Text = dat.title_name;
			this.Load += new EventHandler( ComMode_Load );
		}

		public override void Reading()
		{
			Read_data( dat.com_adr, ref dat.r_data, 0, true, false, false, 1 );
		}

		public override void Writing()
		{
			short val;

			if( dat.write_adr == dat.com_adr ) {
				val = (short)(rb_on.Checked ? (dat.r_data | dat.data_bit) : (dat.r_data & ~dat.data_bit));
			}
			else {
				val = (short)(rb_on.Checked ? 1 : 0);
			}
			Write_data( dat.write_adr, val, true, false, false, 1 );
		}

		private void ComMode_Load( object sender, EventArgs e )
		{
			ComExec( 0, true );
			rb_on.Text = dat.on_str;
			rb_off.Text = dat.off_str;
			rb_on.Checked = (dat.r_data & dat.data_bit) != 0;
			rb_off.Checked = !rb_on.Checked;
			rb_on.Enabled = rb_off.Enabled = dat.com_cntl;
			add_row( dat.title_name, rb_on );
			add_row( "", rb_off );
			add_ok_cancel( btn_ok_Click );
		}

		private void btn_ok_Click( object sender, EventArgs e )
		{
			if( dat.com_cntl ) {
				ComExec( 1, true );
			}
		}
	}
}
