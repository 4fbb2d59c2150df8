namespace priroza
{
    /// <summary>
    /// REM settings. It shares its layout with FP33_REM: it reads and writes 788..793, 799 and
    /// 802, the group SR23_Default.w_rem writes (REM_L/REM_H from the PV scale at 276, which
    /// FP33_REM reads as 0x114, and bit 0 of 260 as the lock). MR33_REM is the multi-unit MR33 one
    /// (the unit at 794, scales from 596), so it is not.
    /// </summary>
    public class SR23_REM : FP33_REM
    {
        public SR23_REM(Priroza fm) : base(fm) { }
    }
}
