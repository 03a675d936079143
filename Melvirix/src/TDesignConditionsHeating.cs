namespace HeatCalcs
{
	/// <summary>
	/// Indoor and outdoor design temperatures for heating.
	/// </summary>
	public class TDesignConditionsHeating
	{
		public float indoorDryBulb;
		public float indoorWetBulb;
		public float outdoorDryBulb;
		public float outdoorWetBulb;
	}
}
