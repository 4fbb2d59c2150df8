namespace priroza
{
    public partial class Priroza
    {
        /// <summary>
        /// SR23 buttons, in the order and number of the handler array in SR23_Button (Priroza.FP33_SR23_SD24.cs).
        /// Option bits: ANA 0xf000 (sr23_ANA_Click's test), SERVO both of 0xc0000000 (SR23_Button's
        /// rule for entry 19). Where the handler has no test, the SR23 code's own test of that group:
        /// DO2 0x600 (SR23_DO2's OP_DIO/OP_DO), REM 0x1c0000 (SR23_Default.w_rem and the REM entry of
        /// make_sr23svno_cmb), CT 0x30000 (SR23_Default.w_ct). All others are always shown.
        /// </summary>
        sd16a_btn_tbl[] sr23_btn_info = {
            new sd16a_btn_tbl( "SV" ),
            new sd16a_btn_tbl( "OUT" ),
            new sd16a_btn_tbl( "AT" ),
            new sd16a_btn_tbl( "STBY" ),
            new sd16a_btn_tbl( "PID" ),
            new sd16a_btn_tbl( "ZONE" ),
            new sd16a_btn_tbl( "EV1" ),
            new sd16a_btn_tbl( "DO1" ),
            new sd16a_btn_tbl( SR23_Form.OP_DIO | SR23_Form.OP_DO, "DO2" ),
            new sd16a_btn_tbl( "MISC" ),
            new sd16a_btn_tbl( "MISC2" ),
            new sd16a_btn_tbl( "MISC3" ),
            new sd16a_btn_tbl( "DI" ),
            new sd16a_btn_tbl( 0x001c0000, "REM" ),
            new sd16a_btn_tbl( 0x0000f000, "ANA" ),
            new sd16a_btn_tbl( "ACT" ),
            new sd16a_btn_tbl( 0x00030000, "CT" ),
            new sd16a_btn_tbl( "RANGE" ),
            new sd16a_btn_tbl( "SQPM" ),
            new sd16a_btn_tbl( 0xc0000000, "SERVO" ),
        };

        System.Windows.Forms.Button[] sr23_button;
    }
}
