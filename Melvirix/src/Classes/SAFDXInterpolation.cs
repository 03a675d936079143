/*
 * Interpolates a value linearly in two segments, minimum to nominal and nominal to maximum,
 * depending on where an airflow lies among three reference airflows.
 */
using System;

namespace Melvirix.Classes
{
    public class SAFDXInterpolation
    {
        public class InterpolationAirflowOutOfRangeException : Exception
        {
            public InterpolationAirflowOutOfRangeException() : base() { }
        }

        public static Double GetValue(int currentAirflow, int minAirflow, int nominalAirflow, int maxAirflow, Double minValue, Double nominalValue, Double maxValue)
        {
            Double value = 0;
            // The range check includes both ends. An airflow below min or above max throws
            // InterpolationAirflowOutOfRangeException instead of being extrapolated.
            if (currentAirflow >= minAirflow && currentAirflow <= maxAirflow)
            {
                if (currentAirflow == nominalAirflow)
                {
                    value = nominalValue;
                }
                else if (currentAirflow < nominalAirflow)
                {
                    Double percentage = Convert.ToDouble(currentAirflow - minAirflow) / Convert.ToDouble(nominalAirflow - minAirflow);
                    value = ((nominalValue - minValue)*percentage) + minValue;
                }
                else
                {
                    // Example: airflows 100/200/400 with values 10/20/30 and a current airflow of
                    // 300 give a percentage of 100/200 = 0.5 and a value of 20 + (30 − 20) * 0.5 =
                    // 25.
                    Double percentage = Convert.ToDouble(currentAirflow - nominalAirflow) / Convert.ToDouble(maxAirflow - nominalAirflow);
                    value = ((maxValue - nominalValue) * percentage) + nominalValue;
                }
            }
            else
            {
                throw new InterpolationAirflowOutOfRangeException();
            }
            return value;
        }
    }
}
