/*
 * Lets the user choose a digital-input channel and an input mode for it, both stored in device
 * register 1408 with the channel in the high byte and the mode in the low byte. Reading and
 * Writing split and rebuild that register, and only touch it when option bit 0x200000 is set on
 * the selected machine type. The Load handler calls ComExec(0, true) and then builds the lists
 * from di_ch and md_data. OK copies the selections back into those fields and calls ComExec(1,
 * true). The mode list is rebuilt whenever the channel or the mode changes.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class MR33_DI : BaseSetForm
    {
        /// <summary>
        /// Channel index, used directly as cmb_ch1.SelectedIndex.
        /// </summary>
        short di_ch;
        /// <summary>
        /// Mode code, matched against cmb_1.SelectedValue.
        /// </summary>
        short md_data;

        /// <summary>
        /// When true, Writing does nothing and the Load handler disables the group.
        /// </summary>
        bool exe_flg = false;
        readonly short di_non = 0;

        private short[] chbit = new short[] { 1, 2, 4, 3, 5, 6, 7 };

        public MR33_DI()
        {
            InitializeComponent();
        }

        public MR33_DI(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        //--------------------------------------------------

        public override void Reading()
        {
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x200000u) == 0x200000u)
            {
                short rdt = 0;

                // A nonzero result means the read failed, so di_ch and md_data keep their earlier
                // values.
                if (Read_data(1408, ref rdt, 0, true, false, false, 1) != 0)
                    return;

                // Example: rdt 0x0203 gives channel 2 and mode 3.
                di_ch = (short)(rdt >> 8);
                md_data = (short)(rdt & 0xff);
            }
        }

        //--------------------------------------------------

        public override void Writing()
        {
            if (!exe_flg)
            {
                short wdt;

                //Channel OFF write

                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x200000u) == 0x200000u)
                {
                    // The channel is first written with mode 0 and then with the real mode, so 2
                    // and 3 write 0x0200 and then 0x0203. If the first write fails, the second is
                    // skipped.
                    wdt = (short)((di_ch << 8) | di_non);
                    if (Write_data(1408, wdt, true, false, false, 1) != 0)
                        return;
                }

                //Input Channel

                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x200000u) == 0x200000u)
                {
                    wdt = (short)((di_ch << 8) | md_data);
                    Write_data(1408, wdt, true, false, false, 1);
                }
            }
        }

        //-----------------------------------------------------

        private void SRS10A_DI_Load(object sender, EventArgs e)
        {
            // The field values must be settled before di_cmb and the channel index use them.
            ComExec(0, true);

            di_cmb();

            // This raises SelectedIndexChanged when the index changes. Since cmb_ch1 has seven
            // items, di_ch must be 0 to 6.
            cmb_ch1.SelectedIndex = di_ch;

            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x200000u) != 0x200000u)
            {
                grp_di1.Enabled = false;
            }
            if (exe_flg)
            {
                grp_di1.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            di_ch = (short)cmb_ch1.SelectedIndex;
            md_data = (short)cmb_1.SelectedValue;

            ComExec(1, true);
        }

        //-----------------------------------------------------


        private bool channel_check(short ch)
        {
            return true;
        }

        //-----------------------------------------------------

        private void cmb_ch1_SelectedIndexChanged(object sender, EventArgs e)
        {
            di_ch = (short)cmb_ch1.SelectedIndex;

            // channel_check returns true for every channel, so cmb_1 stays enabled.
            cmb_1.Enabled = channel_check(di_ch);

            di_cmb();
        }

        //-----------------------------------------------------

        private void di_cmb()
        {
            // With or_m at 0, the test ((di_or & (1 << i)) == 0) holds for every i, so each mode
            // is listed except those removed by the option check.
            short[] fix_m = new short[] { 0, 0 };
            short or_m = 0;

            //DI Input mode string list make

            make_mr33di_cmb(ref cmb_1, 0, fix_m[0], or_m, di_ch);

            //cmb select

            cmb_1.SelectedValue = md_data;

            // If md_data is not a listed value, both the field and the selection fall back to 0.
            if (cmb_1.SelectedValue == null)  //not exist in array
            {
                cmb_1.SelectedValue = md_data = 0;
            }
        }

        //--------------------------------------------

        private void cmb_1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            md_data = (short)cmb_1.SelectedValue;

            di_cmb();
        }

        //--------------------------------------------

        public void make_mr33di_cmb(ref ComboBox cmb, short di_inx, short di_m, short di_or, short ch)
        {
            // Each entry's position matches its mode code, which is why the loop index i picks it.
            dimd_tbl[] dimd_Tb = {
                new dimd_tbl(0,0,"NON" ),
                new dimd_tbl(1,0,"EXE1"),
                new dimd_tbl(2,0,"EXE2"),
                new dimd_tbl(3,0,"FLW" ),
                new dimd_tbl(4,0,"HoLd"),
                new dimd_tbl(5,0,"Adv" )
            };

            struct_cmbbox[] cmb_t = new struct_cmbbox[dimd_Tb.Length];//cmb_t is always allocated for the maximum number of strings.
            short j = 0;// string set count

            for (int i = 0; i < dimd_Tb.Length; i++)
            {
                if ((i >= 4 && i <= 5) && ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x10000u) == 0))
                {
                    //4: HoLd, 5: Adv are filtered out if ADV is not supported

                    continue;
                }

                // Entry 0 is always kept. Another entry is kept if its bit is set in di_m or clear
                // in di_or. For example, di_or 0x28 hides modes 3 and 5 unless di_m sets them.
                if (i == 0 || ((di_m & (1 << i)) != 0) || ((di_or & (1 << i)) == 0))
                {
                    cmb_t[j] = new struct_cmbbox(((int)dimd_Tb[i].di_md), dimd_Tb[i].md_str);

                    j++;
                }
            }

            parent_form.make_cmb(ref cmb, cmb_t);

            return;
        }
    }
}
