/*
 * Keeps an ordered list of named groups, each with six controller slots. Add copies the given
 * numbers into the slots, padding a shorter array with -1 and dropping entries past six, while the
 * indexer, Remove and Clear work on list positions.
 */
using System;
using System.Collections.Generic;

namespace priroza
{
	/// <summary>
	/// グループ一件: 名前と、表示位置 0～5 の調節計番号 (-1 は空き)
	/// </summary>
	public class group_info
	{
		public const int GROUP_MAX = 6;

		public string m_title_name;
		public int[] m_controller = new int[GROUP_MAX];
	}

	/// <summary>
	/// グループの一覧 (m_gourp_brivaria)
	/// </summary>
	public class Group_brivaria
	{
		private List<group_info> m_list = new List<group_info>();

		public int Count
		{
			get { return m_list.Count; }
		}

		public group_info this[int index]
		{
			get { return m_list[index]; }
		}

		public void Add( string name, int[] ctl )
		{
			group_info g = new group_info();

			g.m_title_name = name;
			for( int i = 0;i < group_info.GROUP_MAX;i++ ) {
				// Example: ctl {3, 7} fills the slots as 3, 7, -1, -1, -1, -1.
				g.m_controller[i] = (i < ctl.Length) ? ctl[i] : -1;
			}
			m_list.Add( g );
		}

		public void Remove( int index )
		{
			m_list.RemoveAt( index );
		}

		public void Clear()
		{
			m_list.Clear();
		}
	}
}
