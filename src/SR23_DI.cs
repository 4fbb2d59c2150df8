namespace priroza
{
    /// <summary>
    /// DI settings: FP23_DI is this group already (1408..1411, with OP_DIO also 1412..1417, CH in the
    /// high byte: SR23_Default.w_di), so it is used as it stands.
    /// </summary>
    public class SR23_DI : FP23_DI
    {
        public SR23_DI(Priroza fm) : base(fm) { }
    }
}
