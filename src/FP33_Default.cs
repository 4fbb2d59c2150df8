/*
 * Writes a fixed set of values to numbered registers through the inherited Write_data, after
 * reading one register through Read_data. The constructor takes the selected entry of
 * parent_form.m_machine_type and keeps its m_op_flg bit mask in op. Writing then runs r_exe and
 * the w_ helpers in a fixed order. Each helper returns true as soon as a Write_data call returns
 * nonzero, and Writing stops there, so later groups are skipped while writes already made stay in
 * effect. Bits of op decide which optional register groups are written, and w_range also changes
 * the selected entry and saves it through IniTypeWrite.
 */
using System.Windows.Forms;
using System.Threading;

namespace priroza
{
    public partial class FP33_Default : BaseSetForm
    {
        /// <summary>
        /// Entry of parent_form.m_machine_type at m_sel_index, taken once in the constructor.
        /// w_range changes its display fields and stores it back into that same slot before each
        /// IniTypeWrite call.
        /// </summary>
        private m_infomation w_infomation;
        /// <summary>
        /// Option bit mask taken from m_op_flg at construction and assigned nowhere else, so the
        /// register groups its bits select stay the same for this form's life. Bits used below:
        /// 0x02000000 for extra DI registers, 0x04000000 for SP-4 and the fourth event slot,
        /// 0x01000000 and 0x00800000 for the SP-5..7 and SP-8..10 targets and the matching DO
        /// slots, and 0x00000001 for the second PID and actuator block.
        /// </summary>
        private uint op;

        /// <summary>
        /// Reads the selected entry and its option flags before calling ComExec(1, true). An
        /// m_sel_index outside the range of m_machine_type throws here, before that call is made.
        /// </summary>
        public FP33_Default(Priroza fm)
            : base(fm)
        {
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            op = w_infomation.m_op_flg;

            ComExec(1, true);
        }

        /// <summary>
        /// Runs the register groups in this order and stops at the first helper that returns true.
        /// Nothing undoes earlier groups: a failure in w_pid, for example, leaves the DI, control,
        /// range, misc, fixed, event and DO groups written and skips analog through SQR.
        /// </summary>
        public override void Writing()
        {
            // r_exe may already call w_cntl when bit 0 of register 0x0104 is set. w_cntl runs
            // again after w_di, so in that case 0x0190 is written twice, with two 200 ms pauses.
            if (r_exe()) return;

            if (w_di()) return;
            if (w_cntl()) return;
            if (w_range()) return;
            if (w_misc()) return;
            if (w_fix()) return;
            if (w_ev()) return;
            if (w_do()) return;
            if (w_pid()) return;
            if (w_ana()) return;
            if (w_act()) return;
            if (w_ct()) return;
            if (w_prg()) return;
            if (w_exec()) return;
            if (w_rem()) return;

            if (w_sqr()) return;
        }

        /// <summary>
        /// Returns true to abort when reading register 0x0104 gives a nonzero code. Otherwise, if
        /// bit 0 of the value read is set, it runs w_cntl first and aborts when that write fails.
        /// Example: a value of 0x0003 has bit 0 set, so w_cntl runs; 0x0002 does not.
        /// </summary>
        private bool r_exe()
        {
            short w_reg = 0;
            uint w_ret;
            // w_reg starts at 0 and is filled by reference; only its lowest bit is tested below.
            w_ret = Read_data(0x0104, ref w_reg, 0, true);
            if (w_ret != 0) return true;
            // The && short-circuits, so w_cntl is called only when bit 0 is set, and its failure
            // becomes the true returned here.
            if (((w_reg & 0x0001) != 0) && w_cntl()) return true;
            return false;
        }
        /// <summary>
        /// Writes 0 to register 0x0190, then blocks the calling thread for 200 ms. It returns true
        /// only when the write fails, and in that case the pause is skipped.
        /// </summary>
        private bool w_cntl()
        {
            uint w_ret;

            w_ret = Write_data(0x0190, 0, true);
            if (w_ret != 0) return true;

            Thread.Sleep(200);

            return false;
        }

        /// <summary>
        /// Clears the DI registers to 0. 0x0580 and 0x0581 are always cleared, and 0x0582 through
        /// 0x0586 (0x0582 + 4) only when op has bit 0x02000000, giving a contiguous run of 2 or 7
        /// registers.
        /// </summary>
        private bool w_di()
        {
            uint w_ret;

            for (int i = 0; i < 2; i++)
            {
                w_ret = Write_data((short)(0x0580 + i), 0, true);
                if (w_ret != 0) return true;
            }

            if ((op & 0x02000000) != 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    w_ret = Write_data((short)(0x0582 + i), 0, true);
                    if (w_ret != 0) return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Clears six registers, 0x0805 through 0x080a (0x0805 + 5), and stops at the first failed
        /// write.
        /// </summary>
        private bool w_exec()
        {
            uint w_ret;

            for (int i = 0; i < 6; i++)
            {
                w_ret = Write_data((short)(0x0805 + i), 0, true);
                if (w_ret != 0) return true;
            }

            return false;
        }
        /// <summary>
        /// Writes fixed settings for 9 programs of 20 segments each. Each block of data writes
        /// follows a write of the program number to 0x0900 or the segment number to 0x0901, so new
        /// registers must keep that order. The program loop is bracketed by 0x0999 = 1 and 0x0999 =
        /// 0, the same pair w_range uses.
        /// </summary>
        private bool w_prg()
        {
            uint w_ret;

            //イベント設定
            w_ret = Write_data(0x0800, 0x0001, true);
            if (w_ret != 0) return true;

            //一括/個別設定
            w_ret = Write_data(0x0802, 0x0001, true);
            if (w_ret != 0) return true;

            //ＰＧＭステップ数
            w_ret = Write_data(0x0818, 9, true);
            // The step count of 9 written here matches the 9 iterations of the program loop below.
            if (w_ret != 0) return true;

            //待機
            System.Threading.Thread.Sleep(200);

            //動作モード
            w_ret = Write_data(0x0819, 0, true);
            if (w_ret != 0) return true;

            //繰返し動作
            w_ret = Write_data(0x081a, 0, true);
            if (w_ret != 0) return true;

            // 0x0999 is set to 1 before the program loop and back to 0 at the end. A failed write
            // inside the loop returns early and skips the reset, leaving 0x0999 at 1.
            w_ret = Write_data(0x0999, 0x0001, true);
            if (w_ret != 0) return true;

            // i runs from 0 to 8, so 0x0900 receives the 1-based program numbers 1 to 9.
            for (int i = 0; i < 9; i++)
            {
                // Each program costs 14 fixed writes, up to 7 optional SP writes and 400 segment
                // writes, plus one 200 ms pause. The nine programs therefore spend at least 1.8 s
                // in sleep alone.
                w_ret = Write_data(0x0900, (short)(i + 1), true);
                if (w_ret != 0) return true;

                //終了待機時間
                w_ret = Write_data(0x0902, 0x0001, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x0903, 20, true);
                if (w_ret != 0) return true;

                //待機
                System.Threading.Thread.Sleep(200);

                //ＰＶ−０
                w_ret = Write_data(0x0905, 0x0001, true);
                if (w_ret != 0) return true;

                //調節出力０
                w_ret = Write_data(0x0906, 0, true);
                if (w_ret != 0) return true;

                //イベント出力０
                w_ret = Write_data(0x0907, 0, true);
                if (w_ret != 0) return true;

                //調節出力２
                w_ret = Write_data(0x0908, 0, true);
                if (w_ret != 0) return true;

                //調節出力３
                w_ret = Write_data(0x0909, 0, true);
                if (w_ret != 0) return true;

                //レベルＤＯ出力
                w_ret = Write_data(0x090a, 0x0001, true);
                if (w_ret != 0) return true;

                //待機時間
                w_ret = Write_data(0x090b, 20, true);
                if (w_ret != 0) return true;

                //繰返し動作
                w_ret = Write_data(0x090c, 0x0001, true);
                if (w_ret != 0) return true;

                //目標値ＳＰ−１
                w_ret = Write_data(0x090a + 8, 2000, true);
                if (w_ret != 0) return true;

                //目標値ＳＰ−２
                w_ret = Write_data(0x090b + 8, -1999, true);
                if (w_ret != 0) return true;

                //目標値ＳＰ−３
                w_ret = Write_data(0x090c + 8, 2000, true);
                if (w_ret != 0) return true;

                // SP targets sit at base + 8: SP-1 goes to 0x090a + 8 = 0x0912 and SP-10 to 0x0913
                // + 8 = 0x091b, past the 0x090a..0x090c registers written above. SP-1..3 are
                // always written. SP-4 needs bit 0x04000000, SP-5..7 need bit 0x01000000 and
                // SP-8..10 need bit 0x00800000, the same bits that gate the event and DO slots in
                // w_ev and w_do.
                if ((op & 0x04000000) != 0)
                {
                    //目標値ＳＰ−４
                    w_ret = Write_data(0x090d + 8, 2000, true);
                    if (w_ret != 0) return true;
                }

                if ((op & 0x01000000) != 0)
                {
                    //目標値ＳＰ−５
                    w_ret = Write_data(0x090e + 8, 2000, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ−６
                    w_ret = Write_data(0x090f + 8, 2000, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ−７
                    w_ret = Write_data(0x0910 + 8, 2000, true);
                    if (w_ret != 0) return true;
                }

                if ((op & 0x00800000) != 0)
                {
                    //目標値ＳＰ−８
                    w_ret = Write_data(0x0911 + 8, 2000, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ−９
                    w_ret = Write_data(0x0912 + 8, 2000, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ−１０
                    w_ret = Write_data(0x0913 + 8, 2000, true);
                    if (w_ret != 0) return true;
                }

                //各セグメント
                for (int j = 0; j < 20; j++)
                {
                    // j runs from 0 to 19, so segments 1 to 20 are selected in turn. Each
                    // selection is followed by 19 writes to 0x0950..0x0962, giving 20 writes per
                    // segment and 400 per program.
                    w_ret = Write_data(0x0901, (short)(j + 1), true);
                    if (w_ret != 0) return true;

                    //時間
                    w_ret = Write_data(0x0950, 0, true);
                    if (w_ret != 0) return true;

                    //ＰＩＤ番号
                    w_ret = Write_data(0x0951, 1, true);
                    if (w_ret != 0) return true;

                    //イベント出力
                    w_ret = Write_data(0x0952, 1, true);
                    if (w_ret != 0) return true;

                    //調節出力２
                    w_ret = Write_data(0x0953, -1, true);
                    if (w_ret != 0) return true;

                    //調節出力３
                    w_ret = Write_data(0x0954, -1, true);
                    if (w_ret != 0) return true;

                    //レベルＤＯ
                    w_ret = Write_data(0x0955, -1, true);
                    if (w_ret != 0) return true;

                    //始端ＳＰ
                    w_ret = Write_data(0x0956, -1, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ-１
                    w_ret = Write_data(0x0957, -1, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ-２
                    w_ret = Write_data(0x0958, -1, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ-３
                    w_ret = Write_data(0x0959, -1, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ-４
                    w_ret = Write_data(0x095a, -1, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ-５
                    w_ret = Write_data(0x095b, -1, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ-６
                    w_ret = Write_data(0x095c, -1, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ-７
                    w_ret = Write_data(0x095d, -1, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ-８
                    w_ret = Write_data(0x095e, -1, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ-９
                    w_ret = Write_data(0x095f, -1, true);
                    if (w_ret != 0) return true;

                    //目標値ＳＰ-１０
                    w_ret = Write_data(0x0960, -1, true);
                    if (w_ret != 0) return true;

                    // 0x0961 and 0x0962 complete the 0x0950..0x0962 run of the segment block and,
                    // like the targets above, receive -1.
                    w_ret = Write_data(0x0961, -1, true);
                    if (w_ret != 0) return true;

                    w_ret = Write_data(0x0962, -1, true);
                    if (w_ret != 0) return true;

                }
            }

            // Closes the 0x0999 bracket after all 9 programs; this write is reached only when no
            // write in the loop failed.
            w_ret = Write_data(0x0999, 0x0000, true);
            if (w_ret != 0) return true;

            return false;
        }

        /// <summary>
        /// Writes 1 to 0x0180, then clears the nine registers 0x0300 through 0x0308 (0x0300 + 8).
        /// </summary>
        private bool w_fix()
        {
            uint w_ret;

            //定置制御
            w_ret = Write_data(0x0180, 0x0001, true);
            if (w_ret != 0) return true;

            for (int i = 0; i < 9; i++)
            {
                w_ret = Write_data((short)(0x0300 + i), 0, true);
                if (w_ret != 0) return true;
            }


            return false;
        }

        /// <summary>
        /// Writes event slots laid out on a stride of 8 from 0x0500: 0x0500, 0x0508, 0x0510 and,
        /// with op bit 0x04000000, 0x0518. Each slot gets a value at its base, 20 at base + 2 and
        /// zeros at base + 3..5, plus one value in 0x0830 + slot number. Example: 0x0510 is slot
        /// (0x0510 - 0x0500) / 8 = 2, so its companion is 0x0832. w_do continues the same layout.
        /// </summary>
        private bool w_ev()
        {
            uint w_ret;

            // type , dwell
            w_ret = Write_data(0x0500, 0x0001, true);
            if (w_ret != 0) return true;
            w_ret = Write_data(0x0830, 2000, true);
            if (w_ret != 0) return true;

            // HH point
            w_ret = Write_data(0x0502, 20, true);
            if (w_ret != 0) return true;
            // Lmatch,Smatch,AST
            w_ret = Write_data(0x0503, 0, true);
            if (w_ret != 0) return true;
            w_ret = Write_data(0x0504, 0, true);
            if (w_ret != 0) return true;
            w_ret = Write_data(0x0505, 0, true);
            if (w_ret != 0) return true;
            // delay
            w_ret = Write_data(0x0508, 0x0002, true);
            if (w_ret != 0) return true;
            // dwell
            w_ret = Write_data(0x0831, -1999, true);
            if (w_ret != 0) return true;

            // LH point
            w_ret = Write_data(0x050a, 20, true);
            if (w_ret != 0) return true;
            // Lmatch,Smatch,AST
            w_ret = Write_data(0x050b, 0, true);
            if (w_ret != 0) return true;
            w_ret = Write_data(0x050c, 0, true);
            if (w_ret != 0) return true;
            w_ret = Write_data(0x050d, 0, true);
            if (w_ret != 0) return true;
            // delay
            w_ret = Write_data(0x0510, 13, true);
            if (w_ret != 0) return true;
            // dwell
            w_ret = Write_data(0x0832, 2000, true);
            if (w_ret != 0) return true;

            // L point
            w_ret = Write_data(0x0512, 20, true);
            if (w_ret != 0) return true;
            // Lmatch,Smatch,AST
            w_ret = Write_data(0x0513, 0, true);
            if (w_ret != 0) return true;
            w_ret = Write_data(0x0514, 0, true);
            if (w_ret != 0) return true;
            w_ret = Write_data(0x0515, 0, true);
            if (w_ret != 0) return true;

            // Only this fourth slot depends on op. Without bit 0x04000000, 0x0518..0x051d and
            // 0x0833 are not written.
            if ((op & 0x04000000) != 0)
            {
                // ilp unit0
                w_ret = Write_data(0x0518, 0, true);
                if (w_ret != 0) return true;
                // dwell
                w_ret = Write_data(0x0833, 2000, true);
                if (w_ret != 0) return true;
                // display point
                w_ret = Write_data(0x051a, 20, true);
                if (w_ret != 0) return true;
                // Lmatch,Smatch,AST
                w_ret = Write_data(0x051b, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x051c, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x051d, 0, true);
                if (w_ret != 0) return true;
            }

            return false;
        }

        /// <summary>
        /// Continues the w_ev slot layout for six more slots. 0x0520, 0x0528 and 0x0530 with
        /// 0x0834..0x0836 need bit 0x01000000; 0x0538, 0x0540 and 0x0548 with 0x0837..0x0839 need
        /// bit 0x00800000. Example: 0x0540 is slot 64 / 8 = 8, so its companion is 0x0838. With
        /// neither bit set, nothing is written and the method returns false.
        /// </summary>
        private bool w_do()
        {
            uint w_ret;

            if ((op & 0x01000000) != 0)
            {
                // SUB1 H
                w_ret = Write_data(0x0520, 0, true);
                if (w_ret != 0) return true;
                // dwell
                w_ret = Write_data(0x0834, 2000, true);
                if (w_ret != 0) return true;
                // display point
                w_ret = Write_data(0x0522, 20, true);
                if (w_ret != 0) return true;
                // Lmatch,Smatch,AST
                w_ret = Write_data(0x0523, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x0524, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x0525, 0, true);
                if (w_ret != 0) return true;

                // SUB1 L
                w_ret = Write_data(0x0528, 0, true);
                if (w_ret != 0) return true;
                // dwell
                w_ret = Write_data(0x0835, 2000, true);
                if (w_ret != 0) return true;
                // display point
                w_ret = Write_data(0x052a, 20, true);
                if (w_ret != 0) return true;
                // Lmatch,Smatch,AST
                w_ret = Write_data(0x052b, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x052c, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x052d, 0, true);
                if (w_ret != 0) return true;

                // SUB2 H
                w_ret = Write_data(0x0530, 0, true);
                if (w_ret != 0) return true;
                // dwell
                w_ret = Write_data(0x0836, 2000, true);
                if (w_ret != 0) return true;
                // display point
                w_ret = Write_data(0x0532, 20, true);
                if (w_ret != 0) return true;
                // Lmatch,Smatch,AST
                w_ret = Write_data(0x0533, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x0534, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x0535, 0, true);
                if (w_ret != 0) return true;
            }

            if ((op & 0x00800000) != 0)
            {
                // SUB2 L
                w_ret = Write_data(0x0538, 0, true);
                if (w_ret != 0) return true;
                // dwell
                w_ret = Write_data(0x0837, 2000, true);
                if (w_ret != 0) return true;
                // display point
                w_ret = Write_data(0x053a, 20, true);
                if (w_ret != 0) return true;
                // Lmatch,Smatch,AST
                w_ret = Write_data(0x053b, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x053c, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x053d, 0, true);
                if (w_ret != 0) return true;

                // SUB3 H
                w_ret = Write_data(0x0540, 0, true);
                if (w_ret != 0) return true;
                // dwell
                w_ret = Write_data(0x0838, 2000, true);
                if (w_ret != 0) return true;
                // display point
                w_ret = Write_data(0x0542, 20, true);
                if (w_ret != 0) return true;
                // Lmatch,Smatch,AST
                w_ret = Write_data(0x0543, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x0544, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x0545, 0, true);
                if (w_ret != 0) return true;

                // SUB3 L
                w_ret = Write_data(0x0548, 0, true);
                if (w_ret != 0) return true;
                // dwell
                w_ret = Write_data(0x0839, 2000, true);
                if (w_ret != 0) return true;
                // display point
                w_ret = Write_data(0x054a, 20, true);
                if (w_ret != 0) return true;
                // Lmatch,Smatch,AST
                w_ret = Write_data(0x054b, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x054c, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x054d, 0, true);
                if (w_ret != 0) return true;
            }

            return false;
        }

        /// <summary>
        /// Writes 9 PID sets of 8 registers each. The first block covers 0x0400..0x0447, and when
        /// op bit 0x00000001 is set, a second block with the same values covers 0x0460..0x04a7.
        /// Afterwards it writes 0x04ca and 0x04cb and clears 0x04c0..0x04c8, none of which overlap
        /// the PID blocks.
        /// </summary>
        private bool w_pid()
        {
            uint w_ret;

            // i takes the values 0, 8, ..., 64, ending before 9 * 8 = 72; the last set ends at
            // 0x0407 + 64 = 0x0447. The stride of 8 must equal the number of registers written per
            // set.
            for (int i = 0; i < (9 * 8); i += 8)
            {
                // ProportionalBand
                w_ret = Write_data((short)(0x0400 + i), 30, true);
                if (w_ret != 0) return true;
                // IntegralTime
                w_ret = Write_data((short)(0x0401 + i), 120, true);
                if (w_ret != 0) return true;
                // DerivativeTime
                w_ret = Write_data((short)(0x0402 + i), 30, true);
                if (w_ret != 0) return true;
                // OutputHighLimit
                w_ret = Write_data((short)(0x0403 + i), 0, true);
                if (w_ret != 0) return true;
                // OutputLowLimit
                w_ret = Write_data((short)(0x0404 + i), 20, true);
                if (w_ret != 0) return true;
                // Manual reset
                w_ret = Write_data((short)(0x0405 + i), 0, true);
                if (w_ret != 0) return true;
                // Control point bias
                w_ret = Write_data((short)(0x0406 + i), 1000, true);
                if (w_ret != 0) return true;
                // Output gradient limiter
                w_ret = Write_data((short)(0x0407 + i), 40, true);
                if (w_ret != 0) return true;

                // The second block is written in the same iteration as the first, so set i of both
                // blocks is done before set i + 1. The test gives the same result on every pass
                // because op never changes.
                if ((op & 0x00000001) != 0)
                {
                    // ProportionalBand
                    w_ret = Write_data((short)(0x0460 + i), 30, true);
                    if (w_ret != 0) return true;
                    // IntegralTime
                    w_ret = Write_data((short)(0x0461 + i), 120, true);
                    if (w_ret != 0) return true;
                    // DerivativeTime
                    w_ret = Write_data((short)(0x0462 + i), 30, true);
                    if (w_ret != 0) return true;
                    // OutputHighLimit
                    w_ret = Write_data((short)(0x0463 + i), 0, true);
                    if (w_ret != 0) return true;
                    // OutputLowLimit
                    w_ret = Write_data((short)(0x0464 + i), 20, true);
                    if (w_ret != 0) return true;
                    // Manual reset
                    w_ret = Write_data((short)(0x0465 + i), 0, true);
                    if (w_ret != 0) return true;
                    // Control point bias
                    w_ret = Write_data((short)(0x0466 + i), 1000, true);
                    if (w_ret != 0) return true;
                    // Output gradient limiter
                    w_ret = Write_data((short)(0x0467 + i), 40, true);
                    if (w_ret != 0) return true;
                }
            }

            // Proportional Cycle Time
            w_ret = Write_data(0x04ca, 20, true);
            if (w_ret != 0) return true;

            // Control action
            w_ret = Write_data(0x04cb, 0, true);
            if (w_ret != 0) return true;

            // i runs from 0 to 8, clearing 0x04c0 through 0x04c8, which stops just short of 0x04ca
            // written above.
            for (int i = 0; i < 9; i++)
            {
                // Heating side minimum
                w_ret = Write_data((short)(0x04c0 + i), 0, true);
                if (w_ret != 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the analog group only when op has either bit of 0x000c0000 (0x00040000,
        /// 0x00080000 or both). Otherwise nothing is written and the method returns false.
        /// </summary>
        private bool w_ana()
        {
            uint w_ret;

            if ((op & 0x000c0000) != 0)
            {
                // unit
                w_ret = Write_data(0x05a0, 0, true);
                if (w_ret != 0) return true;
                // decimal point
                w_ret = Write_data(0x05a1, 0, true);
                if (w_ret != 0) return true;
                // scale high
                w_ret = Write_data(0x05a2, 13700, true);
                if (w_ret != 0) return true;
                // An-OUT1 interlock
                w_ret = Write_data(0x05b4, 0, true);
                if (w_ret != 0) return true;
                // relay delay
                w_ret = Write_data(0x05b5, 1000, true);
                if (w_ret != 0) return true;
            }

            return false;
        }

        /// <summary>
        /// Writes the LH actuator registers 0x0600, 0x0601, 0x0608, 0x0619 and 0x061a. When op bit
        /// 0x00000001 is set, it also writes the matching H registers 0x0607, 0x0604, 0x0609,
        /// 0x061d and 0x061e. The value for 0x0601 comes from a two-bit field of op, and the value
        /// for 0x0604 from a three-bit field.
        /// </summary>
        private bool w_act()
        {
            uint w_ret;
            // LH FIXD
            w_ret = Write_data(0x0600, 0, true);
            if (w_ret != 0) return true;

            // For the field op & 0xc0000000, a value of 0 writes 30 to 0x0601 and 0x80000000
            // writes 3. The values 0x40000000 and 0xc0000000 write nothing to 0x0601.
            if ((op & 0xc0000000) == 0)
            {
                // AST
                w_ret = Write_data(0x0601, 30, true);
                if (w_ret != 0) return true;
            }
            else if ((op & 0xc0000000) == 0x80000000)
            {
                // PV mode
                w_ret = Write_data(0x0601, 3, true);
                if (w_ret != 0) return true;
            }

            // scale range high (LH)
            w_ret = Write_data(0x0608, 0, true);
            if (w_ret != 0) return true;

            // Timed RL
            w_ret = Write_data(0x0619, 0, true);
            if (w_ret != 0) return true;
            // RL SV
            w_ret = Write_data(0x061a, 0, true);
            if (w_ret != 0) return true;

            // Bit 0x00000001 is the same bit that enables the second PID block in w_pid.
            if ((op & 0x00000001) != 0)
            {
                // H FIXD
                w_ret = Write_data(0x0607, 0, true);
                if (w_ret != 0) return true;
                // For the field op & 0x38000000, 0x08000000 writes 30 to 0x0604 and 0x18000000
                // writes 3; the other six values write nothing there. Example: op = 0x18000001
                // passes the bit-0 test above and selects 3.
                if ((op & 0x38000000) == 0x08000000)
                {
                    // AST
                    w_ret = Write_data(0x0604, 30, true);
                    if (w_ret != 0) return true;
                }
                else if ((op & 0x38000000) == 0x18000000)
                {
                    // PV mode
                    w_ret = Write_data(0x0604, 3, true);
                    if (w_ret != 0) return true;
                }

                // scale range high (H)
                w_ret = Write_data(0x0609, 0, true);
                if (w_ret != 0) return true;

                // Timed RL
                w_ret = Write_data(0x061d, 0, true);
                if (w_ret != 0) return true;
                // RL SV
                w_ret = Write_data(0x061e, 0, true);
                if (w_ret != 0) return true;
            }


            return false;
        }

        /// <summary>
        /// With op bit 0x00400000, clears 0x0590, 0x0591, 0x0597..0x0599 and 0x059f. 0x0592..0x0596
        /// and 0x059a..0x059e are not written.
        /// </summary>
        private bool w_ct()
        {
            uint w_ret;

            if ((op & 0x00400000) != 0)
            {
                w_ret = Write_data(0x0590, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x0591, 0, true);
                if (w_ret != 0) return true;

                w_ret = Write_data(0x0597, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x0598, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x0599, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x059f, 0, true);
                if (w_ret != 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Runs only when op has either bit of 0x00300000. It writes 0x0314..0x0319, 0x031f, 0x0322
        /// and 0x0323, leaving 0x031a..0x031e and 0x0320..0x0321 unwritten.
        /// </summary>
        private bool w_rem()
        {
            uint w_ret;

            if ((op & 0x00300000) != 0)
            {
                // SV limiter low
                w_ret = Write_data(0x0314, 0, true);
                if (w_ret != 0) return true;
                // SV limiter high
                w_ret = Write_data(0x0315, 13700, true);
                if (w_ret != 0) return true;
                // Multi-SV function
                w_ret = Write_data(0x0316, 0, true);
                if (w_ret != 0) return true;
                // SV tracking
                w_ret = Write_data(0x0317, 0, true);
                if (w_ret != 0) return true;
                // PV SV select
                w_ret = Write_data(0x0318, 0, true);
                if (w_ret != 0) return true;
                // Ratio/bias SV unit
                w_ret = Write_data(0x0319, 1, true);
                if (w_ret != 0) return true;
                // Ratio/bias SV
                w_ret = Write_data(0x031f, 1000, true);
                if (w_ret != 0) return true;

                w_ret = Write_data(0x0322, 0, true);
                if (w_ret != 0) return true;
                w_ret = Write_data(0x0323, 0, true);
                if (w_ret != 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Clears 23 consecutive registers, 0x0720 through 0x0736 (0x0720 + 22), then writes 0 to
        /// 0x0736 once more.
        /// </summary>
        private bool w_sqr()
        {
            uint w_ret;

            for (int i = 0; i < 23; i++)
            {
                w_ret = Write_data((short)(0x0720 + i), 0, true);
                if (w_ret != 0) return true;
            }

            w_ret = Write_data(0x0736, 0, true);
            if (w_ret != 0) return true;

            return false;
        }

        /// <summary>
        /// Sets 0x0999 to 1, writes 5 to 0x0705, then writes the unit, range and decimal-point
        /// registers before setting 0x0999 back to 0. After each successful write it changes a
        /// display field of w_infomation, stores it into parent_form.m_machine_type[m_sel_index]
        /// and calls IniTypeWrite. The saved entry therefore shows only the steps completed before
        /// a failure. A failure returns early without writing 0x0999 = 0.
        /// </summary>
        private bool w_range()
        {
            uint w_ret;

            //分解能設定モード
            w_ret = Write_data(0x0999, 1, true);
            if (w_ret != 0) return true;

            /*Status Flagリセット*/
            w_ret = Write_data(0x0705, 5, true);
            if (w_ret != 0) return true;

            // The 200 ms pause comes after the 0x0705 write and before m_disp_rang is cleared and
            // saved.
            Thread.Sleep(200);
            w_infomation.m_disp_rang = false;
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
            // This save happens before 0x0704 is written. If the unit write then fails, the stored
            // entry already has m_disp_rang false while m_disp_unit is unchanged.
            parent_form.IniTypeWrite();

            //工学量単位
            w_ret = Write_data(0x0704, 0, true);
            if (w_ret != 0) return true;
            // The entry records 1 for the unit after 0x0704 receives 0, and is saved by a second
            // IniTypeWrite call.
            w_infomation.m_disp_unit = 1;
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
            parent_form.IniTypeWrite();

            w_ret = Write_data(0x0706, 0, true);
            if (w_ret != 0) return true;

            w_ret = Write_data(0x071a, -1370, true);
            if (w_ret != 0) return true;
            w_ret = Write_data(0x071b, 15070, true);
            if (w_ret != 0) return true;

            //小数点位置
            w_ret = Write_data(0x0712, 0x0001, true);
            if (w_ret != 0) return true;
            // 0x0707 and the third save run only when m_disp_dp is not already 1. When it is 1,
            // the register is not written and IniTypeWrite is called only twice in this method.
            if (w_infomation.m_disp_dp != 1)
            {
                //LＤＰ
                w_ret = Write_data(0x0707, 1, true);
                if (w_ret != 0) return true;
                w_infomation.m_disp_dp = 1;
                parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
                parent_form.IniTypeWrite();
            }

            //分解能設定モード
            w_ret = Write_data(0x0999, 0, true);
            // Closes the 0x0999 bracket opened at the start; this write is reached only when every
            // write above succeeded.
            if (w_ret != 0) return true;
            return false;
        }

        /// <summary>
        /// Writes fixed values to scattered registers in three groups: 0x0700..0x0702; then 0x030a,
        /// 0x030b, 0x05b0, 0x0611, 0x05b1 and 0x05b2; then 0x04e0, 0x04e1, 0x04e4 and 0x04e5. A 500
        /// ms pause separates the second and third groups. The first failed write returns true and
        /// skips the rest, including the pause if it fails before it.
        /// </summary>
        private bool w_misc()
        {
            uint w_ret;
            w_ret = Write_data(0x0700, 1000, true);
            if (w_ret != 0) return true;
            w_ret = Write_data(0x0701, 0, true);
            if (w_ret != 0) return true;
            w_ret = Write_data(0x0702, 0, true);
            if (w_ret != 0) return true;

            //PV LOW-CUT
            w_ret = Write_data(0x030a, 0, true);
            if (w_ret != 0) return true;
            //PV LOW-CUT range
            w_ret = Write_data(0x030b, 13700, true);
            if (w_ret != 0) return true;

            //PV-d
            w_ret = Write_data(0x05b0, 0, true);
            if (w_ret != 0) return true;

            //EIオフセット
            w_ret = Write_data(0x0611, 0, true);
            if (w_ret != 0) return true;

            //PV-5 ADJ
            w_ret = Write_data(0x05b1, 0, true);
            if (w_ret != 0) return true;
            //PV-5-e
            w_ret = Write_data(0x05b2, 0, true);
            if (w_ret != 0) return true;

            // Blocks the calling thread for 500 ms, the longest pause in this form; the 0x04e0
            // group starts only after it.
            System.Threading.Thread.Sleep(500);

            //primary set value filter
            w_ret = Write_data(0x04e0, 0, true);
            if (w_ret != 0) return true;
            //primary set on derivation
            w_ret = Write_data(0x04e1, 1, true);
            if (w_ret != 0) return true;

            //PV DP ADVANCE
            w_ret = Write_data(0x04e4, 0, true);
            if (w_ret != 0) return true;
            //PV DP FILTER
            w_ret = Write_data(0x04e5, 1, true);
            if (w_ret != 0) return true;

            return false;
        }

        
    }
}
