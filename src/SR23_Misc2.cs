namespace priroza
{
    /// <summary>
    /// Misc 2 settings: the ramp block 780..783 that SR23_Default.w_rmp clears, laid out as the
    /// sibling MR33_Misc (the MR13 Misc 2 dialog) shows the same block at 0x30C..0x30F: rise and
    /// fall rate in PV units (0 is OFF), then two two-way choices. When the low byte of the version
    /// word 68 is 50, also 784 and 1457, which the Default writes on that version only.
    /// </summary>
    public class SR23_Misc2 : SR23_Param
    {
        public SR23_Misc2(Priroza fm)
            : base(fm, Properties.Resources.MSG_MISC2_SET)
        {
        }

        protected override uint more_rows()
        {
            short version = 0;
            uint ret = Read_data(68, ref version, 0, true);

            if (ret != 0) return ret;
            num("rP_u", 780, 0, 9999, 99);
            num("rP_d", 781, 0, 9999, 99);
            num("rP_uni", 782, 0, 1);
            num("rP_r", 783, 0, 1);
            if ((version & 0xff) == 50)
            {
                raw(784);
                raw(1457);
            }
            return 0;
        }
    }
}
