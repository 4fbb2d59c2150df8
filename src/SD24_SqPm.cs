namespace priroza
{
    /// <summary>
    /// Square-root/PM settings, opened by the SR23, FP23 and SD24 rows: the block SR23_Default.w_sqr
    /// writes, 1824..1848 (FP33_Default.w_sqr clears the same 0x720..0x736). The first word takes
    /// the mode list of make_fp23pmd_cmb (OFF/ON); the code names none of the others, so they show
    /// raw under their address.
    /// </summary>
    public class SD24_SqPm : SR23_Param
    {
        public SD24_SqPm(Priroza fm)
            : base(fm, Properties.Resources.MSG_SQPM_SET)
        {
            sel("PMD", 1824, cmb => parent_form.make_fp23pmd_cmb(ref cmb));
            for (int adr = 1825; adr <= 1848; adr++) raw(adr);
        }
    }
}
