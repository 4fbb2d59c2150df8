namespace priroza
{
	/// <summary>
	/// SD24 MISC 設定。SD24 のコードには MISC のレジスタが無いので、同じ画面の SD16A_Misc
	/// (1793・1794・1553、SR23_Default.w_misc も同じ語を書く) をそのまま使う。
	/// </summary>
	public class SD24_Misc : SD16A_Misc
	{
		public SD24_Misc( Priroza fm ) : base( fm ) { }
	}
}
