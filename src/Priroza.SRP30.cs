namespace priroza
{
	public partial class Priroza
	{
		/// <summary>
		/// SRP30 setting buttons. The SRP30 dialogs are the FP30 ones: FP33_Event
		/// switches to the SRP30 event list on MODEL_SRP30, fp33_RANGE_Click opens SRP30_Range on
		/// option bit 8, and SRP30_Default writes the same register groups as FP33_Default. So the
		/// row is FP30's.
		/// </summary>
		public void SRP30_Button( int x, int y )
		{
			FP30_Button( x, y );
		}
	}
}
