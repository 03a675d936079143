namespace TMHIData
{
	/// <summary>
	/// An optional part of an indoor unit, shown in the parts grids by its model.
	/// </summary>
	public class OptionalPart
	{
		public string Model { get; set; }
	}
}
