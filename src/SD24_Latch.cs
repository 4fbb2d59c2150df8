namespace priroza
{
	/// <summary>
	/// SD24 ラッチ解除。SD24 のコードにはラッチのレジスタが無いので、同じ画面の SD16A_Latch をそのまま使う。
	/// </summary>
	public class SD24_Latch : SD16A_Latch
	{
		public SD24_Latch( Priroza fm ) : base( fm ) { }
	}
}
