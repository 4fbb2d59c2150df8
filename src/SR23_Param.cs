using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// RegListForm as the SR23 family's list dialogs use it (SR23_Misc, SR23_Misc2, SR23_ACT,
    /// SR23_Zone, SR23_Servo, SD24_SqPm): runs of up to ten consecutive rows read in one transfer,
    /// read-only while bit 0 of 260 (AT running) is set, caption before address, raw rows.
    /// </summary>
    public class SR23_Param : RegListForm
    {
        public SR23_Param(Priroza fm, string title)
            : base(fm, title)
        {
            batch = 10;
            at_lock = true;
        }

        protected uint op_flg
        {
            get { return parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg; }
        }

        protected void num(string cap, int adr, int min = short.MinValue, int max = short.MaxValue, short dp = 0)
        {
            num(adr, cap, min, max, dp);
        }

        /// <summary>
        /// A register the code names no meaning for: its address as caption, the raw word as value.
        /// </summary>
        protected void raw(int adr)
        {
            num("#" + adr, adr);
        }

        protected void sel(string cap, int adr, Action<ComboBox> fill)
        {
            cmb(adr, cap, fill);
        }
    }
}
