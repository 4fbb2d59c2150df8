/*
 * Shows a dialog for up to four control input or output settings and moves them between the device
 * and the combo boxes through a shared md_data buffer. FP93_DIDO_Load fills the combos, calls
 * ComExec(0, true) to read, then puts md_data into the combos. btn_ok_Click copies the combo
 * values back into md_data and calls ComExec(1, true) to write. Reading and Writing fill and send
 * that buffer by address. The exe_flg flag set during reading locks the combos and stops all
 * writes.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class FP93_DIDO : BaseSetForm
    {

        public FP93_DIDO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dio argument decides the kind (0 for input, 1 for output), the labels and the device
        /// addresses used by every later step, so it is stored before the form loads.
        /// </summary>
        public FP93_DIDO(Priroza fm, dido_info dio)
           : base(fm)
        {
            this.info = dio;
            InitializeComponent();
        }

        /// <summary>データ読み込み処理</summary>
        /// <remarks>						
        /// </remarks>
        /// <returns>----</returns>
        /// <history>
        ///    2009-07-25   for V3.40
        ///    ・新規  
        /// </history>
        public override void Reading()
        {
            // 制御入出力の取り込みエッジ／レベルの読込
            // DIは0:立上り下がりあり、1:立上り
            // DOは0:レベル、1:1shot
            if (info.dido_kind == 1)
            {
                // For the output kind, address 1304 is read into slot 0 before the per-label loop.
                // A nonzero return from any read stops Reading at once, and later slots keep their
                // earlier values.
                if (Read_data(1304, ref this.md_data[0], 0, false, false, false, 1) != 0)
                {
                    return;
                }
            }
            // Each label's com_top_adr is read into the slot with the same index, so info.lbl may
            // hold at most four entries to fit md_data and the four labels.
            for (int i = 0; i < this.info.lbl.Length; i++)
            {
                if (Read_data(this.info.lbl[i].com_top_adr, ref this.md_data[i], 0, true, false, false, 1) != 0)
                {
                    return;
                }
            }
            short ww = 0;
            if (Read_data(260, ref ww, 0, true, false, false, 1) != 0)
            {
                return;
            }
            // Bit 0 of the word at address 260 sets exe_flg. The form later uses it to lock every
            // combo and to skip Writing.
            if ((ww & 0x0001) != 0)
                this.exe_flg = true;

        }

        /// <summary>データ書き込み処理</summary>
        /// <remarks>						
        /// </remarks>
        /// <returns>----</returns>
        /// <history>
        ///    2009-07-25   for V3.40
        ///    ・新規  
        /// </history>
        public override void Writing()
        {
            if (!exe_flg)
            {
                for (int i = 0; i < this.info.lbl.Length; i++)
                {
                    if (info.dido_kind == 0)
                    {
                        // For inputs, a first value of 0x05 writes only item 0, and a second value
                        // of 0x04 writes only items 0 and 1. For example, {5, 2, 3, 0} writes one
                        // word.
                        if (i == 1 && this.md_data[0] == 0x05)
                            break;
                        if (i == 2 && this.md_data[1] == 0x04)
                            break;
                    }
                    // The first write that returns nonzero ends the loop, and the remaining items
                    // are not sent.
                    if ((Write_data(this.info.lbl[i].com_top_adr, this.md_data[i], true, false, false, 1)) != 0)
                    {
                        break;
                    }
                }
            }
        }

        private void FP93_DIDO_Load(object sender, EventArgs e)
        {

            // とりあえずラベル名設定
            int i;
            Label[] lbl = new Label[4] { lbl_1, lbl_2, lbl_3, lbl_4 };  // ラベルの配列設定
            this.Text = this.info.titile_name;
            for (i = 0; i < this.info.lbl.Length; i++)
            {
                // 各コントロールに値設定
                lbl[i].Text = info.lbl[i].lbl_name;
            }
            // i carries over from the loop above, so any label past info.lbl.Length is hidden. For
            // example, two labels hide lbl_3 and lbl_4.
            for (; i < 4; i++)
            {
                lbl[i].Hide();
            }

            // Models without bit 0x0400 in m_op_flg hide the fourth input row. That row is still
            // filled and set below.
            if (info.dido_kind == 0)
            {
                // DIの条件
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0400) == 0)
                {
                    // エッジのアドレスがないモデルなら非表示
                    lbl_4.Hide();
                    this.cmb_4.Hide();
                }
            }

            // コンボボックスの設定
            if (info.dido_kind == 1)
            {
                //DOのON条件
                parent_form.make_evdo_cmb(ref cmb_1, 1);
                parent_form.make_evdo_cmb(ref cmb_2, 1);
                parent_form.make_evdo_cmb(ref cmb_3, 1);
                parent_form.make_evdo_cmb(ref cmb_4, 1);
            }
            else
            {
                //DIの条件
                parent_form.make_di_cmb(ref cmb_1, 0);
                parent_form.make_di_cmb(ref cmb_2, 1);
                parent_form.make_di_cmb(ref cmb_3, 2);
                if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0400) == 0)
                {
                    parent_form.make_di_cmb(ref cmb_4, 3);
                }
                else
                {
                    // With bit 0x0400 set, the fourth input is a plain two-item list, where index
                    // 0 means edge and index 1 means level.
                    cmb_4.Items.Clear();
                    cmb_4.Items.Add("Edg");
                    cmb_4.Items.Add("LVL");
                }

            }


            // データ読込
            ComExec(0, true);
            /////////////////////////////////
            // 読み込んだデータを反映
            this.cmb_1.SelectedValue = (short)this.md_data[0];
            // The combos are filled before this point so SelectedValue can match the read values.
            // Their items must carry short values, because SelectedValue is unboxed to short here
            // and in btn_ok_Click.
            this.cmb_2.SelectedValue = (short)this.md_data[1];
            this.cmb_3.SelectedValue = (short)this.md_data[2];
            if (info.dido_kind == 1)
            {
                this.cmb_4.SelectedValue = (short)this.md_data[3];
            }
            else if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0400) == 0)
            {
                this.cmb_4.SelectedValue = (short)this.md_data[3];
            }
            else
            {
                // エッジとレベルの項目で、データがエッジ、レベル（0,1）の
                // 値で返ってくるのでインデックス値で設定する
                this.cmb_4.SelectedIndex = (int)this.md_data[3];
            }

            // These locks apply to both kinds on load, but cmb_1_SelectionChangeCommitted later
            // updates them only for inputs.
            if ((short)this.cmb_1.SelectedValue == 0x05)
            {
                // 制御出力OFFの場合、後続を選択不可
                this.cmb_2.Enabled = false;
                this.cmb_3.Enabled = false;
                this.cmb_4.Enabled = false;
            }
            if ((short)this.cmb_2.SelectedValue == 0x04)
            {
                // テキストを指定したら３，４は選択不可
                this.cmb_3.Enabled = false;
                this.cmb_4.Enabled = false;
            }
            if (exe_flg)
            {
                // プログラム実行中は全て不可
                this.cmb_1.Enabled = false;
                this.cmb_2.Enabled = false;
                this.cmb_3.Enabled = false;
                this.cmb_4.Enabled = false;
            }


        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The form reads the values back the same way the load step set them, using
            // SelectedIndex for the edge/level list, so the written word matches what was read.
            md_data[0] = (short)this.cmb_1.SelectedValue;
            md_data[1] = (short)this.cmb_2.SelectedValue;
            md_data[2] = (short)this.cmb_3.SelectedValue;
            if (info.dido_kind == 1)
            {
                md_data[3] = (short)this.cmb_4.SelectedValue;
            }
            else if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x0400) == 0)
            {
                md_data[3] = (short)this.cmb_4.SelectedValue;
            }
            else
            {
                //インデックス値で設定
                md_data[3] = (short)this.cmb_4.SelectedIndex;
            }
            // The write runs inside Click, before the OK DialogResult closes the dialog.
            ComExec(1, true);
        }

        /// <summary>コンボボックスで変更が確定したらイベント処理</summary>
        /// <remarks>						
        /// </remarks>
        /// <returns>----</returns>
        /// <history>
        ///    2009-08-23   for V3.40
        ///    ・新規  
        /// </history>
        private void cmb_1_SelectionChangeCommitted(object sender, EventArgs e)
        {

            // For outputs, changing cmb_1 does nothing here.
            if (info.dido_kind == 0)
            {
                // DIの場合のみ動作
                if ((short)this.cmb_1.SelectedValue == 0x05)
                {
                    // 制御出力OFFの場合、後続を選択不可
                    this.cmb_2.SelectedValue = (short)0;
                    // Selecting 0x05 resets cmb_2 and cmb_3 to 0, so the values btn_ok_Click
                    // collects agree with what Writing skips.
                    this.cmb_2.Enabled = false;
                    this.cmb_3.SelectedValue = (short)0;
                    this.cmb_3.Enabled = false;
                }
                else
                {
                    this.cmb_2.Enabled = true;
                    this.cmb_3.Enabled = true;

                }
            }
        }

        private void cmb_2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This runs for both kinds. A value of 0x04 clears cmb_3 to 0 and locks it, and any
            // other value unlocks it.
            if ((short)this.cmb_2.SelectedValue == 0x04)
            {
                // テキストを指定したら３，４は選択不可
                this.cmb_3.SelectedValue = (short)0;
                this.cmb_3.Enabled = false;
            }
            else
            {
                this.cmb_3.Enabled = true;
            }
        }

        private void cmb_1_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void cmb_1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

    }

}
