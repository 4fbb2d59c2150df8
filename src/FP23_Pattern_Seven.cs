namespace priroza
{
	/// <summary>
	/// FP23 パターン一本の編集、新形式 (version_info 1: 10 パターン・150 ステップ、タイムシグナルの ON/OFF 時間をステップごとに持つ)。
	/// 編集の仕方は FP23_Pattern と同じで、ステップの表に TS1～8 の ON/OFF 時間の欄が付く。
	/// </summary>
	public class FP23_Pattern_Seven : FP23_Pattern
	{
		public FP23_Pattern_Seven( Priroza fm, FP23_PROG pg ) : base( fm, pg )
		{
		}

		protected override bool ts_step { get { return true; } }
	}
}
