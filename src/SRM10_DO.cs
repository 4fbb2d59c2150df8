namespace priroza
{
	/// <summary>
	/// SRM10 DO setting. SRM10 has no DO registers of its own in the code, so this follows SR23's
	/// DO1..DO5 (SR23_Default.cs w_do, the five blocks from 1304 that SR23_DO1 shows), in
	/// SRM10_Event's block layout and lists.
	/// </summary>
	public class SRM10_DO : SRM10_Event
	{
		public SRM10_DO( Priroza fm )
			: base( fm, 1304, Properties.Resources.MSG_DO_SET, Properties.Resources.MSG_DO1, Properties.Resources.MSG_DO2,
				Properties.Resources.MSG_DO3, Properties.Resources.MSG_DO4, Properties.Resources.MSG_DO5 )
		{
		}
	}
}
