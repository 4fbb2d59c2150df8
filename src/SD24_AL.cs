namespace priroza
{
	/// <summary>
	/// SD24 AL1～AL4 設定 (n 0～3)。SD24 のコードにはアラームのレジスタが無いので、同じ画面の SD16A_AL
	/// (AL n のブロック 1280 + 8n) をそのまま使い、見出しだけ AL3/AL4 まで出す。
	/// </summary>
	public class SD24_AL : SD16A_AL
	{
		public SD24_AL( Priroza fm, int n ) : base( fm, n )
		{
			this.Text = new string[] { Properties.Resources.MSG_AL1_SET, Properties.Resources.MSG_AL2_SET,
									   Properties.Resources.MSG_AL3_SET, Properties.Resources.MSG_AL4_SET }[n];
		}
	}
}
