/*
 * Shows six two-choice combo boxes, each tied to one bit of a single short setting. Reading
 * unpacks the low six bits of the value read at 269 into ev_lch. The Load handler uses those bits,
 * plus a machine-type flag, to decide which boxes stay enabled. The OK handler packs the six
 * selections back into ev_lch[0], which Writing sends to 408.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class MR33_Latch : BaseSetForm
    {
        /// <summary>
        /// After Reading, each element holds one 0/1 bit; after OK, element 0 holds the packed
        /// value and elements 1–5 hold their shifted bits.
        /// </summary>
        private short[] ev_lch = new short[6];

        public MR33_Latch()
        {
            InitializeComponent();
        }
        public MR33_Latch(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }

        public override void Reading()
        {
            short data = 0;

            // A nonzero result returns early and leaves ev_lch as it was.
            if (Read_data(269, ref data, 0, true, false, false, 1) != 0)
            {
                return;
            }
            // Bit n goes to ev_lch[n]; for data 0x2D (binary 101101) the array becomes
            // {1,0,1,1,0,1}, and bits above 5 are ignored.
            ev_lch[0] = (short)(data & 0x01);
            ev_lch[1] = (short)((data & 0x02) >> 1);
            ev_lch[2] = (short)((data & 0x04) >> 2);
            ev_lch[3] = (short)((data & 0x08) >> 3);
            ev_lch[4] = (short)((data & 0x10) >> 4);
            ev_lch[5] = (short)((data & 0x20) >> 5);
        }
        public override void Writing()
        {
            // Only element 0 is sent, because OK has already packed all six bits into it.
            Write_data(408, ev_lch[0], false, false, false, 1);
        }

        private void SD16A_AL_Load(object sender, EventArgs e)
        {
            // ComExec(0, true) runs before ev_lch is tested below, so the enable checks depend on
            // what the array holds after this call.
            this.ComExec(0, true);
            // Every combo starts at index 0; a combo whose bit is 0 is disabled, so it keeps index
            // 0 and packs back as 0.
            this.cmb_lch1.SelectedIndex = 0;
            if (this.ev_lch[0] == 0)
            {
                this.cmb_lch1.Enabled = false;
            }
            this.cmb_lch2.SelectedIndex = 0;
            if (this.ev_lch[1] == 0)
            {
                this.cmb_lch2.Enabled = false;
            }
            this.cmb_lch3.SelectedIndex = 0;
            if (this.ev_lch[2] == 0)
            {
                this.cmb_lch3.Enabled = false;
            }

            this.cmb_lch4.SelectedIndex = 0;
            this.cmb_lch5.SelectedIndex = 0;
            this.cmb_lch6.SelectedIndex = 0;
            // Combos 4–6 can only be edited when bit 0x01000000 of the selected machine type's
            // m_op_flg is set; otherwise they and their labels are disabled at index 0.
            if ((this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_op_flg & 0x01000000) != 0)
            {
                if (this.ev_lch[3] == 0)
                {
                    this.cmb_lch4.Enabled = false;
                }
                if (this.ev_lch[4] == 0)
                {
                    this.cmb_lch5.Enabled = false;
                }
                if (this.ev_lch[5] == 0)
                {
                    this.cmb_lch6.Enabled = false;
                }
            }
            else
            {
                this.label4.Enabled = false;
                this.label5.Enabled = false;
                this.label6.Enabled = false;
                this.cmb_lch4.Enabled = false;
                this.cmb_lch5.Enabled = false;
                this.cmb_lch6.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Each combo's index (0 or 1) is shifted to bit n and ORed into element 0; the
            // selections 1,0,1,1,0,1 give 1|4|8|32 = 45 (0x2D).
            this.ev_lch[0] = (short)this.cmb_lch1.SelectedIndex;
            this.ev_lch[1] = (short)this.cmb_lch2.SelectedIndex;
            this.ev_lch[1] = (short)((int)this.ev_lch[1] << 1);
            this.ev_lch[0] = (short)((int)this.ev_lch[0] | (int)this.ev_lch[1]);
            this.ev_lch[2] = (short)this.cmb_lch3.SelectedIndex;
            this.ev_lch[2] = (short)((int)this.ev_lch[2] << 2);
            this.ev_lch[0] = (short)((int)this.ev_lch[0] | (int)this.ev_lch[2]);
            this.ev_lch[3] = (short)this.cmb_lch4.SelectedIndex;
            this.ev_lch[3] = (short)((int)this.ev_lch[3] << 3);
            this.ev_lch[0] = (short)((int)this.ev_lch[0] | (int)this.ev_lch[3]);
            this.ev_lch[4] = (short)this.cmb_lch5.SelectedIndex;
            this.ev_lch[4] = (short)((int)this.ev_lch[4] << 4);
            this.ev_lch[0] = (short)((int)this.ev_lch[0] | (int)this.ev_lch[4]);
            this.ev_lch[5] = (short)this.cmb_lch6.SelectedIndex;
            this.ev_lch[5] = (short)((int)this.ev_lch[5] << 5);
            this.ev_lch[0] = (short)((int)this.ev_lch[0] | (int)this.ev_lch[5]);
            // ComExec(1, true) is called only after ev_lch[0] holds the fully packed value.
            this.ComExec(1, true);
        }

        private void cmb_lch4_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmb_lch3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmb_lch2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmb_lch1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
