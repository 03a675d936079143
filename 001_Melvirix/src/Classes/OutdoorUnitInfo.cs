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

        public string[] GetCombinationUnitsDistinct()
        {
            throw new NotImplementedException();
        }
    }
}
