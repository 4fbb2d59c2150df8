using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class Priroza : Form
    {
        /// <summary>
        /// FP93 button row, in the form of SR23_Button (built by button_row, Priroza.MR33.cs). It opens the FP93 dialogs the code holds:
        /// FP93_Event (EV1, EV2), FP93_DIDO (DO, DI) and FP93_Misc.
        /// </summary>
        public void FP93_Button(int x, int y)
        {
            // Indexed by the table position: same order as fp93_btn_info.
            msg_func[] botton_msg = new msg_func[] { new msg_func(fp93_EV1_Click), new msg_func(fp93_EV2_Click), new msg_func(fp93_DO_Click),
                                                     new msg_func(fp93_MISC_Click), new msg_func(fp93_DI_Click)
                                                   };

            fp93_button = button_row(fp93_btn_info, botton_msg, x, y);
        }

        private void fp93_EV1_Click(object sender, EventArgs e) { show_dlg(new FP93_Event(this, 0, 1)); }

        private void fp93_EV2_Click(object sender, EventArgs e) { show_dlg(new FP93_Event(this, 1, 1)); }

        private void fp93_MISC_Click(object sender, EventArgs e) { show_dlg(new FP93_Misc(this)); }

        /// <summary>
        /// DO1 to DO4: the heads of the eight-register DO blocks 1304, 1312, 1320, 1328. FP93_DIDO
        /// reads 1304 for DO (FP93_DIDO.cs Reading); SR23_Default.cs w_do and FP23_PROG.cs Reading
        /// put DO1 at 1304 and each next DO 8 further on.
        /// </summary>
        private void fp93_DO_Click(object sender, EventArgs e)
        {
            dido_info info;
            info.dido_kind = 1;
            info.titile_name = Properties.Resources.MSG_DO_SET;
            info.lbl = new lbl_info[4];
            for (int i = 0; i < info.lbl.Length; i++)
            {
                info.lbl[i].lbl_name = Properties.Resources.MSG_DO + (i + 1).ToString();
                info.lbl[i].com_top_adr = (short)(1304 + 8 * i);
            }
            fp93_dido(info);
        }

        /// <summary>
        /// DI1 to DI3 at 0x0580 to 0x0582 (FP93_Controller_Load's class, MR33_Controller.cs, reads
        /// the DI at 0x0580; srs10a_DI_Click counts on from there), and the edge/level row at 0x0583
        /// only with option 0x0400: FP93_DIDO hides that row on a model without it, whose edge
        /// register is missing.
        /// </summary>
        private void fp93_DI_Click(object sender, EventArgs e)
        {
            dido_info info;
            info.dido_kind = 0;
            info.titile_name = Properties.Resources.MSG_DI_SET;
            info.lbl = new lbl_info[(m_machine_type[m_sel_index].m_op_flg & 0x0400) != 0 ? 4 : 3];
            for (int i = 0; i < info.lbl.Length; i++)
            {
                info.lbl[i].lbl_name = (i < 3) ? Properties.Resources.MSG_DI + (i + 1).ToString() : "Edg/LVL";
                info.lbl[i].com_top_adr = (short)(0x0580 + i);
            }
            fp93_dido(info);
        }

        private void fp93_dido(dido_info info) { show_dlg(new FP93_DIDO(this, info)); }

        /// <summary>
        /// FP93 DI function list (FP93_DIDO, one call a row; di_inx does not change the list, as in
        /// make_mr33di_cmb). Codes 0 to 4 are the DI list FP93 shares with MR33 and SRS10A
        /// (MR33_Controller.cs DI_10AMODE, MR33_DI.cs make_mr33di_cmb); code 5 is control output
        /// OFF, as FP93_DIDO treats it (it greys DI2/DI3 and writes DI1 only). HoLd and code 5 need
        /// the program option 0x10000, the bit MR33_DI and FP93_Controller_Load test for it.
        /// </summary>
        public void make_di_cmb(ref ComboBox cmb, int di_inx)
        {
            dimd_tbl[] di_tbl = new dimd_tbl[]
            {
                new dimd_tbl( 0,0,"NON"  ),
                new dimd_tbl( 1,0,"EXE1" ),
                new dimd_tbl( 2,0,"EXE2" ),
                new dimd_tbl( 3,0,"FLW"  ),
                new dimd_tbl( 4,0x10000,"HoLd" ),
                new dimd_tbl( 5,0x10000,"OUT OFF" ),
            };
            make_fp93_cmb(ref cmb, di_tbl);
        }

        /// <summary>
        /// FP93 DO (event output) list, in the form of make_SRS10Aevdo_cmb, whose codes it keeps
        /// (FP93's DI list is the SRS10A one); ed_flg does not change the list. The heater current
        /// outputs HC1/HC2 (10, 11) are left out: no FP93 code has a CT. The program outputs need
        /// the program option 0x10000, as in make_di_cmb.
        /// </summary>
        public void make_evdo_cmb(ref ComboBox cmb, int ed_flg = 0)
        {
            dimd_tbl[] evdo_tbl = new dimd_tbl[]
            {
                new dimd_tbl( 0,0,"NON"  ),
                new dimd_tbl( 1,0,"Hd"   ),
                new dimd_tbl( 2,0,"Ld"   ),
                new dimd_tbl( 3,0,"od"   ),
                new dimd_tbl( 4,0,"id"   ),
                new dimd_tbl( 5,0,"HA"   ),
                new dimd_tbl( 6,0,"LA"   ),
                new dimd_tbl( 7,0,"So"   ),
                new dimd_tbl( 8,0,"EXE/RUN"),
                new dimd_tbl( 9,0,"ROT1" ),
                new dimd_tbl(12,0x10000,"STEPS"),
                new dimd_tbl(13,0x10000,"PTNS" ),
                new dimd_tbl(14,0x10000,"ENDS" ),
                new dimd_tbl(15,0x10000,"Hold" ),
                new dimd_tbl(16,0x10000,"PROG" ),
                new dimd_tbl(17,0x10000,"U_SL" ),
                new dimd_tbl(18,0x10000,"D_SL" ),
                new dimd_tbl(19,0x10000,"GUA"),
            };
            make_fp93_cmb(ref cmb, evdo_tbl);
        }

        /// <summary>
        /// Lists the entries whose op_inf is 0 or shares a bit with the selected controller's
        /// option bits, each with its own code.
        /// </summary>
        private void make_fp93_cmb(ref ComboBox cmb, dimd_tbl[] tbl)
        {
            struct_cmbbox[] data = new struct_cmbbox[tbl.Length];

            short inx = 0;
            for (int i = 0; i < tbl.Length; i++)
            {
                if (tbl[i].op_inf == 0 || (tbl[i].op_inf & m_machine_type[m_sel_index].m_op_flg) != 0)
                {
                    data[inx] = new struct_cmbbox(tbl[i].di_md, tbl[i].md_str);
                    inx++;
                }
            }
            make_cmb(ref cmb, data);
        }
    }
}
