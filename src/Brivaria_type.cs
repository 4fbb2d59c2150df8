/*
 * Keeps a fixed-capacity, stack-like list of m_infomation records, each carrying fixed-size
 * status, monitor and graph arrays plus message strings. Records fill slots 0 to Count-1 with no
 * gaps. Add copies a record into the next free slot, Remove shifts later records down one slot and
 * resets the vacated one, and Clear resets every slot. Remove finds the end of the records by a
 * null m_type_name in the following slot, so the reset values and the spare slot allocated past
 * capacity are what stop its shifting. Clone builds a same-capacity list by re-adding each record,
 * and TypeNameGet maps a type name to a display name apart from any stored record.
 */
using System;

namespace priroza
{
    /// <summary>
    /// m_infomation is a value type: the constructor writes fields of freshly allocated array
    /// elements without creating objects. Reading a slot therefore copies its scalar fields while
    /// sharing its arrays with the stored slot.
    /// </summary>
    public class Brivaria_type : ICloneable
    {
		/// <summary>
		/// Length of every record's m_status_com array; Add, Remove, Clear and the indexer setter
		/// loop over exactly this many entries.
		/// </summary>
		public const int STATUS_SIZE = 23;
		/// <summary>
		/// Length of every record's m_monitor_com array, used as the loop bound in the same four
		/// places.
		/// </summary>
		public const int MONITER_SIZE = 8;
		/// <summary>
		/// Length of each of the seven per-record graph arrays; every copy reads this many entries
		/// from its source, so a source record's graph arrays need at least this length.
		/// </summary>
		public const int GRAPH_SIZE = 241;
        /// <summary>
        /// Also the index of the next free slot: Add writes at cnt and then increments it, and
        /// Remove decrements it, keeping records in slots 0 to cnt-1.
        /// </summary>
        private int cnt;           //  要素数
        /// <summary>
        /// Capacity; Add refuses once cnt reaches it, while m_info holds one slot more than this.
        /// </summary>
        private int maxsize;       //  スタック配列の大きさ

		/// <summary>
		/// AC監視モニタ値データ格納構造体
		/// </summary>
		public m_infomation[] m_info;

        //  スタックとしての配列管理の初期化
        public Brivaria_type(int size)
        {
            // The array is sized at capacity plus one. Add never fills the extra last slot, so its
            // m_type_name stays null. Remove's look-ahead at i + 1 then stays inside the array and
            // finds an end marker even when the list is full.
            maxsize = size;
            cnt = 0;
			
			m_info = new m_infomation[ maxsize + 1 ];
			for( int i=0; i<maxsize + 1; i++ )
			{
				// Every slot, the spare included, gets its arrays up front, so Remove and Clear
				// can write into them field by field without checking for null.
				m_info[i].m_moni_flg = false;
				m_info[i].err_flg = 0x00;
				m_info[i].m_status_com = new m_status[STATUS_SIZE];
				m_info[i].m_monitor_com = new m_monitor_data[MONITER_SIZE];

				m_info[i].m_graph_time = new string[GRAPH_SIZE];
				m_info[i].m_graph_pv   = new int[GRAPH_SIZE];
				m_info[i].m_graph_sv   = new int[GRAPH_SIZE];
				m_info[i].m_graph_out1 = new short[GRAPH_SIZE];
				m_info[i].m_graph_out2 = new short[GRAPH_SIZE];
				m_info[i].m_graph_ptn  = new short[GRAPH_SIZE];
				m_info[i].m_graph_step = new short[GRAPH_SIZE];
			}
        }

		//		インスタンスをクローンして返す
		public object Clone()
		{
			// The copy has the same capacity and receives the records through Add, so each record
			// gets freshly allocated arrays and comes back with m_moni_flg false. Slots at or past
			// Count are not carried over.
			Brivaria_type copy = new Brivaria_type( this.maxsize );
			for(int i=0; i<this.Count; i++ )
			{
				copy.Add( m_info[i] );
			}

			return copy;
		}

        /// <summary>
        /// （プロパティ）
        /// スタック内の現在の要素数を返す
        /// </summary>
        public int Count
        {
            get { return this.cnt; }
        }
        //  スタックにデータを加える
        public bool Add(m_infomation data)
        {
            // Returns false and leaves the list unchanged once cnt equals maxsize; with capacity
            // 4, the fifth Add returns false.
            if ((this.cnt < 0) || (this.cnt >= maxsize))
            {
                return false;
            }

			// The slot is replaced by a new default record, dropping the arrays the constructor
			// allocated for it. Every array is allocated again below, so the stored record shares
			// no array with data.
			m_info[cnt] = new m_infomation();

			// m_type_name, m_disp_name and the m_alt_ms and m_do_ms strings are dereferenced with
			// no null check, so data must have all of them set or Add throws before cnt is
			// incremented.
			m_info[cnt].m_type_name = (string)data.m_type_name.Clone();

			m_info[cnt].m_disp_name = (string)data.m_disp_name.Clone();

			m_info[cnt].m_no = data.m_no;

			m_info[cnt].m_sub = data.m_sub;

			m_info[cnt].m_op_flg = data.m_op_flg;

			m_info[cnt].m_op_23a_flg = data.m_op_23a_flg;

			m_info[cnt].m_prog_flg = data.m_prog_flg;

			m_info[cnt].m_disp_rang = data.m_disp_rang;

			m_info[cnt].m_disp_unit = data.m_disp_unit;

			m_info[cnt].m_disp_dp = data.m_disp_dp;

			m_info[cnt].m_disp_scl = data.m_disp_scl;

			m_info[cnt].m_disp_sch = data.m_disp_sch;

			m_info[cnt].m_graph_top = data.m_graph_top;

			m_info[cnt].m_graph_bottom = data.m_graph_bottom;

			m_info[cnt].m_graph_rate = data.m_graph_rate;

			m_info[cnt].m_graph_cnt = data.m_graph_cnt;

			m_info[cnt].m_moni_flg = false;	// ★必ず停止で

			m_info[cnt].err_flg = data.err_flg;

			m_info[cnt].m_monitor_com = new m_monitor_data[MONITER_SIZE];
			// A null m_monitor_com in data leaves all MONITER_SIZE new entries at their defaults.
			if( data.m_monitor_com != null )
			{
				for( int i=0; i<MONITER_SIZE; i++ )
				{
					// Copying stops at the first entry with a null com_adress, so entries after a
					// gap are dropped: with addresses in entries 0, 1 and 3, only 0 and 1 are
					// copied.
					if( data.m_monitor_com[i].com_adress == null )
						break;

					m_info[cnt].m_monitor_com[i].com_adress = data.m_monitor_com[i].com_adress;

					m_info[cnt].m_monitor_com[i].graph_flg = data.m_monitor_com[i].graph_flg;

					m_info[cnt].m_monitor_com[i].data = data.m_monitor_com[i].data;

					m_info[cnt].m_monitor_com[i].dp = data.m_monitor_com[i].dp;
				}
			}

			// Fresh graph arrays are allocated here and filled position by position in the loop
			// below.
			m_info[cnt].m_graph_time = new string[GRAPH_SIZE];
			m_info[cnt].m_graph_sv = new int[GRAPH_SIZE];
			m_info[cnt].m_graph_pv = new int[GRAPH_SIZE];

			m_info[cnt].m_graph_out1 = new short[GRAPH_SIZE];
			m_info[cnt].m_graph_out2 = new short[GRAPH_SIZE];
			m_info[cnt].m_graph_ptn = new short[GRAPH_SIZE];
			m_info[cnt].m_graph_step = new short[GRAPH_SIZE];

			// Unlike the monitor and status loops, this one copies all GRAPH_SIZE positions with
			// no early stop.
			for( int i=0; i<GRAPH_SIZE; i++ )
			{
				// A null time stays null in the new array instead of being cloned.
				if( data.m_graph_time[i] != null )
				{
					m_info[cnt].m_graph_time[i] = (string)data.m_graph_time[i].Clone();
				}

				m_info[cnt].m_graph_pv[i] = data.m_graph_pv[i];
				m_info[cnt].m_graph_sv[i] = data.m_graph_sv[i];
				m_info[cnt].m_graph_out1[i] = data.m_graph_out1[i];
				m_info[cnt].m_graph_out2[i] = data.m_graph_out2[i];
				m_info[cnt].m_graph_ptn[i] = data.m_graph_ptn[i];
				m_info[cnt].m_graph_step[i] = data.m_graph_step[i];
			}

			m_info[cnt].m_alt_ms1 = (string)data.m_alt_ms1.Clone();
			m_info[cnt].m_alt_ms2 = (string)data.m_alt_ms2.Clone();
			m_info[cnt].m_alt_ms3 = (string)data.m_alt_ms3.Clone();
			m_info[cnt].m_alt_ms4 = (string)data.m_alt_ms4.Clone();
			m_info[cnt].m_alt_ms5 = (string)data.m_alt_ms5.Clone();
			m_info[cnt].m_alt_ms6 = (string)data.m_alt_ms6.Clone();
			m_info[cnt].m_alt_ms7 = (string)data.m_alt_ms7.Clone();
			m_info[cnt].m_alt_ms8 = (string)data.m_alt_ms8.Clone();

			m_info[cnt].m_alt_cnt = data.m_alt_cnt;
			m_info[cnt].m_alt_chk = data.m_alt_chk;

			m_info[cnt].m_do_ms1 = (string)data.m_do_ms1.Clone();
			m_info[cnt].m_do_ms2 = (string)data.m_do_ms2.Clone();
			m_info[cnt].m_do_ms3 = (string)data.m_do_ms3.Clone();
			m_info[cnt].m_do_ms4 = (string)data.m_do_ms4.Clone();
			m_info[cnt].m_do_ms5 = (string)data.m_do_ms5.Clone();
			m_info[cnt].m_do_ms6 = (string)data.m_do_ms6.Clone();
			m_info[cnt].m_do_ms7 = (string)data.m_do_ms7.Clone();
			m_info[cnt].m_do_ms8 = (string)data.m_do_ms8.Clone();
			m_info[cnt].m_do_ms9 = (string)data.m_do_ms9.Clone();
			m_info[cnt].m_do_ms10 = (string)data.m_do_ms10.Clone();
			m_info[cnt].m_do_ms11 = (string)data.m_do_ms11.Clone();
			m_info[cnt].m_do_ms12 = (string)data.m_do_ms12.Clone();
			m_info[cnt].m_do_ms13 = (string)data.m_do_ms13.Clone();
			
			m_info[cnt].m_do_cnt = data.m_do_cnt;
			m_info[cnt].m_do_chk = data.m_do_chk;

			m_info[cnt].m_status_com = new m_status[STATUS_SIZE];
			// The status copy follows the monitor copy's scheme. A null m_status_com leaves the
			// new array at defaults, and the loop ends at the first entry whose com_adress is
			// null.
			if( data.m_status_com != null )
			{
				for( int i=0; i<STATUS_SIZE; i++ )
				{
					if( data.m_status_com[i].com_adress == null )
						break;

					m_info[cnt].m_status_com[i].com_adress = (string)data.m_status_com[i].com_adress.Clone();

					m_info[cnt].m_status_com[i].data = data.m_status_com[i].data;

					m_info[cnt].m_status_com[i].mask = data.m_status_com[i].mask;

					m_info[cnt].m_status_com[i].alert_flg = data.m_status_com[i].alert_flg;

					// Alert date and time may each be null; a null one stays null in the copy.
					if( data.m_status_com[i].alert_date != null )
						m_info[cnt].m_status_com[i].alert_date = (string)data.m_status_com[i].alert_date.Clone();
					if( data.m_status_com[i].alert_time != null )
						m_info[cnt].m_status_com[i].alert_time = (string)data.m_status_com[i].alert_time.Clone();

					m_info[cnt].m_status_com[i].alert = data.m_status_com[i].alert;
				}
			}

			// Incrementing only after the whole copy has finished is what makes the record count
			// and makes slot cnt the next write position.
			cnt++;

            return true;
        }

		//	スタック⇒削除
        public bool Remove(int index)
        {
            // Declared outside the loop because the reset after the loop uses the slot index where
            // the shift stopped.
            int i;

			// Only indices of stored records are accepted; anything else returns false with no
			// change.
			if( (index < 0 ) || (index >= cnt) )
				return false;

            // Each pass copies slot i + 1 into slot i field by field, writing into slot i's own
            // arrays rather than swapping array references. Example with three records and index
            // 0: slot 1 moves to 0, slot 2 moves to 1, slot 3 has a null m_type_name, the loop
            // breaks with i at 2, slot 2 is reset and cnt becomes 2.
            for (i = index; i < maxsize; i++)
            {/* 要素数-1 まで コピーを繰り返す */
				// An unused next slot marks the end of the records, and i is left pointing at the
				// last record's old slot for the reset below.
				if( m_info[i + 1].m_type_name == null ) break;

				m_info[i].m_type_name = m_info[i + 1].m_type_name;

				m_info[i].m_disp_name = m_info[i + 1].m_disp_name;

				m_info[i].m_no = m_info[i + 1].m_no;

				m_info[i].m_sub = m_info[i + 1].m_sub;

				m_info[i].m_op_flg = m_info[i + 1].m_op_flg;

				m_info[i].m_op_23a_flg = m_info[i + 1].m_op_23a_flg;

				m_info[i].m_prog_flg = m_info[i + 1].m_prog_flg;

				m_info[i].m_disp_rang = m_info[i + 1].m_disp_rang;

				m_info[i].m_disp_unit = m_info[i + 1].m_disp_unit;

				m_info[i].m_disp_dp = m_info[i + 1].m_disp_dp;

				m_info[i].m_disp_scl = m_info[i + 1].m_disp_scl;

				m_info[i].m_disp_sch = m_info[i + 1].m_disp_sch;

				m_info[i].m_graph_top = m_info[i + 1].m_graph_top;

				m_info[i].m_graph_bottom = m_info[i + 1].m_graph_bottom;

				m_info[i].m_graph_rate = m_info[i + 1].m_graph_rate;

				m_info[i].m_graph_cnt = m_info[i + 1].m_graph_cnt;

				m_info[i].m_moni_flg = m_info[i + 1].m_moni_flg;

				m_info[i].err_flg = m_info[i + 1].err_flg;

				for( int j=0; j<MONITER_SIZE; j++ )
				{
					m_info[i].m_monitor_com[j].com_adress = (string)m_info[i + 1].m_monitor_com[j].com_adress.Clone();

					m_info[i].m_monitor_com[j].graph_flg = m_info[i + 1].m_monitor_com[j].graph_flg;

					m_info[i].m_monitor_com[j].data = m_info[i + 1].m_monitor_com[j].data;

					m_info[i].m_monitor_com[j].dp = m_info[i + 1].m_monitor_com[j].dp;
				}


				for( int j=0; j<GRAPH_SIZE; j++ )
				{
					// Graph times move across as the same string references; the source entry is
					// overwritten on the next pass or nulled by the reset below.
					m_info[i].m_graph_time[j] = m_info[i + 1].m_graph_time[j];

					m_info[i].m_graph_pv[j] = m_info[i + 1].m_graph_pv[j];
					m_info[i].m_graph_sv[j] = m_info[i + 1].m_graph_sv[j];
					m_info[i].m_graph_out1[j] = m_info[i + 1].m_graph_out1[j];
					m_info[i].m_graph_out2[j] = m_info[i + 1].m_graph_out2[j];
					m_info[i].m_graph_ptn[j] = m_info[i + 1].m_graph_ptn[j];
					m_info[i].m_graph_step[j] = m_info[i + 1].m_graph_step[j];
				}

				m_info[i].m_alt_ms1 = (string)m_info[i + 1].m_alt_ms1.Clone();
				m_info[i].m_alt_ms2 = (string)m_info[i + 1].m_alt_ms2.Clone();
				m_info[i].m_alt_ms3 = (string)m_info[i + 1].m_alt_ms3.Clone();
				m_info[i].m_alt_ms4 = (string)m_info[i + 1].m_alt_ms4.Clone();
				m_info[i].m_alt_ms5 = (string)m_info[i + 1].m_alt_ms5.Clone();
				m_info[i].m_alt_ms6 = (string)m_info[i + 1].m_alt_ms6.Clone();
				m_info[i].m_alt_ms7 = (string)m_info[i + 1].m_alt_ms7.Clone();
				m_info[i].m_alt_ms8 = (string)m_info[i + 1].m_alt_ms8.Clone();

				m_info[i].m_alt_cnt = m_info[i + 1].m_alt_cnt;
				m_info[i].m_alt_chk = m_info[i + 1].m_alt_chk;

				m_info[i].m_do_ms1 = (string)m_info[i + 1].m_do_ms1.Clone();
				m_info[i].m_do_ms2 = (string)m_info[i + 1].m_do_ms2.Clone();
				m_info[i].m_do_ms3 = (string)m_info[i + 1].m_do_ms3.Clone();
				m_info[i].m_do_ms4 = (string)m_info[i + 1].m_do_ms4.Clone();
				m_info[i].m_do_ms5 = (string)m_info[i + 1].m_do_ms5.Clone();
				m_info[i].m_do_ms6 = (string)m_info[i + 1].m_do_ms6.Clone();
				m_info[i].m_do_ms7 = (string)m_info[i + 1].m_do_ms7.Clone();
				m_info[i].m_do_ms8 = (string)m_info[i + 1].m_do_ms8.Clone();
				m_info[i].m_do_ms9 = (string)m_info[i + 1].m_do_ms9.Clone();
				m_info[i].m_do_ms10 = (string)m_info[i + 1].m_do_ms10.Clone();
				m_info[i].m_do_ms11 = (string)m_info[i + 1].m_do_ms11.Clone();
				m_info[i].m_do_ms12 = (string)m_info[i + 1].m_do_ms12.Clone();
				m_info[i].m_do_ms13 = (string)m_info[i + 1].m_do_ms13.Clone();

				m_info[i].m_do_cnt = m_info[i + 1].m_do_cnt;
				m_info[i].m_do_chk = m_info[i + 1].m_do_chk;


				for( int j=0; j<STATUS_SIZE; j++ )
				{
					m_info[i].m_status_com[j].com_adress = (string)m_info[i + 1].m_status_com[j].com_adress.Clone();

					m_info[i].m_status_com[j].data = m_info[i + 1].m_status_com[j].data;

					m_info[i].m_status_com[j].mask = m_info[i + 1].m_status_com[j].mask;

					m_info[i].m_status_com[j].alert_flg = m_info[i + 1].m_status_com[j].alert_flg;

					if( m_info[i + 1].m_status_com[j].alert_date != null )
						m_info[i].m_status_com[j].alert_date = (string)m_info[i + 1].m_status_com[j].alert_date.Clone();
					if( m_info[i + 1].m_status_com[j].alert_time != null )
						m_info[i].m_status_com[j].alert_time = (string)m_info[i + 1].m_status_com[j].alert_time.Clone();

					m_info[i].m_status_com[j].alert = m_info[i + 1].m_status_com[j].alert;
				}
            }

			// Slot i now holds either a duplicate of the last record or, when the removed record
			// was last, that record itself. Setting m_type_name to null is what marks this slot as
			// the end for the next Remove.
			m_info[i].m_type_name = null;

			m_info[i].m_no = 0;

			m_info[i].m_sub = 0;

			m_info[i].m_disp_name = null;

			m_info[i].m_op_flg = 0x00000000;

			m_info[i].m_op_23a_flg = 0x00000000;

			m_info[i].m_prog_flg = 0;

			// The reset values are the same as Clear's: m_disp_rang true, m_disp_sch 100 and
			// m_graph_top 50, with all other numbers zero and all strings null.
			m_info[i].m_disp_rang = true;

			m_info[i].m_disp_unit = 0;

			m_info[i].m_disp_dp = 0;

			m_info[i].m_disp_scl = 0;

			m_info[i].m_disp_sch = 100;

			m_info[i].m_graph_top = 50;

			m_info[i].m_graph_bottom = 0;

			m_info[i].m_graph_rate = 0;

			m_info[i].m_graph_cnt = 0;

			for( int j=0; j<STATUS_SIZE; j++ )
			{
				m_info[i].m_status_com[j].com_adress = null;

				m_info[i].m_status_com[j].data = 0;

				m_info[i].m_status_com[j].mask = 0;

				m_info[i].m_status_com[j].alert_flg = 0;

				m_info[i].m_status_com[j].alert_date = null;
				m_info[i].m_status_com[j].alert_time = null;

				m_info[i].m_status_com[j].alert = 0;
			}

			m_info[i].m_moni_flg = false;	// ★必ず停止で

			m_info[i].err_flg = 0x00;

			for( int j=0; j<MONITER_SIZE; j++ )
			{
				m_info[i].m_monitor_com[j].com_adress = null;

				m_info[i].m_monitor_com[j].graph_flg = 0;

				m_info[i].m_monitor_com[j].data = 0;

				m_info[i].m_monitor_com[j].dp = 0;
			}

			for( int j=0; j<GRAPH_SIZE; j++ )
			{
				m_info[i].m_graph_time[j] = null;

				m_info[i].m_graph_pv[j] = 0;
				m_info[i].m_graph_sv[j] = 0;
				m_info[i].m_graph_out1[j] = 0;
				m_info[i].m_graph_out2[j] = 0;
				m_info[i].m_graph_ptn[j] = 0;
				m_info[i].m_graph_step[j] = 0;
			}

			m_info[i].m_alt_ms1 = null;
			m_info[i].m_alt_ms2 = null;
			m_info[i].m_alt_ms3 = null;
			m_info[i].m_alt_ms4 = null;
			m_info[i].m_alt_ms5 = null;
			m_info[i].m_alt_ms6 = null;
			m_info[i].m_alt_ms7 = null;
			m_info[i].m_alt_ms8 = null;

			m_info[i].m_alt_cnt = 0x00;
			m_info[i].m_alt_chk = 0x00;

			m_info[i].m_do_ms1 = null;
			m_info[i].m_do_ms2 = null;
			m_info[i].m_do_ms3 = null;
			m_info[i].m_do_ms4 = null;
			m_info[i].m_do_ms5 = null;
			m_info[i].m_do_ms6 = null;
			m_info[i].m_do_ms7 = null;
			m_info[i].m_do_ms8 = null;
			m_info[i].m_do_ms9 = null;
			m_info[i].m_do_ms10 = null;
			m_info[i].m_do_ms11 = null;
			m_info[i].m_do_ms12 = null;
			m_info[i].m_do_ms13 = null;

			m_info[i].m_do_cnt = 0x00;
			m_info[i].m_do_chk = 0x00;

			// cnt drops by one only after a successful shift and reset, keeping records in slots 0
			// to cnt-1.
			cnt--;
                return true;
        }
		
		//	スタックを空に
        public void Clear()
        {
			// Resets slots 0 to maxsize-1 in place, into each slot's existing arrays, using the
			// same defaults as Remove. The spare slot at maxsize is not touched.
			for( int i=0; i<maxsize; i++ )
			{
				m_info[i].m_type_name = null;

				m_info[i].m_disp_name = null;

				m_info[i].m_no = 0;

				m_info[i].m_sub = 0;

				m_info[i].m_op_flg = 0x00000000;

				m_info[i].m_op_23a_flg = 0x00000000;

				m_info[i].m_prog_flg = 0;

				m_info[i].m_disp_rang = true;

				m_info[i].m_disp_unit = 0;

				m_info[i].m_disp_dp = 0;

				m_info[i].m_disp_scl = 0;

				m_info[i].m_disp_sch = 100;

				m_info[i].m_graph_top = 50;

				m_info[i].m_graph_bottom = 0;

				m_info[i].m_graph_rate = 0;

				m_info[i].m_graph_cnt = 0;

				for( int j=0; j<STATUS_SIZE; j++ )
				{
					m_info[i].m_status_com[j].com_adress = null;

					m_info[i].m_status_com[j].data = 0;

					m_info[i].m_status_com[j].mask = 0;

					m_info[i].m_status_com[j].alert_flg = 0;

					m_info[i].m_status_com[j].alert_date = null;
					m_info[i].m_status_com[j].alert_time = null;

					m_info[i].m_status_com[j].alert = 0;
				}

				m_info[i].m_moni_flg = false;

				m_info[i].err_flg = 0x00;

				for( int j=0; j<MONITER_SIZE; j++ )
				{
					m_info[i].m_monitor_com[j].com_adress = null;

					m_info[i].m_monitor_com[j].graph_flg = 0;

					m_info[i].m_monitor_com[j].data = 0;

					m_info[i].m_monitor_com[j].dp = 0;
				}

				for( int j=0; j<GRAPH_SIZE; j++ )
				{
					m_info[i].m_graph_time[j] = null;

					m_info[i].m_graph_pv[j] = 0;
					m_info[i].m_graph_sv[j] = 0;
					m_info[i].m_graph_out1[j] = 0;
					m_info[i].m_graph_out2[j] = 0;
					m_info[i].m_graph_ptn[j] = 0;
					m_info[i].m_graph_step[j] = 0;
				}

				m_info[i].m_alt_ms1 = null;
				m_info[i].m_alt_ms2 = null;
				m_info[i].m_alt_ms3 = null;
				m_info[i].m_alt_ms4 = null;
				m_info[i].m_alt_ms5 = null;
				m_info[i].m_alt_ms6 = null;
				m_info[i].m_alt_ms7 = null;
				m_info[i].m_alt_ms8 = null;

				m_info[i].m_alt_cnt = 0x00;
				m_info[i].m_alt_chk = 0x00;

				m_info[i].m_do_ms1 = null;
				m_info[i].m_do_ms2 = null;
				m_info[i].m_do_ms3 = null;
				m_info[i].m_do_ms4 = null;
				m_info[i].m_do_ms5 = null;
				m_info[i].m_do_ms6 = null;
				m_info[i].m_do_ms7 = null;
				m_info[i].m_do_ms8 = null;
				m_info[i].m_do_ms9 = null;
				m_info[i].m_do_ms10 = null;
				m_info[i].m_do_ms11 = null;
				m_info[i].m_do_ms12 = null;
				m_info[i].m_do_ms13 = null;

				m_info[i].m_do_cnt = 0x00;
				m_info[i].m_do_chk = 0x00;
			}
			// The arrays stay allocated; the next Add into each slot replaces them with new ones.
			cnt = 0;
		}

		//	スタック取得・設定用（インデックス用）
		public m_infomation this[ int index ]
		{
			get
			{
				// The accepted range 0 to maxsize is inclusive, so the spare slot can be read. The
				// range ignores Count, so slots past the last record return their reset or default
				// contents. Out of range yields default(m_infomation), whose array fields are
				// null.
				if( (index < 0 ) || (index > maxsize ) )
					return default( m_infomation );

				// The result is a copy of the record's fields that shares its arrays. Assigning a
				// field of the result changes nothing stored, but writing into one of its arrays
				// changes the stored record.
				return ( m_info[ index ] );
			}

			set
			{
				// The setter accepts the same inclusive range, silently ignores anything else and
				// never changes cnt. A record assigned at Count or beyond is therefore not
				// included by Count or Clone.
				if( (index < 0 ) || (index > maxsize ) )
					return;

				// コピーは並大抵ではない・・。仕方ないので、地味に代入していった・・・・。


				m_info[index].m_type_name = (string)value.m_type_name.Clone();

				m_info[index].m_disp_name = (string)value.m_disp_name.Clone();

				m_info[index].m_no = value.m_no;

				m_info[index].m_sub = value.m_sub;

				m_info[index].m_op_flg = value.m_op_flg;

				m_info[index].m_op_23a_flg = value.m_op_23a_flg;

				m_info[index].m_prog_flg = value.m_prog_flg;

				m_info[index].m_disp_rang = value.m_disp_rang;

				m_info[index].m_disp_unit = value.m_disp_unit;

				m_info[index].m_disp_dp = value.m_disp_dp;

				m_info[index].m_disp_scl = value.m_disp_scl;

				m_info[index].m_disp_sch = value.m_disp_sch;

				m_info[index].m_graph_top = value.m_graph_top;

				m_info[index].m_graph_bottom = value.m_graph_bottom;

				m_info[index].m_graph_rate = value.m_graph_rate;

				m_info[index].m_graph_cnt = value.m_graph_cnt;

				// Unlike Add, the setter writes into the slot's existing arrays and does not stop
				// at a null com_adress.
				for( int j=0; j<STATUS_SIZE; j++ )
				{
					if( m_info[index].m_status_com == null ) break;

					// A null com_adress in value leaves the stored address unchanged instead of
					// clearing it. The same holds below for alert date and time, monitor addresses
					// and graph times.
					if( value.m_status_com[j].com_adress != null )
						m_info[index].m_status_com[j].com_adress = (string)value.m_status_com[j].com_adress.Clone();

					m_info[index].m_status_com[j].data = value.m_status_com[j].data;

					m_info[index].m_status_com[j].mask = value.m_status_com[j].mask;

					m_info[index].m_status_com[j].alert_flg = value.m_status_com[j].alert_flg;

					if( value.m_status_com[j].alert_date != null )
						m_info[index].m_status_com[j].alert_date = (string)value.m_status_com[j].alert_date.Clone();
					if( value.m_status_com[j].alert_time != null )
						m_info[index].m_status_com[j].alert_time= (string)value.m_status_com[j].alert_time.Clone();

					m_info[index].m_status_com[j].alert = value.m_status_com[j].alert;
				}

				// Unlike Add, which forces m_moni_flg to false, the setter copies the flag from
				// value.
				m_info[index].m_moni_flg = value.m_moni_flg;

				m_info[index].err_flg = value.err_flg;


				for( int j=0; j<MONITER_SIZE; j++ )
				{
					if( m_info[index].m_monitor_com == null ) break;

					if( value.m_monitor_com[j].com_adress != null )
						m_info[index].m_monitor_com[j].com_adress = (string)value.m_monitor_com[j].com_adress.Clone();

					m_info[index].m_monitor_com[j].graph_flg = value.m_monitor_com[j].graph_flg;

					m_info[index].m_monitor_com[j].data = value.m_monitor_com[j].data;

					m_info[index].m_monitor_com[j].dp = value.m_monitor_com[j].dp;
				}


				// All GRAPH_SIZE positions are read from value, so its graph arrays need at least
				// that length.
				for( int j=0; j<GRAPH_SIZE; j++ )
				{
					if( value.m_graph_time[j] != null )
					{
						m_info[index].m_graph_time[j] = (string)value.m_graph_time[j].Clone();
					}

					m_info[index].m_graph_pv[j] = value.m_graph_pv[j];
					m_info[index].m_graph_sv[j] = value.m_graph_sv[j];
					m_info[index].m_graph_out1[j] = value.m_graph_out1[j];
					m_info[index].m_graph_out2[j] = value.m_graph_out2[j];
					m_info[index].m_graph_ptn[j] = value.m_graph_ptn[j];
					m_info[index].m_graph_step[j] = value.m_graph_step[j];
				}

				// As in Add, these message strings are dereferenced with no null check, so value
				// must have all of them set.
				m_info[index].m_alt_ms1 = (string)value.m_alt_ms1.Clone();
				m_info[index].m_alt_ms2 = (string)value.m_alt_ms2.Clone();
				m_info[index].m_alt_ms3 = (string)value.m_alt_ms3.Clone();
				m_info[index].m_alt_ms4 = (string)value.m_alt_ms4.Clone();
				m_info[index].m_alt_ms5 = (string)value.m_alt_ms5.Clone();
				m_info[index].m_alt_ms6 = (string)value.m_alt_ms6.Clone();
				m_info[index].m_alt_ms7 = (string)value.m_alt_ms7.Clone();
				m_info[index].m_alt_ms8 = (string)value.m_alt_ms8.Clone();

				m_info[index].m_alt_cnt = value.m_alt_cnt;
				m_info[index].m_alt_chk = value.m_alt_chk;

				m_info[index].m_do_ms1 = (string)value.m_do_ms1.Clone();
				m_info[index].m_do_ms2 = (string)value.m_do_ms2.Clone();
				m_info[index].m_do_ms3 = (string)value.m_do_ms3.Clone();
				m_info[index].m_do_ms4 = (string)value.m_do_ms4.Clone();
				m_info[index].m_do_ms5 = (string)value.m_do_ms5.Clone();
				m_info[index].m_do_ms6 = (string)value.m_do_ms6.Clone();
				m_info[index].m_do_ms7 = (string)value.m_do_ms7.Clone();
				m_info[index].m_do_ms8 = (string)value.m_do_ms8.Clone();
				m_info[index].m_do_ms9 = (string)value.m_do_ms9.Clone();
				m_info[index].m_do_ms10 = (string)value.m_do_ms10.Clone();
				m_info[index].m_do_ms11 = (string)value.m_do_ms11.Clone();
				m_info[index].m_do_ms12 = (string)value.m_do_ms12.Clone();
				m_info[index].m_do_ms13 = (string)value.m_do_ms13.Clone();

				m_info[index].m_do_cnt = value.m_do_cnt;
				m_info[index].m_do_chk = value.m_do_chk;
			}
		}

		///
		/// 表示用のSRSタイプを取得
		///
		public string TypeNameGet( string m_type_name )
		{
			// Tests prefixes in order, so the specific SRS, SRM1, SRP3 and SR23 prefixes win over
			// the broad SR prefix tested later. A name shorter than three characters throws
			// ArgumentOutOfRangeException at the first test, and so does a three-character name
			// not starting with SRS at the first four-character test.
			string dispname;

			if( m_type_name.Substring( 0 ,3 ) == "SRS" )
			{
				if( m_type_name.EndsWith( "A" ) )
				{
					// Keeps the first four characters and appends 0A: SRS13A becomes SRS10A.
					dispname = m_type_name.Substring( 0 ,4 ) + "0A";
				}
				else
				{
					// An SRS name not ending in A is not mapped; SRS13, for example, gives
					// UNKNOWN.
					dispname = "UNKNOWN";
				}
			}
			else if( m_type_name.Substring( 0, 4 ) == "SRM1" )
			{
				// SRM11 becomes SRM10.
				dispname = m_type_name.Substring( 0 ,4 ) + "0";
			}
			else if( m_type_name.Substring( 0, 4 ) == "SRP3" )
			{
				// SRP31 becomes SRP30.
				dispname = m_type_name.Substring( 0 ,4 ) + "0";
			}
			else if( m_type_name.Substring( 0, 4 ) == "SR23" )
			{
				// Every SR23 variant collapses to SR23 with no suffix.
				dispname = "SR23";
			}
			else if( m_type_name.Substring( 0, 2 ) == "SR" )
			{
				// Catches the remaining SR names by their first three characters: SR25 becomes
				// SR20, and an SRM name whose fourth character is not 1, such as SRM22, becomes
				// SRM0.
				dispname = m_type_name.Substring( 0 ,3 ) + "0";
			}
			else if( m_type_name.Substring( 0, 3 ) == "FP3" )
			{
				// FP31 becomes FP30; FP93 does not start with FP3 and falls through to the
				// exact-name list.
				dispname = m_type_name.Substring( 0 ,3 ) + "0";
			}
			else if(
				(m_type_name == "FP93") ||
				(m_type_name == "SD16A") ||
				(m_type_name == "SD24") ||
				(m_type_name == "MR13") ||
				(m_type_name == "MR33") ||
				(m_type_name == "MRM57") ||
				(m_type_name == "MRH57") ||
				(m_type_name == "MDM57") )
			{
				// These names match only exactly and come back unchanged.
				dispname = m_type_name;
			}
			else if( m_type_name == "SD17" )
			{
				// SD17 is shown under the SD16A name.
				dispname = "SD16A";
			}
			else if( m_type_name.Substring( 0, 4 ) == "FP23" )
			{
				// FP23 does not start with FP3, so FP23 names reach this branch and any of them
				// becomes FP23.
				dispname = "FP23";
			}
			else
			{
				dispname = "UNKNOWN";
			}

			return dispname;
		}
    }
}
