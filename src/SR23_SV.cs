namespace priroza
{
    /// <summary>
    /// SV settings: the group SR23_Default.w_fix writes, the SV No. at 384 (0 = SV1; make_sr23svno_cmb
    /// gives 10 for REM on the REM options) and SV1..SV10 at 768..777, kept inside the SV limits
    /// 778/779 (the SV scale SR23_DO2 reads).
    /// </summary>
    public class SR23_SV : SR23_Param
    {
        public SR23_SV(Priroza fm)
            : base(fm, Properties.Resources.MSG_SV_SET)
        {
        }

        protected override uint more_rows()
        {
            // make_sr23svno_cmb already keeps REM to the REM options (bits 18..20).
            return sv_rows(10, () => sel(Properties.Resources.MSG_SV_NO, 384, cmb => parent_form.make_sr23svno_cmb(ref cmb, true)));
        }
    }
}
