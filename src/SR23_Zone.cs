namespace priroza
{
    /// <summary>
    /// Zone settings: the block after the PID banks that SR23_Default.w_pid clears, 1216..1227 and,
    /// with a second output (option bit 0, as for the second PID bank), 1228..1239. The first ten
    /// words of each run go one per PID set (FP33_Default clears nine for its nine sets) and show as
    /// PV levels; the last two show raw under their address.
    /// </summary>
    public class SR23_Zone : SR23_Param
    {
        public SR23_Zone(Priroza fm)
            : base(fm, Properties.Resources.MSG_ZONE_SET)
        {
            for (int b = 0; b < ((op_flg & 1) != 0 ? 2 : 1); b++)
            {
                for (int n = 0; n < 10; n++)
                {
                    num("Zone" + (n + 1) + (b == 0 ? "" : " (OUT2)"), 1216 + 12 * b + n, SC_L, SC_H, 99);
                }
                raw(1226 + 12 * b);
                raw(1227 + 12 * b);
            }
        }
    }
}
