namespace priroza
{
    /// <summary>
    /// Misc settings: the registers SR23_Default.w_misc writes. 778/779 are the SV limits (SR23_DO2
    /// and FP23_PROG read them as the SV scale); the code names none of the others, so they show
    /// raw under their address. 1792 only on the scaled ranges (273 at 71 or more), 1812..1814 only
    /// in the I/O modes 0x8/0xA, 814 on the Default's own terms.
    /// </summary>
    public class SR23_Misc : SR23_Param
    {
        public SR23_Misc(Priroza fm)
            : base(fm, Properties.Resources.MSG_MISC_SET)
        {
        }

        protected override uint more_rows()
        {
            short range = 0;
            uint top = op_flg & 0xE0000000u;
            uint ret = Read_data(273, ref range, 0, true);

            if (ret != 0) return ret;
            num("SV_L", 778, SC_L, SC_H, 99);
            num("SV_H", 779, SC_L, SC_H, 99);
            if (top != 0x20000000u && top != 0xA0000000u && (top != 0x60000000u || parent_form.m_machine_type[parent_form.m_sel_index].m_sub != 2))
            {
                raw(814);
            }
            raw(815);
            raw(1456);
            raw(1552);
            raw(1553);
            if (range >= 71) raw(1792);
            raw(1793);
            raw(1794);
            if (top == 0x80000000u || top == 0xA0000000u)
            {
                raw(1812);
                raw(1813);
                raw(1814);
            }
            return 0;
        }
    }
}
