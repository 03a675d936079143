/*
 * Wraps a validation error of some ErrorType together with the piping object it concerns and an
 * optional extra value. Ordering, equality and hashing all go through one float, sortOrder, built
 * from the type's numeric value and, for indoor units, the unit number. Sorting a list therefore
 * groups errors by type and then by indoor unit. ImageIndex maps each type to a group index, and
 * getPriority turns that index into a priority number through getPriorityFromImage.
 */
using esolution.Errors.Models;
using System;

namespace Melvirix
{
    class TError : IEquatable<TError>, IComparable<TError>
    {
        /// <summary>
        /// sortOrder reads this only when it is a TIndoor. When it is null or any other type, only
        /// the error type counts.
        /// </summary>
        public TPipingObject pipingObject;
        private ErrorType _type;

        public TError(ErrorType eType, TPipingObject o)
        {
            type = eType;
            pipingObject = o;
        }

        /// <summary>
        /// Chains to the two-argument constructor, so type and pipingObject are set before Extra.
        /// </summary>
        public TError(ErrorType eType, TPipingObject o, Object extra) : this(eType, o)
        {
            Extra = extra;
        }

        /// <summary>
        /// Untyped payload that nothing in this class reads, so it has no part in ordering or
        /// equality.
        /// </summary>
        public Object Extra { get; set; }

        public ErrorType type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// The integer part is the enum's numeric value, and the fraction is unitNo/1000 for indoor
        /// units. A type with value 3 on indoor unit 12 gives 3.012; on any other object it gives
        /// just 3. Unit numbers from 0 to 999 keep the fraction below 1, so the type decides order
        /// before the unit does.
        /// </summary>
        public float sortOrder
        {
            get
            {
                float retVal = 0;
                retVal = (int)type;
                if (this.pipingObject is TIndoor)
                {
                    retVal += ((TIndoor)this.pipingObject).unitNo / 1000f;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Anything that is not a TError, null included, is unequal; otherwise the typed overload
        /// compares sortOrder.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            TError objAsVal = obj as TError;
            if (objAsVal == null)
            {
                return false;
            }

            return Equals(objAsVal);
        }

        /// <summary>
        /// Follows Equals, so equal errors share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return this.sortOrder.GetHashCode();
        }

        /// <summary>
        /// Uses no instance state. It relies on string.CompareTo, which is culture-sensitive and
        /// throws NullReferenceException when name1 is null.
        /// </summary>
        public int SortByNameAscending(string name1, string name2)
        {
            return name1.CompareTo(name2);
        }

        /// <summary>
        /// A null other sorts before this error; otherwise the order follows sortOrder.
        /// </summary>
        public int CompareTo(TError other)
        {
            if (other == null)
            {
                return 1;
            }
            return this.sortOrder.CompareTo(other.sortOrder);
        }

        /// <summary>
        /// Matching sortOrder is all that counts; Extra and the referenced object are ignored. Two
        /// errors of the same type on non-indoor objects both score the bare type value and are
        /// equal.
        /// </summary>
        public bool Equals(TError other)
        {
            if (other == null)
            {
                return false;
            }

            return this.sortOrder.Equals(other.sortOrder);
        }

        /// <summary>
        /// Remaps the ImageIndex group to a priority: 0 becomes 4, 1 becomes 0, 2 becomes 1, 3
        /// becomes 2 and 4 becomes 3, while 5, 6 and 8 keep their value. A CAPACITY error has index
        /// 1 and so priority 0. Indexes 7 and 9 have no branch and give 99. ImageIndex is
        /// recomputed for each comparison.
        /// </summary>
        public int getPriorityFromImage()
        {
            if (this.ImageIndex() == 0)
            {
                return 4;
            }
            if (this.ImageIndex() == 1)
            {
                return 0;
            }
            if (this.ImageIndex() == 2)
            {
                return 1;
            }
            if (this.ImageIndex() == 3)
            {
                return 2;
            }
            if (this.ImageIndex() == 4)
            {
                return 3;
            }
            if (this.ImageIndex() == 5)
            {
                return 5;
            }
            if (this.ImageIndex() == 6)
            {
                return 6;
            }
            if (this.ImageIndex() == 8)
            {
                return 8;
            }
            return 99;
        }

        /// <summary>
        /// Delegates entirely, so changing the mapping in getPriorityFromImage changes this result
        /// too.
        /// </summary>
        public int getPriority()
        {
            return this.getPriorityFromImage();
        }

        /// <summary>
        /// Tests the type against each group in turn and returns the first match. A type that no
        /// branch names falls through to the final else and gets 0, the same index as address
        /// errors.
        /// </summary>
        public int ImageIndex()
        {
            // Capacities
            if (type == ErrorType.CAPACITY || type == ErrorType.SYSTEM_CAPACITY)
            {
                return 1;
            }
            // Addresses
            if (type == ErrorType.ADDRESS_DUPLICATE || type == ErrorType.INVALID_OU_ADDRESS || type == ErrorType.ADDRESS_HIGHHEAD || type == ErrorType.MASTERSLAVE_NO_SLAVE)
            {
                return 0;
            }
            // High Head
            if (type == ErrorType.HIGHHEAD)
            {
                return 2;
            }
            // Warnings
            if (type == ErrorType.HRV_INTERLOCK || type == ErrorType.SLAVE_IDU_NONWIRED_RC || type == ErrorType.RC_SETTING_MAY_NOT_SHOW_ACTUAL_SETTING || type == ErrorType.RC_EX1A_FUNCTIONS_PROHIBITED || type == ErrorType.RC_WIRED_SLAVE_MASTER_MUST_BE_RCEX1A || type == ErrorType.RCEX1A_OLD_INDOOR || type == ErrorType.FDUM_FSERIES_OLD_CONTROLLER || type == ErrorType.SLAVE_IDU_MISSING_CONTROLLER)
            {
                return 4;
            }
            // ADDITIONAL TEMPERATURE CHECKS
            if (type == ErrorType.HIGHHEAD_TEMPERATURE_RANGE)
            {
                return 1;
            }
            if (type == ErrorType.HIGHHEAD_TEMPERATURE_RANGE_SPECIAL || type == ErrorType.HIGHHEAD_TEMPERATURE_RANGE_SPECIAL_FDC__M)
            {
                return 1;

            }
            if (type == ErrorType.TROPICAL_TEMPERATURE_CALCS_COOLING)
            {
                return 1;
            }
            if (type == ErrorType.NON_TROPICAL_TEMPERATURE_RANGE_COOLING)
            {
                return 1;
            }

            if (type == ErrorType.CORRECTION_FACTORS)
            {
                return 0;
            }
            if (type == ErrorType.HEIGHT_BETWEEN_INDOORS)
            {
                return 3;
            }
            if (type == ErrorType.HEIGHT_BETWEEN_PFDS)
            {
                return 3;
            }
            if (type == ErrorType.HEIGHT_FIRST_BRANCH_INDOOR)
            {
                return 3;
            }
            if (type == ErrorType.HEIGHT_FIRST_BRANCH_PFD)
            {
                return 3;
            }
            if (type == ErrorType.HEIGHT_INDOOR_TO_OUTDOOR)
            {
                return 3;
            }
            // Gets 8, unlike the other height checks at 3, and getPriorityFromImage keeps 8 as its
            // priority.
            if (type == ErrorType.HEIGHT_INDOOR_TO_OUTDOOR_SPECIAL)
            {
                return 8;
            }
            if (type == ErrorType.HEIGHT_PFD_BRANCH)
            {
                return 3;
            }
            if (type == ErrorType.HEIGHT_PFD_INDOOR)
            {
                return 3;
            }
            if (type == ErrorType.LENGTH_DIFF_LONGEST_SHORTEST)
            {
                return 2;
            }
            if (type == ErrorType.NUM_PFDS)
            {
                return 0;
            }
            if (type == ErrorType.OA_CONDITIONS)
            {
                return 1;
            }
            if (type == ErrorType.DX_CONDITIONS || type == ErrorType.DX_CONDITIONS_HRV)
            {
                return 1;
            }
            if (type == ErrorType.CAPPED)
            {
                return 5;
            }
            if (type == ErrorType.REFRIGERANT_ALARM)
            {
                return 0;
            }
            if (type == ErrorType.BRANCH_COUNT)
            {
                return 0;
            }
            if (type == ErrorType.LENGTH_AFTER_PFD)
            {
                return 2;
            }
            if (type == ErrorType.DX_AIRFLOW_RANGE)
            {
                return 1;
            }
            if (type == ErrorType.PFD_COMBINATION)
            {
                return 2;
            }
            if (type == ErrorType.SIZE_15_MIN_TOTAL_PIPE)
            {
                return 2;
            }
            if (type == ErrorType.SIZE_15_THERE_ARE_NO_3PIPE_OUS)
            {
                return 5;
            }
            // Index 7 has no branch in getPriorityFromImage, so this type gets priority 99.
            if (type == ErrorType.SIZE_15_SOFTWARE_INFO)
            {
                return 7;
            }
            if (type == ErrorType.LENGTH_DIFF_40)
            {
                return 2;
            }
            if (type == ErrorType.SPECIAL_PIPING_LIMITATION_HEIGHT)
            {
                return 3;
            }
            if (type == ErrorType.SPECIAL_PIPING_LIMITATION_LENGTH)
            {
                return 3;
            }
            if (type == ErrorType.OD_HEAT_COMBO_DELTA_HEIGHT_DIFF_LIMITATION)
            {
                return 2;
            }

            // Index 9 likewise has no branch there and gives priority 99.
            if (type == ErrorType.BRANCHPIPE_HEADER_ERR)
            {
                return 9;
            }

            // The else also catches every type not matched above and returns 0, which
            // getPriorityFromImage maps to priority 4.
            if (type == ErrorType.SIZE_15_KXZM_OUTDOOR_COOLING_DB_LIMITATION)
            {
                return 1;
            }
            else
            {
                return 0;
            }

        }
    }
}
