/*
 * Groups a named set of design conditions with a cooling part, a heating part and a diversity
 * factor.
 */
using System.Windows.Forms;
using HeatCalcs;


namespace Melvirix
{
	/// <summary>
	/// Summary description for TDesignConditions.
	/// </summary>
	public class TDesignConditions
	{
		public string designConditionsName;
		public TDesignConditionsCooling cooling;
		public TDesignConditionsHeating heating;
		public float diversityFactor;

        public TDesignConditions()
        {
            cooling = new TDesignConditionsCooling();
            heating = new TDesignConditionsHeating();
            // The constructor creates both parts, so neither is null afterwards, and the diversity
            // factor starts at 1.0 rather than zero.
            diversityFactor = 1.0f;
        }
		
	}
}
