namespace Melvirix
{
	/// <summary>
	/// Mains mode of a project; TProject.ProjectMode holds it as an int (0 = Hz50).
	/// </summary>
	public enum eProjectMode
	{
		Hz50 = 0,
		Hz60,
		Chinese
	}
}
