using System;

namespace Melvirix.Classes
{
    /// <summary>
    /// Setters are internal, so only this assembly can fill the instance in.
    /// </summary>
    public sealed class OutdoorUnitInfo
    {
        public OutdoorUnitInfo()
        { }
        public String ModelName { get; internal set; }
        public String SystemType { get; internal set; }
        public int Capacity { get; internal set; }
        /// <summary>
        /// The modules of a combination (A, B, C); empty for a single unit.
        /// </summary>
        public String[] CombinationUnits { get; internal set; }

        /// <summary>
        /// Each module model once, in A, B, C order; two equal modules give one entry.
        /// </summary>
        public string[] GetCombinationUnitsDistinct()
        {
            System.Collections.ArrayList distinct = new System.Collections.ArrayList();
            if (CombinationUnits != null)
            {
                foreach (string unit in CombinationUnits)
                {
                    if (!distinct.Contains(unit))
                        distinct.Add(unit);
                }
            }
            return (string[])distinct.ToArray(typeof(string));
        }
    }
}
