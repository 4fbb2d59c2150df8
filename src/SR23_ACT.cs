namespace priroza
{
    /// <summary>
    /// ACT settings: the registers SR23_Default.w_act clears or presets: 1536, 1537, 1544; with a
    /// second output (option bit 0) 1540, 1543, 1545; 1556 in the I/O modes 0x0/0x2/0x8/0xA. The
    /// code names none of them, so they show raw under their address.
    /// </summary>
    public class SR23_ACT : SR23_Param
    {
        public SR23_ACT(Priroza fm)
            : base(fm, Properties.Resources.MSG_ACT_SET)
        {
            uint top = op_flg & 0xE0000000u;
            bool out2 = (op_flg & 1) != 0;

            raw(1536);
            raw(1537);
            if (out2) raw(1540);
            if (out2) raw(1543);
            raw(1544);
            if (out2) raw(1545);
            if (top == 0 || top == 0x20000000u || top == 0x80000000u || top == 0xA0000000u) raw(1556);
        }
    }
}
