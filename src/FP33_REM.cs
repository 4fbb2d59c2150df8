/*
 * Reads the REM parameters from the device into short fields, shows them in this dialog, checks
 * each text box when it loses focus, and writes the fields back when OK is pressed. Load calls
 * ComExec(0, true), which its comment ties to reading, then fills the controls from the fields.
 * btn_ok_Click copies the controls into the same fields before ComExec(1, true), which its comment
 * ties to writing. The fields are the only hand-off between the two directions. When the status
 * word shows the R function running, exe_flg disables the group box and Writing sends nothing.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// REM設定画面フォーム
    /// </summary>
    public partial class FP33_REM : FP33_Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FP33_REM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fm">メインのフォーム</param>
        public FP33_REM(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }
        #region rem_l 
        /// <summary>
        /// REM設定値の前回値
        /// </summary>
        short rem_l = 0;
        
        #endregion
        #region rem_h
        /// <summary>
        /// REM設定値の前回値
        /// </summary>
        short rem_h = 0;
        
        #endregion
        #region rem_b
        /// <summary>
        /// REM_bの前回値
        /// </summary>
        short rem_b = 0;
        
        #endregion
        #region rem_f
        /// <summary>
        /// REM_fの前回値
        /// </summary>
        short rem_f = 0;
        
        #endregion
        #region rem_t
        /// <summary>
        /// REM方式の前回値
        /// </summary>
        short rem_t = 0;
        
        #endregion
        #region rem_pid
        /// <summary>
        /// 設定用のPIDの前回値
        /// </summary>
        short rem_pid = 0;
        
        #endregion
        #region rem_rto
        /// <summary>
        /// REM比率の前回値
        /// </summary>
        short rem_rto = 0;
        
        #endregion
        #region rem_sq
        /// <summary>
        /// レム開平モードの前回値
        /// </summary>
        short rem_sq = 0;
        
        #endregion
        #region rem_lc
        /// <summary>
        /// レム開平切捨ての前回値
        /// </summary>
        short rem_lc = 0;
        
        #endregion
        #region exe_flg
        /// <summary>
        /// 実行済みのフラグ
        /// </summary>
        bool exe_flg = false;
        #endregion
        /// <summary>
        /// データ読み出し
        /// </summary>
        public override void Reading()
        {
            // One buffer serves all four reads, and each read fills it again from data[0], so each
            // block is copied out before the next read. Ten entries cover the largest block, which
            // has six values.
            short[] data = new short[10];

            //設定値の上・下リミット値の読出し
            if (Read_data(0x114, ref data[0], 1, true, false, false, 1) != 0) { return; }

            // The read at 0x114 passes 1 and two values are used, data[0] and data[1]. The later
            // reads follow the same pattern: 5 gives six values, 4 gives five, 0 gives one. sc_l
            // and sc_h are the bounds that REM_L and REM_H are checked against.
            sc_l = data[0];
            sc_h = data[1];
            
            //RL〜R_PIDの読み出し
            if (Read_data(0x314, ref data[0], 5, true, false, false, 1) != 0) { return; }
            // 0x314 is 788 decimal, so these six words are the ones Writing sends to addresses 788
            // to 793, in the same order. A failed read returns before this point and leaves these
            // fields at their previous values.
            rem_l = data[0];
            rem_h = data[1];
            rem_b = data[2];
            rem_f = data[3];
            rem_t = data[4];
            rem_pid = data[5];
            
            //R_R比〜レムLCutの読み出し
            if (Read_data(0x31F, ref data[0], 4, true, false, false, 1) != 0) { return; }
            // 0x31F is 799, so data[0] goes back to 799, data[3] to 802 and data[4] to 803.
            // data[1] and data[2] (800 and 801) are read but neither kept nor written.
            rem_rto = data[0];
            rem_sq = data[3];
            rem_lc = data[4];

            //ステータスフラグからRファンクションの状態を取得
            if (Read_data(0x104, ref data[0], 0, true, false, false, 1) != 0) { return; }
            // Only bit 0 of the status word is tested. exe_flg is only ever set to true in this
            // class, so once set it stays set for this form.
            if ((data[0] & 0x01) != 0)
            {
                //Rファンクション実行中
                exe_flg = true;
            }
            
        }

        /// <summary>
        /// データ書き出し
        /// </summary>
        public override void Writing()
        {
            // While the R function runs, nothing is written. Each write returns on a nonzero
            // result, so a failure stops the sequence and later addresses keep their device
            // values. The order 788–793, 799, 802, 803 matches the reads.
            if (exe_flg == false)
            {
                //REM設定値の書込み
                if (Write_data(788, rem_l, true, false, false, 1) != 0) return;
                
                //REM設定値の書込み
                if (Write_data(789, rem_h, true, false, false, 1) != 0) return;
                
                //REM_bの書込み
                if (Write_data(790, rem_b, true, false, false, 1) != 0) return;
                
                //REM_fの書込み
                if (Write_data(791, rem_f, true, false, false, 1) != 0) return;
                
                //REM方式切替
                if (Write_data(792, rem_t, true, false, false, 1) != 0) return;
                //設定用のPIDの書込み
                if (Write_data(793, rem_pid, true, false, false, 1) != 0) return;

                //REM比率の書込み
                if (Write_data(799, rem_rto, true, false, false, 1) != 0) return;

                //レム開平モードの書込み
                if (Write_data(802, rem_sq, true, false, false, 1) != 0) return;

                //レム開平切捨ての書込み
               if (rem_sq == 1)
               {
                   // The truncation value is sent only when square-root mode is 1. With mode 0,
                   // address 803 is left untouched even though rem_lc was copied from its box.
                   if (Write_data(803, rem_lc, true, false, false, 1) != 0) return;
               }
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void FP33_REM_Load(object sender, EventArgs e)
        {
            //データの読出し
            ComExec(0, true);
            //PID表示切替のコンボボックスへの追加
            for (int i = 0; i < 9; i++)
            {
                // Items are "1" to "9", so index i stands for PID i+1. rem_pid is kept 1-based and
                // shifted by one in both directions.
                cmb_pid.Items.Add((i + 1).ToString());
            }

            //データを画面に表示
            cmb_trac.SelectedIndex = rem_t;
            // A rem_pid of 0 gives index -1, which leaves the box unselected, and values above 9
            // fall outside the list. Likewise, rem_t and rem_sq index two-item lists, so only 0
            // and 1 match an item.
            cmb_pid.SelectedIndex = rem_pid - 1;
            // The second argument of text_change and vol_change is the same for each field at
            // load, on OK and in its Leave handler, so a value is shown and read back with the
            // same format.
            txt_remb.Text = parent_form.text_change(rem_b, 99);
            txt_remf.Text = parent_form.text_change(rem_f, 0);
            txt_reml.Text = parent_form.text_change(rem_l, 99);
            txt_remh.Text = parent_form.text_change(rem_h, 99);
            txt_remrto.Text = parent_form.text_change(rem_rto, 3);
            // Setting this index can raise cmb_remsq_SelectedIndexChanged, which stores the index
            // back into rem_sq and sets txt_remlc.Enabled.
            cmb_remsq.SelectedIndex = rem_sq;

            // The truncation value is shown even while unused, so switching the mode on shows the
            // value read from the device.
            txt_remlc.Text = parent_form.text_change(rem_lc, 1);

            //モードに応じて有効・無効の制御変更
            if (rem_sq == 0)
            {
                txt_remlc.Enabled = false;
            }

            // Disabling grp_rem disables every input inside it, while OK stays usable. Writing
            // then sends nothing because exe_flg is still true.
            if (exe_flg == true)
            {
                //Rファンクション実行中であれば、設定不可
                grp_rem.Enabled = false;
            }
        }


        /// <summary>
        /// 閉じるボタンのクリックイベントハンドラ
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //表示データを変数に書込み
            rem_t = (short)cmb_trac.SelectedIndex;
            // Values are taken from the boxes as they stand, since the range checks live in the
            // Leave handlers. Adding 1 undoes the shift used at load.
            rem_pid = (short)(cmb_pid.SelectedIndex + 1);
            rem_b = (short)parent_form.vol_change(txt_remb.Text, 99);
            rem_f = (short)parent_form.vol_change(txt_remf.Text, 0);
            rem_l = (short)parent_form.vol_change(txt_reml.Text, 99);
            rem_h = (short)parent_form.vol_change(txt_remh.Text, 99);
            rem_rto = (short)parent_form.vol_change(txt_remrto.Text, 3);
            rem_sq = (short)cmb_remsq.SelectedIndex;
            // rem_lc is read even when its box is disabled; Writing decides whether it is sent.
            rem_lc = (short)parent_form.vol_change(txt_remlc.Text, 1);


            //ここで書込み処理実行。
            ComExec(1, true);
            
        }

        /// <summary>
        /// レム開平選択変更時のイベント
        /// </summary>
        private void cmb_remsq_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Updating rem_sq here keeps the field in step with the combo before OK copies it
            // again.
            rem_sq = (short)cmb_remsq.SelectedIndex;
                      
            
            if (rem_sq == 0)    //OFF時
            {
               //レム開平切捨て
               txt_remlc.Enabled = false;
            }
            else                //レム平方根演算時
            {
                //レム開平切捨て
                txt_remlc.Enabled = true;
            }

        }

        /// <summary>
        /// フォーカス離脱時の処理
        /// </summary>
        private void txt_remb_Leave(object sender, EventArgs e)
        {
            int rem_val = 0;
            // The range -10000 to 10000 fits within short's -32768 to 32767, so the (short) cast
            // below keeps the checked value.
            rem_val = parent_form.vol_change(txt_remb.Text, 99);

            //値入力チェック。
            parent_form.vol_check(ref rem_val, -10000, 10000);
            //小数点データを表示する。
            txt_remb.Text = parent_form.text_change((short)rem_val, 99);

            // Clearing the hint undoes the text set on Enter; every Leave handler does the same.
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// フォーカス取得時の処理
        /// </summary>
        private void txt_remb_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_b (-10000 - 10000 Unit)");
        }

        /// <summary>
        /// フォーカス離脱時の処理
        /// </summary>
        private void txt_remf_Leave(object sender, EventArgs e)
        {
            int rem_val = 0;
            rem_val = parent_form.vol_change(txt_remf.Text, 0);

            //値入力チェック。
            parent_form.vol_check(ref rem_val, 0, 300);
            //小数点データを表示する。
            txt_remf.Text = parent_form.text_change((short)rem_val, 0);

            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// フォーカス取得時の処理
        /// </summary>
        private void txt_remf_Enter(object sender, EventArgs e)
        {
            // The check allows 0, which the hint lists as OFF; the hint gives 1 to 300 as seconds.
            parent_form.Para_Rang_Label("REM_f (OFF, 1 - 300 S)");
        }

        /// <summary>
        /// フォーカス離脱時の処理
        /// </summary>
        private void txt_reml_Leave(object sender, EventArgs e)
        {
            int rem_val = 0;
            int rem_hval = 0;

            // L is limited to sc_l..sc_h - 1 so that H, which must be at least L + 1, has room up
            // to sc_h.
            rem_val = parent_form.vol_change(txt_reml.Text, 99);

            //値入力チェック。
            parent_form.vol_check(ref rem_val, sc_l, sc_h - 1);
            //小数点データを表示する。
            txt_reml.Text = parent_form.text_change((short)rem_val, 99);

            rem_hval = parent_form.vol_change(txt_remh.Text, 99);
            // H is pushed up only when it is below the new L: L 500 and H 400 give H 501. H gets
            // no upper check here; its own Leave handler applies sc_h.
            if (rem_hval < rem_val)
            {
                rem_hval = rem_val + 1;
            }
            //小数点データを表示する。
            txt_remh.Text = parent_form.text_change((short)rem_hval, 99);


            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// フォーカス取得時の処理
        /// </summary>
        private void txt_reml_Enter(object sender, EventArgs e)
        {
            // The hint shows the full sc_l to sc_h span, while the check in txt_reml_Leave stops
            // at sc_h - 1.
            parent_form.Para_Rang_Label("REM_L (" + sc_l.ToString() + " - " + sc_h.ToString() + " Unit)");
        }

        /// <summary>
        /// フォーカス離脱時の処理
        /// </summary>
        private void txt_remh_Leave(object sender, EventArgs e)
        {
            int rem_lval = 0;
            int rem_hval = 0;

            // L is read from its box, so the lower bound for H follows whatever L currently shows.
            // For example, L 250 gives H the range 251 to sc_h.
            rem_lval = parent_form.vol_change(txt_reml.Text, 99);
            rem_hval = parent_form.vol_change(txt_remh.Text, 99);

            //値入力チェック。
            parent_form.vol_check(ref rem_hval, rem_lval + 1, sc_h);

            //小数点データを表示する。
            txt_remh.Text = parent_form.text_change((short)rem_hval, 99);

            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// フォーカス取得時の処理
        /// </summary>
        private void txt_remh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_H (" + sc_l.ToString() + " - " + sc_h.ToString() + " Unit)");
        }

        /// <summary>
        /// フォーカス離脱時の処理
        /// </summary>
        private void txt_remrto_Leave(object sender, EventArgs e)
        {
            int rem_val = 0;
            // The range 1 to 30000, set against the hint 0.001 - 30.000, means the stored value
            // counts thousandths, so 1500 is shown as 1.500.
            rem_val = parent_form.vol_change(txt_remrto.Text, 3);

            //値入力チェック。
            parent_form.vol_check(ref rem_val, 1, 30000);
            //小数点データを表示する。
            txt_remrto.Text = parent_form.text_change((short)rem_val, 3);

            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// フォーカス取得時の処理
        /// </summary>
        private void txt_remrto_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("REM_R (0.001 - 30.000)");
        }

        /// <summary>
        /// フォーカス離脱時の処理
        /// </summary>
        private void txt_remlc_Leave(object sender, EventArgs e)
        {
            int rem_val = 0;
            // The range 0 to 50, set against the hint 0.0 - 5.0 %, means tenths of a percent, so
            // 25 stands for 2.5 %.
            rem_val = parent_form.vol_change(txt_remlc.Text, 1);


            //値入力チェック。
            parent_form.vol_check(ref rem_val, 0, 50);
            //小数点データを表示する。
            txt_remlc.Text = parent_form.text_change((short)rem_val, 1);

            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// フォーカス取得時の処理
        /// </summary>
        private void txt_remlc_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("RLcut (0.0 - 5.0 %)");
        }

    }
}
