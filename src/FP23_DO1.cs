using priroza.Properties;

namespace priroza
{
	/// <summary>
	/// FP23 DO1～DO5 の設定。FP23_Event と同じ形で、ブロックは 1304～1336 (FP23_PROG.Reading の do_mode[0～4])、
	/// 動作値は 2099～2103 (FP33_Event.cs の 1304 → 2099 と FP23_DO2.cs の 1344 → 2104 の間)。
	/// </summary>
	public class FP23_DO1 : FP23_Event
	{
		public FP23_DO1( Priroza fm )
			: base( fm, 1304, true, Resources.MSG_DO_SET, Resources.MSG_DO1, Resources.MSG_DO2, Resources.MSG_DO3, Resources.MSG_DO4, Resources.MSG_DO5 )
		{
		}
	}
}
