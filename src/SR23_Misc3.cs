namespace priroza
{
    /// <summary>
    /// Misc 3 settings: the cascade group SR23_Default.w_cas writes on the I/O mode with both option
    /// bits 29 and 30 (0x60000000): 809/810 take the PV scale there, 812 is cleared. The code names
    /// no other group for this button; 812 shows raw under its address.
    /// </summary>
    public class SR23_Misc3 : SR23_Param
    {
        public SR23_Misc3(Priroza fm)
            : base(fm, Properties.Resources.MSG_MISC3_SET)
        {
            if ((op_flg & 0x60000000u) != 0x60000000u) return;
            num("CAS_L", 809, dp: 99);
            num("CAS_H", 810, dp: 99);
            raw(812);
        }
    }
}
