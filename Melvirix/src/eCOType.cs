namespace Melvirix
{
	/// <summary>
	/// Kind of outdoor unit the product data gives for a model.
	/// </summary>
	public enum eCOType
	{
		None = 0,
		KXZ_Outdoor
	}
}
