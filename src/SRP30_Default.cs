/**************************************************************************/
/* システム名	:SRP30標準値設定プログラム                                */
/* ファイル名	:priroza.cs                                          */
/**************************************************************************/
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace priroza
{
    /// <summary>
    /// Writes fixed values into numbered device addresses through the BaseSetForm helpers
    /// Write_data and Read_data, and every method here treats a nonzero return from them as
    /// failure. The constructor takes the selected model record from the parent form and its option
    /// word op, whose bits decide which optional blocks are written. Writing then runs the step
    /// methods in a fixed order and stops at the first one that returns true. Each step writes one
    /// address per call and stops at its own first failed write. w_range also writes its display
    /// changes back into the parent's model record.
    /// </summary>
    public class SRP30_Default : BaseSetForm
    {
       
        /// <summary>
        /// Taken once from parent_form.m_machine_type at m_sel_index in the constructor; w_range
        /// changes its m_disp_rang, m_disp_unit and m_disp_dp fields and stores it back at whatever
        /// m_sel_index holds at that moment.
        /// </summary>
        private m_infomation w_infomation;
       
        /// <summary>
        /// Masks tested in this class: 0x02000000 (w_di), 0x04000000 (w_prg, w_ev), 0x01000000 and
        /// 0x00800000 (w_prg, w_do), 0x0001 (w_pid, w_act), 0x000c0000 (w_ana), 0xc0000000 and
        /// 0x38000000 (w_act), 0x00400000 (w_ct) and 0x00300000 (w_rem); a clear bit skips its
        /// block without counting as a failure.
        /// </summary>
        private UInt32 op; // 内蔵オプション

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// hd (2000) is written to 0x0912, 0x0914–0x091B, 0x0830 and 0x0832–0x0839, and ld (-1999)
        /// to 0x0913 and 0x0831, so changing either field changes every one of those writes at
        /// once.
        /// </summary>
        private Int16 hd = 2000, ld = -1999;

        //---------------------------
        // Default 値の設定
        //---------------------------
        public SRP30_Default(Priroza fm) : base(fm)
        {
            // 表示器の読み出し
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
           
            // 内蔵オプションの取得
            op = w_infomation.m_op_flg;

            // ComExec is inherited from BaseSetForm and runs only after w_infomation and op have
            // been loaded, so both fields are already set when it runs.
            ComExec(1, true);

        }

        //---------------------------
        // 標準値の設定
        //---------------------------

        public override void Writing()
        {
            // Each step returns true on its first failed access, and that true ends Writing at
            // once, so every later group keeps whatever the device already held. Writing itself
            // returns nothing, so a caller cannot learn from it whether all steps finished.
            if (r_exe())
            {
                return;
            }
           
            if (w_di())
            {
                return;
            }
            // Runs even when r_exe already called w_cntl, so in that case 0x0190 gets its 0 twice
            // with a 200 ms pause each time.
            if (w_cntl())
            {
                return;
            }
            // w_range is the only step that also changes the parent form's model record; a failure
            // in any step before it leaves that record untouched.
            if (w_range())
            {
                return;
            }
            if (w_misc())
            {
                return;
            }
            if (w_fix())
            {
                return;
            }
            if (w_ev())
            {
                return;
            }
            if (w_do())
            {
                return;
            }

            if (w_pid())
            {
                return;
            }
            if (w_ana())
            {
                return;
            }
            if (w_act())
            {
                return;
            }
            if (w_ct())
            {
                return;
            }

            // w_prg is by far the longest step: 9 patterns of 20 steps each, between roughly 3700
            // and 3800 single writes depending on the option bits.
            if (w_prg())
            {
                return;
            }
            if (w_exec())
            {
                return;
            }
  
            if (w_rem())
            {
                return;
            }
            if (w_sqr())
            {
                return;
            }
        }
       
        // 設定値の読み出し    
        private bool r_exe()
        {
            Int16 tmp = 0;

            // Reads one value from 0x0104 into tmp before anything is written; a failed read
            // aborts Writing with nothing changed.
            if (Read_data(0x0104, ref tmp, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            // Only bit 0 of the read value matters: set passes on w_cntl's result, clear returns
            // false and Writing continues with w_di.
            if ((tmp & 0x0001) != 0)
            {
                return w_cntl();
            }
            return false;
        }

        // RUN状態にする       
        private bool w_cntl()
        {
            // The 200 ms pause after the write blocks whichever thread is running Writing.
            if (Write_data(0x0190, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            System.Threading.Thread.Sleep(200);
            return false;
        }

        // デジタル入力の設定
        private bool w_di()
        {
            // 標準値
            int i;

            // 0x0580 and 0x0581 always get 0; the loop index is added to the base address, so i =
            // 1 gives 0x0581.
            for (i = 0; i < 2; i++)
            {
                if (Write_data((Int16)(0x0580 + i), 0, true, false, false, 1) != 0)
                {
                    return true;
                }
            }
            // With bit 0x02000000 five more addresses follow straight on at 0x0582–0x0586, making
            // seven contiguous zeroes in all.
            if ((op & 0x02000000) != 0)
            {
                for (i = 0; i < 5; i++)
                {
                    if (Write_data((Int16)(0x0582 + i), 0, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        // 操作モード
        private bool w_exec()
        {
            // Zeroes six contiguous addresses 0x0805–0x080A; i = 5 gives 0x080A.
            for (int i = 0; i < 6; i++)
            {
                if (Write_data((Int16)(0x0805 + i), 0, true, false, false, 1) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        // プログラムパターン
        private bool w_prg()
        {
            int i, j;

            if (Write_data(0x0800, 1, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0802, 1, true, false, false, 1) != 0)
            {
                return true;
            }
            // The only pause outside the pattern loop comes right after 0x0818 gets 9, before the
            // two zeroes at 0x0819 and 0x081A.
            if (Write_data(0x0818, 9, true, false, false, 1) != 0)
            {
                return true;
            }
            System.Threading.Thread.Sleep(200);
            if (Write_data(0x0819, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x081A, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            // 0x0999 goes to 1 here and back to 0 only after every pattern is done; any failed
            // write in between returns with it still at 1. w_range uses the same 1-then-0 bracket.
            if (Write_data(0x0999, 1, true, false, false, 1) != 0)
            {
                return true;
            }

            // Writes pattern numbers 1–9 to 0x0900; every following write reuses the same
            // addresses on each pass, so the value in 0x0900 is all that separates one pass from
            // the next. Each pass has 14 fixed writes, up to 7 option-gated hd writes and 20 × 20
            // step writes; with all bits set that is 9 × 421 = 3789 writes plus 7 outside the
            // loop.
            for (i = 0; i < 9; i++)
            {
                if (Write_data(0x0900, (Int16)(i + 1), true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0902, 1, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0903, 20, true, false, false, 1) != 0)
                {
                    return true;
                }
                // A 200 ms pause after 0x0903 in every pattern, so the nine passes add 1.8 s of
                // sleeping on top of the one before the loop.
                System.Threading.Thread.Sleep(200);
                if (Write_data(0x0905, 1, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0906, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0907, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0908, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0909, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x090A, 1, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x090B, 20, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x090C, 1, true, false, false, 1) != 0)
                {
                    return true;
                }
                // hd goes to 0x0912 and 0x0914 and ld to 0x0913 on every pattern; the gated writes
                // below extend hd through 0x091B.
                if (Write_data(0x0912, hd, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0913, ld, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0914, hd, true, false, false, 1) != 0)
                {
                    return true;
                }
                // Bit 0x04000000 adds 0x0915, 0x01000000 adds 0x0916–0x0918 and 0x00800000 adds
                // 0x0919–0x091B; these are the same bits that gate the fourth block in w_ev and
                // the output blocks in w_do.
                if ((op & 0x04000000) != 0)
                {
                    if (Write_data(0x0915, hd, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                }
                if ((op & 0x01000000) != 0)
                {
                    if (Write_data(0x0916, hd, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0917, hd, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0918, hd, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                }
                if ((op & 0x00800000) != 0)
                {
                    if (Write_data(0x0919, hd, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x091A, hd, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x091B, hd, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                }


                // Writes step numbers 1–20 to 0x0901, then rewrites the same 19 addresses on each
                // pass: 0 to 0x0950, 1 to 0x0951 and 0x0952, and -1 to the 16 addresses
                // 0x0953–0x0962.
                for (j = 0; j < 20; j++)
                {
                    if (Write_data(0x0901, (Int16)(j + 1), true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0950, 0, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0951, 1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0952, 1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0953, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0954, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0955, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0956, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0957, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0958, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0959, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x095A, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x095B, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x095C, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x095D, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x095E, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x095F, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0960, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0961, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data(0x0962, -1, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                }
            }
            // Clears the 0x0999 value set before the loop; this line is reached only when every
            // pattern and step write has succeeded.
            if (Write_data(0x0999, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            return false;
        }

        // Fixed Function
        private bool w_fix()
        {
            int i;

            // 0x0180 gets 1 before the nine zeroes at 0x0300–0x0308; i = 8 gives 0x0308.
            if (Write_data(0x0180, 1, true, false, false, 1) != 0)
            {
                return true;
            }
            for (i = 0; i < 9; i++)
            {
                if (Write_data((Int16)(0x0300 + i), 0, true, false, false, 1) != 0)
                {
                    return true;
                }
            }

            return false;
        }

        // 内蔵イベント
        private bool w_ev()
        {
            // Event blocks repeat with a stride of 8 from 0x0500. Each block writes a first value
            // at its base, takes its second value at a paired address in 0x0830–0x0833 instead of
            // base + 1, then gets 20 at base + 2 and zeroes at base + 3 to base + 5. The first
            // values are 1, 2, 17 and 0.
            if (Write_data(0x0500, 1, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0830, hd, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0502, 20, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0503, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0504, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0505, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0508, 2, true, false, false, 1) != 0)
            {
                return true;
            }
            // Only the second block pairs ld (-1999) with its address; the others use hd.
            if (Write_data(0x0831, ld, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x050A, 20, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x050B, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x050C, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x050D, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0510, 17, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0832, hd, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0512, 20, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0513, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0514, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0515, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            // The fourth block, 0x0518–0x051D paired with 0x0833, is written only with bit
            // 0x04000000.
            if ((op & 0x04000000) != 0)
            {
                if (Write_data(0x0518, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0833, hd, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x051A, 20, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x051B, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x051C, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x051D, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        // デジタル出力
        private bool w_do()
        {
            // Continues w_ev's block layout. Blocks at 0x0520, 0x0528 and 0x0530, paired with
            // 0x0834–0x0836, need bit 0x01000000. Blocks at 0x0538, 0x0540 and 0x0548, paired with
            // 0x0837–0x0839, need bit 0x00800000. Every block gets 0, hd, 20, 0, 0, 0.
            if ((op & 0x01000000) != 0)
            {
                if (Write_data(0x0520, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0834, hd, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0522, 20, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0523, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0524, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0525, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0528, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0835, hd, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x052A, 20, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x052B, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x052C, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x052D, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0530, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0836, hd, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0532, 20, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0533, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0534, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0535, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
            }
            if ((op & 0x00800000) != 0)
            {
                if (Write_data(0x0538, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0837, hd, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x053A, 20, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x053B, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x053C, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x053D, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0540, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0838, hd, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0542, 20, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0543, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0544, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0545, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0548, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x0839, hd, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x054A, 20, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x054B, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x054C, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x054D, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
            }
            // With neither bit set nothing is written and the method still reports success.
            return false;
        }

        //　PID
        private bool w_pid()
        {
            int i;

            // i steps 0, 8, … 64, giving nine passes of eight contiguous addresses each; i = 16
            // covers 0x0410–0x0417 with 30, 120, 30, 0, 20, 0, 1000, 40, so the first bank spans
            // 0x0400–0x0447.
            for (i = 0; i < 72; i += 8)
            {
                if (Write_data((Int16)(0x0400 + i), 30, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data((Int16)(0x0401 + i), 120, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data((Int16)(0x0402 + i), 30, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data((Int16)(0x0403 + i), 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data((Int16)(0x0404 + i), 20, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data((Int16)(0x0405 + i), 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data((Int16)(0x0406 + i), 1000, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data((Int16)(0x0407 + i), 40, true, false, false, 1) != 0)
                {
                    return true;
                }
                // With op bit 0 a second bank gets the same eight values at 0x0460 + i, spanning
                // 0x0460–0x04A7; it shares i, so both banks advance together pass by pass.
                if ((op & 0x0001) != 0)
                {
                    if (Write_data((Int16)(0x0460 + i), 30, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data((Int16)(0x0461 + i), 120, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data((Int16)(0x0462 + i), 30, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data((Int16)(0x0463 + i), 0, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data((Int16)(0x0464 + i), 20, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data((Int16)(0x0465 + i), 0, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data((Int16)(0x0466 + i), 1000, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                    if (Write_data((Int16)(0x0467 + i), 40, true, false, false, 1) != 0)
                    {
                        return true;
                    }
                }
            }
            // After the banks, 20 and 0 go to 0x04CA and 0x04CB, then nine zeroes go to
            // 0x04C0–0x04C8, so 0x04C9 is not written.
            if (Write_data(0x04CA, 20, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x04CB, 0, true, false, false, 1) != 0)
            {
                return true;
            }

            for (i = 0; i < 9; i++)
            {
                if (Write_data((Int16)(0x04C0 + i), 0, true, false, false, 1) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        // アナログ出力
        private bool w_ana()
        {
            // Either bit 0x00040000 or 0x00080000 is enough to write; with both clear, returning
            // false lets Writing carry on.
            if ((op & 0x000c0000) == 0)
            {
                return false;	// アナログ出力無し
            }
            if (Write_data(0x05A0, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x05A1, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            // 13700 is also written to 0x030B in w_misc and 0x0315 in w_rem.
            if (Write_data(0x05A2, 13700, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x05B4, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x05B5, 1000, true, false, false, 1) != 0)
            {
                return true;
            }
            return false;
        }

        // アラーム関連
        private bool w_act()
        {
            if (Write_data(0x0600, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            // The top two op bits choose 0x0601's value: 00 writes 30 and 10 writes 3, while 01 or
            // 11 leave 0x0601 unwritten and still go on to the next writes.
            if ((op & 0xc0000000) == 0x00000000)
            {
                if (Write_data(0x0601, 30, true, false, false, 1) != 0)
                {
                    return true;
                }
            }
            else if ((op & 0xc0000000) == 0x80000000)
            {
                if (Write_data(0x0601, 3, true, false, false, 1) != 0)
                {
                    return true;
                }
            }
            if (Write_data(0x0608, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0619, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x061A, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            // The second group at 0x0607, 0x0604, 0x0609, 0x061D and 0x061E needs op bit 0, the
            // same bit that adds the second PID bank.
            if ((op & 0x0001) != 0)
            {
                if (Write_data(0x0607, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                // The three bits under 0x38000000 choose 0x0604's value: 0x08000000 gives 30 and
                // 0x18000000 gives 3, while any other pattern, all clear included, skips 0x0604
                // but still writes the rest of the group.
                if ((op & 0x38000000) == 0x08000000)
                {
                    if (Write_data(0x0604, 30, true, false, false, 1) != 0)
                    {
                        return true;		// DV1
                    }
                }
                else if ((op & 0x38000000) == 0x18000000)
                {
                    if (Write_data(0x0604, 3, true, false, false, 1) != 0)
                    {
                        return true;		// DV2
                    }
                }
                if (Write_data(0x0609, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x061D, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
                if (Write_data(0x061E, 0, true, false, false, 1) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        // CT
        private bool w_ct()
        {
            // With bit 0x00400000 set, six addresses that are not contiguous get zeroes: 0x0590,
            // 0x0591, 0x0597–0x0599 and 0x059F.
            if ((op & 0x00400000) == 0)
            {
                return false;	// CT無し
            }

            if (Write_data(0x0590, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0591, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0597, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0598, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0599, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x059F, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            return false;
        }

        // 通信
        private bool w_rem()
        {
            // Either bit of 0x00300000 enables the nine writes; with both clear, returning false
            // moves Writing on to w_sqr.
            if ((op & 0x00300000) == 0)
            {
                return false;	// 通信無し
            }

            if (Write_data(0x0314, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0315, 13700, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0316, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0317, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0318, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0319, 1, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x031F, 1000, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0322, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0323, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            return false;
        }

        // Square Rootパラメータ
        private bool w_sqr()
        {
            // Zeroes 23 contiguous addresses starting at 0x0720.
            for (int i = 0; i < 23; i++)
            {
                if (Write_data((Int16)(0x0720 + i), 0, true, false, false, 1) != 0)
                {
                    return true;
                }
            }
            if (Write_data(0x0736, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            return false;
        }

        // 入出力パラメータ
        private bool w_range()
        {
            // Square Rootのキャリブレーションモードで
            // Default値設定を行うと内部でキャリブレーションが行われ、
            // モードが通常に戻るときに不正な値になるのでモードを解除しておく
            if (Write_data(0x0999, 1, true, false, false, 1) != 0)
            {
                return true;
            }

            // m_disp_rang is cleared only after this write of 5 and the 200 ms pause, so a failure
            // here leaves the model record unchanged.
            if (Write_data(0x0705, 5, true, false, false, 1) != 0)
            {
                return true;
            }
            System.Threading.Thread.Sleep(200);
            // m_machine_type[m_sel_index] は通信中に書き換わることがあるので
            // 逐次アクセスするようにする
            w_infomation.m_disp_rang = false;
            // Stores the whole w_infomation record at the parent's current index, then has the
            // parent run IniTypeWrite. The same pair follows each field change below, so every
            // change is stored right after its device write succeeds.
            this.parent_form.m_machine_type[this.parent_form.m_sel_index] = w_infomation;
            this.parent_form.IniTypeWrite();

            if (Write_data(0x0704, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            // m_disp_unit becomes 1 only after 0x0704 has been written with 0.
            w_infomation.m_disp_unit = (Byte)1;
            this.parent_form.m_machine_type[this.parent_form.m_sel_index] = w_infomation;
            this.parent_form.IniTypeWrite();
            if (Write_data(0x0706, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0712, 1, true, false, false, 1) != 0)
            {
                return true;
            }

            // 0x0707 is written only when m_disp_dp is not already 1; a record already at 1 skips
            // both the device write and the extra IniTypeWrite.
            if (w_infomation.m_disp_dp != 1) // 1桁が標準
            {
                if (Write_data(0x0707, 1, true, false, false, 1) != 0)
                {
                    return true;
                }
                w_infomation.m_disp_dp = 1;
                this.parent_form.m_machine_type[this.parent_form.m_sel_index] = w_infomation;
                this.parent_form.IniTypeWrite();
            }
            // Clears the 0x0999 value set at the start of this method; any earlier failure returns
            // with it still at 1.
            if (Write_data(0x0999, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            return false;
        }
        // その他
        private bool w_misc()
        {
            // Covers addresses from several ranges (0x07xx, 0x030x, 0x05Bx, 0x0611, 0x04xx,
            // 0x081x); before the pause the only nonzero values are 1000 and 13700.
            if (Write_data(0x0700, 1000, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0701, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0702, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x030A, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x030B, 13700, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x05B0, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0611, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x05B1, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x05B2, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            // A 500 ms pause, the longest in this class, between the 0x05B2 write and the 0x04E0
            // group; the writes on either side of it run back to back.
            System.Threading.Thread.Sleep(500);
            if (Write_data(0x04E0, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x04E1, 1, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x04E4, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x04E5, 1, true, false, false, 1) != 0)
            {
                return true;
            }
            // 0x04DF and 0x04FE lie just outside the 0x04E0–0x04E5 group but are written after it.
            if (Write_data(0x04DF, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x04FE, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x0815, 0, true, false, false, 1) != 0)
            {
                return true;
            }
            if (Write_data(0x081F, 1, true, false, false, 1) != 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Releases components only when disposing is true and the container exists, then always
        /// calls the base Dispose so the form's own resources are released too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the form's resources under "$this", then makes the form a fixed dialog with no
        /// minimize box, maximize box or icon; SuspendLayout and ResumeLayout(false) bracket the
        /// changes so they are laid out together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRP30_Default));
            this.SuspendLayout();
            // 
            // SRP30_Default
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRP30_Default";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }
    }
}
