namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// FP93 buttons, in the order of the handler array of FP93_Button. The FP93 code tests no
		/// option bit before opening any of these dialogs, so every button is shown.
		/// </summary>
		sd16a_btn_tbl[] fp93_btn_info = {
			new sd16a_btn_tbl( "EV1" ),
			new sd16a_btn_tbl( "EV2" ),
			new sd16a_btn_tbl( "DO" ),
			new sd16a_btn_tbl( "MISC" ),
			new sd16a_btn_tbl( "DI" ),
		};
		System.Windows.Forms.Button[] fp93_button;
	}
}
