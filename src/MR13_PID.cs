namespace priroza
{
	/// <summary>
	/// PID setting of MR13: n 0 is the normal PID (mr13_PID_Click), n 1..3 the program PIDs 1..3
	/// (mr13_PRG_PID1..3_Click). MR13 has no PID registers of its own in the code; this is SR90's
	/// block at 1024 + 8n (SR90_PID), n taken as the set: SRM10_OutPut.cs, the output dialog of
	/// the SR models, reads four such sets and picks one by the number at 384, so the four buttons
	/// take the four sets.
	/// </summary>
	public class MR13_PID : SR90_PID
	{
		public MR13_PID( Priroza fm, int n ) : base( fm, n )
		{
			this.Text = n == 1 ? Properties.Resources.MSG_PRG_PID1_SET
				: n == 2 ? Properties.Resources.MSG_PRG_PID2_SET
				: n == 3 ? Properties.Resources.MSG_PRG_PID3_SET : Properties.Resources.MSG_PID_SET;
		}
	}
}
