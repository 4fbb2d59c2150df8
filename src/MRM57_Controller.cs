namespace priroza
{
	/// <summary>
	/// MRM57 run mode. It shares its layout with MRH57_Controller (whose designer names it
	/// "MRM57_Controller" and reads MRM57_Controller's resources), so this name only opens that form.
	/// </summary>
	public class MRM57_Controller : MRH57_Controller
	{
		public MRM57_Controller( Priroza fm ) : base( fm )
		{
		}
	}
}
