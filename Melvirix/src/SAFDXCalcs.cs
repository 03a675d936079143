/*
 * Estimates supply-air conditions after an exchanger. The supply dry bulb blends outdoor toward
 * indoor by a temperature efficiency. The supply wet bulb applies the same blend to the
 * enthalpies, then derives RH and finally wet bulb. Absolute humidity and wet bulb come from
 * frmDesignCondition helpers, while enthalpy and RH are computed here.
 */
using System;
using System.Windows.Forms;
using Melvirix.Classes;

namespace Melvirix
{
    public class SAFDXCalcs
    {
        /// <summary>
        /// Receives the intermediate results of SupplyAirWB when one is passed in; it stays
        /// untouched if the input RH check fails.
        /// </summary>
        public class CalcInfo
        {
            public double OA_absH { get; set; }
            public double OA_enthalpy { get; set; }
            public double RA_absH { get; set; }
            public double RA_enthalpy { get; set; }
            public double SA_enthalpy { get; set; }
            public double SA_RH { get; set; }
        }
        public static bool areConditionsInRange(TDesignConditions conditions)
        {
            bool result = true;

            // Both limits are exclusive: an indoor wet bulb of exactly 24 or a heating dry bulb of
            // exactly 30 still passes. Only these two fields are checked.
            if (conditions.cooling.indoorWetBulb > 24)
            {
                result = false;
            }
            else if (conditions.heating.indoorDryBulb > 30)
            {
                result = false;
            }
            return result;
        }

        public static double? SupplyAirWB(double OutdoorDryBulb, double OutdoorWetBulb, double IndoorDryBulb, double IndoorWetBulb, double SupplyAirDB, double enthalpyExchangeEfficiency)
        {
            return SupplyAirWB(OutdoorDryBulb, OutdoorWetBulb, IndoorDryBulb, IndoorWetBulb, SupplyAirDB, enthalpyExchangeEfficiency, null);
        }

        /// <summary>
        /// Returns null when the outdoor or return-air RH lies outside 0–100, or when the supply RH
        /// does. In the second case info is still filled.
        /// </summary>
        public static double? SupplyAirWB(double OutdoorDryBulb, double OutdoorWetBulb, double IndoorDryBulb, double IndoorWetBulb, double SupplyAirDB, double enthalpyExchangeEfficiency, CalcInfo info)
        {
            double? result = null;
            double OA_absH = AbsoluteHumidity(OutdoorDryBulb, OutdoorWetBulb);
            double OA_enthalpy = Enthalpy(OutdoorDryBulb, OA_absH);
            double RA_absH = AbsoluteHumidity(IndoorDryBulb, IndoorWetBulb);
            double RA_enthalpy = Enthalpy(IndoorDryBulb, RA_absH);
            double RA_RH = RH(RA_enthalpy, IndoorDryBulb);


            double OA_RH = RH(OA_enthalpy, OutdoorDryBulb);
            // Both RH checks must pass before mixing. For example, OA enthalpy 80, RA enthalpy 50
            // and efficiency 0.6 give a supply enthalpy of (50 − 80) * 0.6 + 80 = 62.
            if (RA_RH >= 000 && RA_RH <= 100 && OA_RH >= 0 && OA_RH <= 100)
            {
                // perform enthalpy calculation
                double SA_enthalpy = (RA_enthalpy - OA_enthalpy) * enthalpyExchangeEfficiency + OA_enthalpy;
                // use the metric table for enthalpy and specify the DB, calculate RH based on interpolation

                double SA_RH = RH(SA_enthalpy, SupplyAirDB);

                // with RH and DB, get WB
                if (SA_RH >= 0 && SA_RH <= 100)
                {

                    result = (WB(SA_RH, SupplyAirDB));
                }
                if (info != null)
                {
                    info.OA_absH = OA_absH;
                    info.OA_enthalpy = OA_enthalpy;
                    info.RA_absH = RA_absH;
                    info.RA_enthalpy = RA_enthalpy;
                    info.SA_enthalpy = SA_enthalpy;
                    info.SA_RH = SA_RH;
                }
                
            }

            return result;
        }

        public static double CalcRH(double DB, double WB)
        {
            double absHumidity = AbsoluteHumidity(DB, WB);
            double enthalpy = Enthalpy(DB, absHumidity);
            // Uses the same chain as SupplyAirWB does for its inputs, but without the range check,
            // so the result can lie outside 0–100.
            return RH(enthalpy, DB);
        }

        public static double SupplyAirDB(double outdoorDB, double indoorDB, double temperatureExchangeEfficiency)
        {
            // Example: outdoor 35, indoor 25 and efficiency 0.7 give (25 − 35) * 0.7 + 35 = 28. An
            // efficiency of 0 returns the outdoor value and 1 returns the indoor value.
            return ((indoorDB - outdoorDB) * temperatureExchangeEfficiency) + outdoorDB;
        }

        /// <summary>
        /// enthalpy and Temperature (DB) are the known entities, correlates to a %
        /// from known values that can be interpolated to give a predicted value
        /// </summary>
        private static double RH(double enthalpy, double DB)
        {
            // RH is treated as linear in enthalpy at a fixed dry bulb. The slope and the intercept
            // are each a fourth-degree polynomial in DB, so results can fall outside 0–100, and
            // callers range-check them.
            double slope = 3.89E-06 * Math.Pow(DB, 4) - 0.0005014 * Math.Pow(DB, 3) + 0.02672 * Math.Pow(DB, 2) - 0.7602 * DB + 10.59;
            double intercept = 0.0001309 * Math.Pow(DB, 4) - 0.01482 * Math.Pow(DB, 3) + 0.6157 * Math.Pow(DB, 2) - 10.06 * DB - 0.05221;
            return enthalpy * slope + intercept;
        }

        private static double WB(double RH, double DB)
        {
            // calcWB takes floats, so RH and DB are reduced to single precision before the wet
            // bulb is computed.
            return Convert.ToDouble(frmDesignCondition.calcWB(Convert.ToSingle(RH), Convert.ToSingle(DB)));
        }


        private static double Enthalpy(double DB, double absoluteHumidity)
        {
            // Standard moist-air enthalpy form: the sensible heat of dry air plus the latent and
            // vapour heat, scaled by absolute humidity.
            return 1.006 * DB + absoluteHumidity * (2501 + 1.846 * DB);
        }


        private static double AbsoluteHumidity(double DB, double WB)
        {
            double absoluteHumidity;
            // absolute_Humidity returns its result through an out parameter and takes WB before
            // DB, the reverse of this method's parameter order.
            frmDesignCondition.absolute_Humidity(out absoluteHumidity, WB, DB);
            return absoluteHumidity;
        }
    }
}
