namespace priroza
{
    public partial class Priroza
    {
        // Range lists of SR23_Range (also opened by the FP23 row), one column: mnmx[row, 0] holds
        // the row's decimal point and, for a scaled range (code 71 and up), the scale offered when
        // it is chosen. The code names only these codes: 5 (the input range the sibling Default
        // forms set; SD16A_Default with decimal point 0), 59 and 60 (SR23_DO2 and SR23_AnalogOut
        // take their scale as unsigned words) and 95 (scaled, 0..1000 with one decimal in
        // SD16A_Default). The names are the codes; SR23_Range adds the code read when it is missing.
        struct_cmbbox[] sr23_range_c = { new struct_cmbbox(5, "5"), new struct_cmbbox(59, "59"), new struct_cmbbox(60, "60"), new struct_cmbbox(95, "95") };
        range_mnmx[,] sr23_tbl_c = { { new range_mnmx(0, 0, 0) }, { new range_mnmx(0, 0, 0) }, { new range_mnmx(0, 0, 0) }, { new range_mnmx(0, 1000, 1) } };
        struct_cmbbox[] sr23_range_f = { new struct_cmbbox(5, "5"), new struct_cmbbox(95, "95") };
        range_mnmx[,] sr23_tbl_f = { { new range_mnmx(0, 0, 0) }, { new range_mnmx(0, 1000, 1) } };
    }
}
