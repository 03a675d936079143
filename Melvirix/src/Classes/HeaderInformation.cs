/*
 * Holds a model name together with a minimum and a maximum capacity, all settable through
 * properties without any checks. The parameterless constructor gives an empty name and zero for
 * both capacities.
 */
using System;

namespace Melvirix.Classes
{
    public class HeaderInformation 
    {
        String _modelName;
        int _minCap, _maxCap;
        #region constructors
        public HeaderInformation()
            : this(String.Empty, 0, 0)
        {
        }

        /// <summary>
        /// Nothing here makes sure minCap is no greater than maxCap; the values are stored as
        /// given.
        /// </summary>
        public HeaderInformation(string name, int minCap, int maxCap)
        {
            ModelName = name;
            _minCap = minCap;
            _maxCap = maxCap;
        }
        #endregion

        #region properties
        public string ModelName
        {
            get { return _modelName; }
            set { _modelName = value;}
        }

        public int MinCapacity
        {
            get { return _minCap; }
            set { _minCap = value; }
        }

        public int MaxCapacity
        {
            get { return _maxCap; }
            set { _maxCap = value; }
        }
        #endregion
      
    }
}
