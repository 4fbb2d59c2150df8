namespace priroza
{
	/// <summary>
	/// SD16A ラッチ解除。SD16A のコードにはラッチのレジスタが無いので、同じ画面の MR33_Latch
	/// (ラッチ状態 269 を読み 408 に解除を書く。その Load は SD16A_AL_Load の名を持つ) をそのまま使う。
	/// </summary>
	public class SD16A_Latch : MR33_Latch
	{
		public SD16A_Latch( Priroza fm ) : base( fm ) { }
	}
}
