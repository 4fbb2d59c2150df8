namespace priroza
{
	/// <summary>
	/// SD24 DI 設定。SD16A 系に DI の画面は無いので、SD24 の行と SQPM 画面 (SD24_SqPm) を共用する SR23 の
	/// DI 画面 (SR23_DI: 1408～) をそのまま使う。
	/// </summary>
	public class SD24_DI : SR23_DI
	{
		public SD24_DI( Priroza fm ) : base( fm ) { }
	}
}
