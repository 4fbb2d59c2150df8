namespace priroza
{
    public partial class Priroza
    {
        /// <summary>
        /// SD24 buttons, in the order and number of the handler array in sd24_Button (Priroza.FP33_SR23_SD24.cs).
        /// No SD24 handler tests an option bit, so every button is shown.
        /// </summary>
        sd16a_btn_tbl[] sd24_btn_info = {
            new sd16a_btn_tbl( "LCH" ),
            new sd16a_btn_tbl( "AL1" ),
            new sd16a_btn_tbl( "AL2" ),
            new sd16a_btn_tbl( "AL3" ),
            new sd16a_btn_tbl( "AL4" ),
            new sd16a_btn_tbl( "DI" ),
            new sd16a_btn_tbl( "MISC" ),
            new sd16a_btn_tbl( "RANGE" ),
            new sd16a_btn_tbl( "SQPM" ),
            new sd16a_btn_tbl( "PW" ),
        };

        System.Windows.Forms.Button[] sd24_button;

        // Range lists of sd24_RANGE_Click, which opens SD16A_Range as the SD16A row does. The code
        // names no SD24 range of its own, so these are the SD16A lists (Tables.SD16A.cs); the
        // voltage input (bit 30 alone) gets the linear row that the current input has, the only
        // scaled code the code names.
        struct_cmbbox[] sd24_range_c { get { return sd16a_range_c; } }
        struct_cmbbox[] sd24_range_f { get { return sd16a_range_f; } }
        struct_cmbbox[] sd24_range_i { get { return sd16a_range_i; } }
        struct_cmbbox[] sd24_range_v { get { return sd16a_range_i; } }
        range_mnmx[,] sd24_tbl_c { get { return sd16a_tbl_c; } }
        range_mnmx[,] sd24_tbl_f { get { return sd16a_tbl_f; } }
        range_mnmx[,] sd24_tbl_i { get { return sd16a_tbl_i; } }
        range_mnmx[,] sd24_tbl_v { get { return sd16a_tbl_i; } }
    }
}
