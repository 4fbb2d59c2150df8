/*
 * Edits a repeat value and twenty pattern links, packed two per word, through a fixed dialog.
 * Reading fills the fields from device words 0x805–0x80f, works out how many patterns each link
 * combo offers, and records whether bit 0 of word 0x104 is set. The Load handler runs a GET
 * exchange, then fills the combo boxes from those fields and locks them all when that flag is set.
 * btn_ok_Click packs the selections back into the same fields before a SET exchange, and Writing
 * sends them. Any failed read or write returns at once, leaving the remaining fields or addresses
 * unchanged.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP23_Exec : BaseSetForm
    {
        /// <summary>
        /// Repeat value; 0 is shown and chosen as the first cmb_rep item instead of a number.
        /// </summary>
        private short rep;
        /// <summary>
        /// Each linkN_M word packs two links: the high byte belongs to the odd-numbered combo and
        /// the low byte to the even-numbered one.
        /// </summary>
        private short link1_2;
        private short link3_4;
        private short link5_6;
        private short link7_8;
        private short link9_10;
        private short link11_12;
        private short link13_14;
        private short link15_16;
        private short link17_18;
        private short link19_20;
        /// <summary>
        /// Number of patterns each link combo is built with; Reading derives it from word 0x813,
        /// op_type, PTN_INI_MAX and the machine's m_sub.
        /// </summary>
        private short ptncnt;
        /// <summary>
        /// Holds only the top three bits of the machine's m_op_flg, set in the Load handler.
        /// </summary>
        private uint op_type;
        /// <summary>
        /// Set in Reading when bit 0 of word 0x104 is set and never cleared in this class; while
        /// true, Load disables the inputs and Writing sends nothing.
        /// </summary>
        private bool exe_flg;

        /// <summary>
        /// Upper pattern count, 20 unless Reading lowers it to 10 from word 0x44.
        /// </summary>
        private short PTN_INI_MAX = 20;   
        public FP23_Exec()
        {
            InitializeComponent();
        }
        public FP23_Exec(Priroza fm) : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            // Six slots hold the largest batch, rep plus five link words.
            short[] get_data = new short[6];

            // The third argument is one less than the number of words filled, as the assignments
            // show: 5 fills six fields whose write addresses run 0x805–0x80a.
            if (Read_data(0x805, ref get_data[0], 5) != NO_ERR)
                return;
            rep = get_data[0];
            link1_2 = get_data[1];
            link3_4 = get_data[2];
            link5_6 = get_data[3];
            link7_8 = get_data[4];
            link9_10 = get_data[5];

            // Fills five slots for 0x80b–0x80f; get_data[5] still holds the previous batch and is
            // not used.
            if (Read_data(0x80b, ref get_data[0], 4) != NO_ERR)
                return;
            link11_12 = get_data[0];
            link13_14 = get_data[1];
            link15_16 = get_data[2];
            link17_18 = get_data[3];
            link19_20 = get_data[4];

            if (Read_data(0x44, ref get_data[0], 0) != NO_ERR)
                return;
            // Only the low byte of word 0x44 is compared.
            if ((get_data[0] & 0xFF) == 0x41)
                PTN_INI_MAX = 10;
            else
                PTN_INI_MAX = 20;

            if (Read_data(0x813, ref ptncnt, 0) != NO_ERR)
                return;
            // Unless op_type equals 0x40000000, the count read from 0x813 is replaced by the
            // maximum.
            if (op_type != 0x40000000u)				//ポンプ型じゃない場合最大数に
                ptncnt = PTN_INI_MAX;

            // With m_sub 2 the count is inverted against the maximum: maximum 20 and 8 read gives
            // 12, while a count already forced to 20 gives 0.
            if(parent_form.m_machine_type[parent_form.m_sel_index].m_sub == 2 )
                ptncnt = (short)(PTN_INI_MAX - ptncnt);

            if (Read_data(0x104, ref get_data[0], 0) != NO_ERR)
                return;
            if ((get_data[0] & 0x0001) != 0)
                exe_flg = true;
        }
        public override void Writing()  //実行時点設定
        {
            short get_data = 0;

            // Nothing is written while the running flag is set, matching the disabled inputs.
            if (exe_flg != true)	//実行中は書き込まない
            {
                if (Write_data(0x805, rep) != NO_ERR)
                    return;

                // Word 0x120 decides whether the link words may be sent; rep at 0x805 has already
                // been written either way.
                if (Read_data(0x120, ref get_data, 0) != NO_ERR)
                    return;

                // Links are skipped only when bits 0x8000 and 0x0001 are both set; either bit
                // alone still lets them through.
                if ((get_data & 0x8001) != 0x8001)
                {
                    if (Write_data(0x806, link1_2) != NO_ERR)
                        return;
                    if (Write_data(0x807, link3_4) != NO_ERR)
                        return;
                    if (Write_data(0x808, link5_6) != NO_ERR)
                        return;
                    if (Write_data(0x809, link7_8) != NO_ERR)
                        return;
                    if (Write_data(0x80a, link9_10) != NO_ERR)
                        return;
                    if (Write_data(0x80b, link11_12) != NO_ERR)
                        return;
                    if (Write_data(0x80c, link13_14) != NO_ERR)
                        return;
                    if (Write_data(0x80d, link15_16) != NO_ERR)
                        return;
                    if (Write_data(0x80e, link17_18) != NO_ERR)
                        return;
                    if (Write_data(0x80f, link19_20) != NO_ERR)
                        return;
                }
            }
        }

        private void FP23_Exec_Load(object sender, EventArgs e)
        {
            // Masking with 0xE0000000 keeps the top three bits; Reading compares the result with
            // 0x40000000, so it is set before the GET exchange.
            op_type = (parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xE0000000u);
            ComExec((short)INI_DIG.GET, true);

            // Index 0 stands for a rep of 0; any other value is shown as text.
            if (rep == 0)
                cmb_rep.SelectedIndex = 0;
            else
                cmb_rep.Text = parent_form.text_change(rep, 0);

            parent_form.make_fp23link_cmb(ref cmb_1, ptncnt);
            // The link combos are built with ptncnt entries, then given their byte: link1_2 =
            // 0x0305 selects 3 in cmb_1 and 5 in cmb_2.
            cmb_1.SelectedValue = (short)((link1_2 & 0xFF00) >> 8);
            parent_form.make_fp23link_cmb(ref cmb_2, ptncnt);
            cmb_2.SelectedValue = (short)(link1_2 & 0x00FF);
            parent_form.make_fp23link_cmb(ref cmb_3, ptncnt);
            cmb_3.SelectedValue = (short)((link3_4 & 0xFF00) >> 8);
            parent_form.make_fp23link_cmb(ref cmb_4, ptncnt);
            cmb_4.SelectedValue = (short)(link3_4 & 0x00FF);
            parent_form.make_fp23link_cmb(ref cmb_5, ptncnt);
            cmb_5.SelectedValue = (short)((link5_6 & 0xFF00) >> 8);
            parent_form.make_fp23link_cmb(ref cmb_6, ptncnt);
            cmb_6.SelectedValue = (short)(link5_6 & 0x00FF);
            parent_form.make_fp23link_cmb(ref cmb_7, ptncnt);
            cmb_7.SelectedValue = (short)((link7_8 & 0xFF00) >> 8);
            parent_form.make_fp23link_cmb(ref cmb_8, ptncnt);
            cmb_8.SelectedValue = (short)(link7_8 & 0x00FF);
            parent_form.make_fp23link_cmb(ref cmb_9, ptncnt);
            cmb_9.SelectedValue = (short)((link9_10 & 0xFF00) >> 8);
            parent_form.make_fp23link_cmb(ref cmb_10, ptncnt);
            cmb_10.SelectedValue = (short)(link9_10 & 0x00FF);
            parent_form.make_fp23link_cmb(ref cmb_11, ptncnt);
            cmb_11.SelectedValue = (short)((link11_12 & 0xFF00) >> 8);
            parent_form.make_fp23link_cmb(ref cmb_12, ptncnt);
            cmb_12.SelectedValue = (short)(link11_12 & 0x00FF);
            parent_form.make_fp23link_cmb(ref cmb_13, ptncnt);
            cmb_13.SelectedValue = (short)((link13_14 & 0xFF00) >> 8);
            parent_form.make_fp23link_cmb(ref cmb_14, ptncnt);
            cmb_14.SelectedValue = (short)(link13_14 & 0x00FF);
            parent_form.make_fp23link_cmb(ref cmb_15, ptncnt);
            cmb_15.SelectedValue = (short)((link15_16 & 0xFF00) >> 8);
            parent_form.make_fp23link_cmb(ref cmb_16, ptncnt);
            cmb_16.SelectedValue = (short)(link15_16 & 0x00FF);
            parent_form.make_fp23link_cmb(ref cmb_17, ptncnt);
            cmb_17.SelectedValue = (short)((link17_18 & 0xFF00) >> 8);
            parent_form.make_fp23link_cmb(ref cmb_18, ptncnt);
            cmb_18.SelectedValue = (short)(link17_18 & 0x00FF);
            parent_form.make_fp23link_cmb(ref cmb_19, ptncnt);
            cmb_19.SelectedValue = (short)((link19_20 & 0xFF00) >> 8);
            parent_form.make_fp23link_cmb(ref cmb_20, ptncnt);
            cmb_20.SelectedValue = (short)(link19_20 & 0x00FF);

            // With the running flag set, every input is locked, so the values read are only shown.
            if (exe_flg == true)
            {
                cmb_rep.Enabled = false;
                cmb_1.Enabled = false;
                cmb_2.Enabled = false;
                cmb_3.Enabled = false;
                cmb_4.Enabled = false;
                cmb_5.Enabled = false;
                cmb_6.Enabled = false;
                cmb_7.Enabled = false;
                cmb_8.Enabled = false;
                cmb_9.Enabled = false;
                cmb_10.Enabled = false;
                cmb_11.Enabled = false;
                cmb_12.Enabled = false;
                cmb_13.Enabled = false;
                cmb_14.Enabled = false;
                cmb_15.Enabled = false;
                cmb_16.Enabled = false;
                cmb_17.Enabled = false;
                cmb_18.Enabled = false;
                cmb_19.Enabled = false;
                cmb_20.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Index 0 means rep 0; otherwise the text is converted with vol_change.
            if (cmb_rep.SelectedIndex != 0)
                rep = (short)parent_form.vol_change(cmb_rep.Text, 0);
            else
                rep = 0;

            // Each SelectedValue is unboxed as short, so every combo must hold a selection of that
            // type; cmb_1 = 3 and cmb_2 = 5 pack to 0x0305.
            link1_2 = (short)(((short)cmb_2.SelectedValue & 0xFF));
            link1_2 |= (short)((((short)cmb_1.SelectedValue << 8) & 0xFF00));
            link3_4 = (short)(((short)cmb_4.SelectedValue & 0xFF));
            link3_4 |= (short)((((short)cmb_3.SelectedValue << 8) & 0xFF00));
            link5_6 = (short)(((short)cmb_6.SelectedValue & 0xFF));
            link5_6 |= (short)((((short)cmb_5.SelectedValue << 8) & 0xFF00));
            link7_8 = (short)(((short)cmb_8.SelectedValue & 0xFF));
            link7_8 |= (short)((((short)cmb_7.SelectedValue << 8) & 0xFF00));
            link9_10 = (short)(((short)cmb_10.SelectedValue & 0xFF));
            link9_10 |= (short)((((short)cmb_9.SelectedValue << 8) & 0xFF00));

            link11_12 = (short)(((short)cmb_12.SelectedValue & 0xFF));
            link11_12 |= (short)((((short)cmb_11.SelectedValue << 8) & 0xFF00));
            link13_14 = (short)(((short)cmb_14.SelectedValue & 0xFF));
            link13_14 |= (short)((((short)cmb_13.SelectedValue << 8) & 0xFF00));
            link15_16 = (short)(((short)cmb_16.SelectedValue & 0xFF));
            link15_16 |= (short)((((short)cmb_15.SelectedValue << 8) & 0xFF00));
            link17_18 = (short)(((short)cmb_18.SelectedValue & 0xFF));
            link17_18 |= (short)((((short)cmb_17.SelectedValue << 8) & 0xFF00));
            link19_20 = (short)(((short)cmb_20.SelectedValue & 0xFF));
            link19_20 |= (short)((((short)cmb_19.SelectedValue << 8) & 0xFF00));

            // The SET exchange runs after all fields are packed, so it sees the new values;
            // btn_ok's DialogResult of OK then closes the dialog.
            ComExec((short)INI_DIG.SET, true);

        }
        private void cmb_rep_Leave(object sender, EventArgs e)
        {
            int index1 = 0;

            // Index -1 means the text was typed rather than picked from the list.
            if (cmb_rep.SelectedIndex == -1)
            {
                index1 = parent_form.vol_change(cmb_rep.Text, 0);
                // A result of 0 falls back to the first item and returns before the range label is
                // cleared.
                if (index1 == 0)
                {
                    cmb_rep.SelectedIndex = 0;
                    return;
                }
                else
                {
                    // Other values go through vol_check with the 1–9999 range and are redisplayed
                    // through text_change.
                    parent_form.vol_check(ref index1, 1, 9999);
                    cmb_rep.Text = parent_form.text_change((short)index1, 0);
                }
            }
            parent_form.Para_Rang_Label("");
        }

        private void cmb_rep_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("PLREP (OFF, 1 - 9999)");
        }

    }
}
