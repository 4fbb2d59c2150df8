/*
 * Tests the fixed-capacity controller list Brivaria_type: Add up to the constructor's capacity,
 * indexer get and set, Remove by position and Clear.
 */
using Xunit;

namespace priroza.Tests
{
	/// <summary>The controller list's own rules (Brivaria_type.cs).</summary>
	public class BrivariaTests
	{
		/// <summary>
		/// Builds on m_infomation.Empty so every array and address the list copies exists;
		/// m_moni_flg starts true so Add can be seen clearing it.
		/// </summary>
		static m_infomation Rec( string name, short no )
		{
			m_infomation w = m_infomation.Empty();
			w.m_type_name = name;
			w.m_disp_name = name + no;
			w.m_no = no;
			w.m_moni_flg = true;
			return w;
		}

		[Fact]
		public void AddStopsAtCapacityAndAlwaysStopsMonitoring()
		{
			var list = new Brivaria_type( 2 );
			Assert.True( list.Add( Rec( "SR23", 1 ) ) );
			Assert.True( list.Add( Rec( "FP23", 2 ) ) );
			// With capacity 2, the third Add returns false and Count stays 2.
			Assert.False( list.Add( Rec( "SD24", 3 ) ) );
			Assert.Equal( 2, list.Count );
			Assert.False( list[0].m_moni_flg );
		}

		/// <summary>Add and the indexer keep the addresses and graph times that a record carries.</summary>
		[Fact]
		public void AddAndSetCopyAddressesAndGraphTimes()
		{
			var list = new Brivaria_type( 2 );
			var w = Rec( "SR23", 1 );
			w.m_graph_time[0] = "10:00:00";
			list.Add( w );
			Assert.Equal( "10:00:00", list[0].m_graph_time[0] );
			w = Rec( "FP23", 2 );
			w.m_status_com[0].com_adress = "288";
			w.m_monitor_com[0].com_adress = "256";
			w.m_graph_time[1] = "10:00:01";
			list[1] = w;
			Assert.Equal( "288", list[1].m_status_com[0].com_adress );
			Assert.Equal( "256", list[1].m_monitor_com[0].com_adress );
			Assert.Equal( "10:00:01", list[1].m_graph_time[1] );
			list[0] = Rec( "SD24", 3 );
			Assert.Equal( "SD24", list[0].m_type_name );
		}

		[Fact]
		public void RemoveShiftsLaterRecordsDownAndRejectsBadIndex()
		{
			var list = new Brivaria_type( 3 );
			list.Add( Rec( "SR23", 1 ) );
			list.Add( Rec( "FP23", 2 ) );
			list.Add( Rec( "SD24", 3 ) );
			// With three records, index 3 is past the end and Remove rejects it.
			Assert.False( list.Remove( 3 ) );
			Assert.True( list.Remove( 0 ) );
			Assert.Equal( 2, list.Count );
			Assert.Equal( "FP23", list[0].m_type_name );
			Assert.Equal( "SD24", list[1].m_type_name );
			// The freed last slot reads back with a null type name, not an Empty record.
			Assert.Null( list[2].m_type_name );
		}

		[Fact]
		public void ClearEmptiesEverySlotWithDefaults()
		{
			var list = new Brivaria_type( 2 );
			list.Add( Rec( "SR23", 1 ) );
			list.Clear();
			Assert.Equal( 0, list.Count );
			Assert.Null( list[0].m_type_name );
			// After Clear, a slot has a null name but keeps Empty's graph top of 50.
			Assert.Equal( 50, list[0].m_graph_top );
			Assert.True( list.Add( Rec( "FP23", 2 ) ) );
		}
	}
}
