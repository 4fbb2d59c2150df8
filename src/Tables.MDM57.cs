/*
 * Defines the ten MDM57 setting buttons as sd16a_btn_tbl entries built from a label only, with no
 * option bit, and pairs them with a Button array field.
 */
namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// MDM57 の設定ボタン (MDM57_Button の mesfunc と同じ順、10 個、常に表示)
		/// </summary>
		sd16a_btn_tbl[] mdm57_btn_info = {
			new sd16a_btn_tbl( "EV1" ),
			new sd16a_btn_tbl( "EV2" ),
			new sd16a_btn_tbl( "EV3" ),
			new sd16a_btn_tbl( "EV4" ),
			new sd16a_btn_tbl( "EV5" ),
			new sd16a_btn_tbl( "EV6" ),
			new sd16a_btn_tbl( "EV7" ),
			new sd16a_btn_tbl( "EV8" ),
			new sd16a_btn_tbl( "EV Direct" ),
			new sd16a_btn_tbl( "MISC" ),
		};
		/// <summary>
		/// This field has no initializer, so it stays null until some code assigns it an array.
		/// </summary>
		System.Windows.Forms.Button[] mdm57_button;
	}
}
