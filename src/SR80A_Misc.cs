namespace priroza
{
	/// <summary>
	/// MISC2 setting of the SR80 "A" models. The code sets no register of it apart from the MISC2
	/// dialog of the other SR80 models (MR13_Misc2 = MR33_Misc: 0x4DF, 0x4E6 and
	/// the ramp block 0x30C..0x30F), so it opens that form.
	/// </summary>
	public class SR80A_Misc : MR13_Misc2
	{
		public SR80A_Misc( Priroza fm ) : base( fm )
		{
		}
	}
}
