namespace priroza
{
	/// <summary>
	/// SD24 PW 設定。電源 (PW) のレジスタはどの機種のコードにも無く、近い機種にも同じ画面が無いので、
	/// 行を持たない (読み書きしない) 画面として出す。
	/// </summary>
	public class SD24_PW : RegListForm
	{
		public SD24_PW( Priroza fm ) : base( fm, Properties.Resources.MSG_PW_SET ) { }
	}
}
