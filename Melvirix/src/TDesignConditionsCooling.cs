/*
 * Computes a cooling correction factor from an indoor wet bulb and an outdoor dry bulb value,
 * using one of seven branches picked from the systemType string, HP, superlinkVersion, kxzType and
 * the kx6tropical flag. Six of the branches are formula tables written out here, and one hands the
 * lookup to TDesignConditions_KXZB.Cooling. The instance holds the temperatures, so indoorWetBulb
 * and outdoorDryBulb must be set before a call, unless the wet bulb is passed in directly. The two
 * shorter overloads fill the trailing arguments with null and call the seven-argument
 * getCorrectionFactor, which holds all the logic. Each table fixes the factor at a set of knot wet
 * bulb values as a piecewise function of outdoor dry bulb and blends linearly between neighbouring
 * knots. Every branch returns 0 when a wet bulb taken from the field, or the outdoor value, lies
 * outside its range.
 */
using System;

namespace Melvirix
{
    /// <summary>
    /// Mutable holder of design temperatures with no constructor, so a new instance has all four
    /// values at 0 until they are assigned. A call that relies on indoorWetBulb at 0 returns 0 from
    /// whichever branch runs, because every range check rejects a wet bulb below 14.
    /// </summary>
    public class TDesignConditionsCooling
    {

        /// <summary>
        /// Backing store for indoorDryBulb; the property adds no checks, so any float, NaN
        /// included, is kept exactly as assigned.
        /// </summary>
        private float _indoorDryBulb;

        /// <summary>
        /// Pass-through property over _indoorDryBulb with no range check or conversion on either
        /// accessor.
        /// </summary>
        public float indoorDryBulb
        {
            get { return _indoorDryBulb; }
            set { _indoorDryBulb = value; }
        }
        /// <summary>
        /// Default indoor wet bulb, read by getCorrectionFactor whenever indoorWBparam is null.
        /// Only a wet bulb taken from here is range-checked, so a value outside a table's range
        /// gives 0 here, while the same value passed as indoorWBparam is evaluated by the nearest
        /// formulas.
        /// </summary>
        public float indoorWetBulb;

        private float _outdoorDryBulb;

        /// <summary>
        /// Outdoor dry bulb used by every branch as the second axis of the tables. Unlike the wet
        /// bulb it cannot be overridden per call, and its range check is skipped whenever
        /// indoorWBparam is supplied, so out-of-range outdoor values are then run through the band
        /// formulas as they stand.
        /// </summary>
        public float outdoorDryBulb
        {
            get { return _outdoorDryBulb; }
            set { _outdoorDryBulb = value; }
        }

        public float outdoorWetBulb;

        /// <summary>
        /// Lets a caller supply the wet bulb without kxzType or ouCapacity. With kxzType null the
        /// isKXZB_90kW branch can never be selected, so the null ouCapacity passed on here is never
        /// read.
        /// </summary>
        public float getCorrectionFactor(Int32 HP, string systemType, Int32 superlinkVersion, bool kx6tropical, float? indoorWBparam)
        {
            return getCorrectionFactor(HP, systemType, superlinkVersion, kx6tropical, indoorWBparam, null, null);

        }

        /// <summary>
        /// Uses the indoorWetBulb field and keeps every range check active, so this form can return
        /// 0 for out-of-range conditions. kxzType and ouCapacity reach the main overload as null
        /// through the five-argument form.
        /// </summary>
        public float getCorrectionFactor(Int32 HP, string systemType, Int32 superlinkVersion, bool kx6tropical)
        {
            return getCorrectionFactor(HP, systemType, superlinkVersion, kx6tropical, null);

        }

        /// <summary>
        /// Classifies the system first, then runs exactly one branch, tested in the fixed order
        /// tropical, includesR407C, isKXZB_90kW, isWSUAir, includesR410A, HP &gt;= 8, default. The
        /// first test that holds wins, so a flag set during classification has no effect when an
        /// earlier test already applies. Each branch either returns 0 from its range check or sets
        /// retVal, which the single return at the end passes back.
        /// </summary>
        public float getCorrectionFactor(Int32 HP, string systemType, Int32 superlinkVersion, bool kx6tropical, float? indoorWBparam, int? kxzType, float? ouCapacity)
        {
            float indoorWB = indoorWetBulb;
            // A non-null indoorWBparam replaces the field for this call only; indoorWetBulb itself
            // is not changed. Its presence is also what turns off the zero-returning range check
            // in every branch, even when it equals the field's value.
            if (indoorWBparam != null) indoorWB = indoorWBparam.Value;
            var retVal = 1f;
            // At most one of these four flags ends up true, because each arm of the classification
            // below sets a single one and the later HP test can only clear includesR407C.
            var includesR407C = false;
            var includesR410A = false;
            var isWSUAir = false;
            var isKXZB_90kW = false;
           
            // An empty systemType depends on superlinkVersion. Version 1 leaves every flag false,
            // so the table then follows from HP alone (the HP >= 8 table or the default cubic
            // table), unless the tropical test below applies. Any other version selects the
            // includesR410A table. The empty type is also the only one for which an outdoor dry
            // bulb above 43 switches to the tropical table.
            if (systemType == "")
            {
                if (superlinkVersion == 1)
                {
                    includesR407C = false;
                }
                else
                {
                    // Any superlinkVersion other than 1, such as 0, 2 or a negative value, sends
                    // the empty type to the includesR410A table.
                    includesR410A = true;
                }
            }
            else if (systemType == "KXZP")
            {
                // KXZP always goes to the isWSUAir table, whatever the HP. Only kx6tropical being
                // true can send it elsewhere.
                isWSUAir = true;
            }
            else if (systemType == "KXZ" && kxzType == 5)
            {
                // kxzType is nullable, so the lifted == is false for null and the two shorter
                // overloads never reach this arm. For example, KXZ with kxzType 5 selects the
                // delegated isKXZB_90kW branch even at 10 HP, because this test comes before the
                // HP >= 8 test that follows.
                isKXZB_90kW = true;
            }
            else if ((systemType == "KXZ" || systemType == "KXZR" || systemType == "KXZRX") && HP >= 8)
            {
                // KXZ, KXZR and KXZRX at 8 HP or more use the includesR410A table. Below 8 HP they
                // fall through to the next arm, where only KXZ gets a flag.
                includesR410A = true;
            }
            else 
            {
                // Reached by KX6, KXR6 and KXZ below 8 HP, and also by any other systemType,
                // including null, for which every == comparison is simply false. For example, KXZR
                // at 6 HP leaves every flag false and later lands in the default cubic table,
                // while an unknown type at 10 HP lands in the HP >= 8 table.
                includesR407C = (systemType == "KX6" || systemType == "KXR6" || (systemType == "KXZ" && HP < 8));
            }
            // Applied after classification, so it overrides the arm above. For example, KX6 at 10
            // HP with superlinkVersion 1 loses includesR407C and, with no other flag set, is
            // handled by the HP >= 8 table, while the same unit with version 2 keeps the
            // includesR407C table. KXZ below 8 HP cannot be affected, since this needs HP >= 8.
            if (HP >= 8 && superlinkVersion == 1) includesR407C = false;

            // Tropical takes priority over every flag. kx6tropical true selects it for any system
            // type, including KXZ with kxzType 5. An empty systemType selects it whenever the
            // outdoor dry bulb exceeds 43, whatever superlinkVersion chose above.
            if (kx6tropical || (systemType == "" && outdoorDryBulb > 43)) // tropical oder KX6-Version
            {
                // check if canceled correction factors should be deployed
                if (indoorWBparam.HasValue == false)
                {
                    // Tropical range is wet bulb 14 to 23 and outdoor 25 to 50, bounds included.
                    // For example, a field wet bulb of 24 returns 0, while 24 passed as
                    // indoorWBparam is evaluated by the >= 23 formulas.
                    if (indoorWB < 14 || indoorWB > 23 || outdoorDryBulb < 25 || outdoorDryBulb > 50)
                    {
                        return 0f;
                    }
                }

                // Fallback if no band below matches. The bands cover every real wet bulb, so this
                // only happens for a NaN wet bulb: every comparison with NaN is false, the range
                // check lets it through, and the method then returns 1.
                retVal = 1.0f;

                // Below the lowest knot the wet bulb is clamped to the 14 curve, a single line for
                // all outdoor values. At outdoor 40 it gives -0.0024 × 15 + 0.69 = 0.654.
                if (indoorWB <= 14.0)
                {
                    retVal = -0.0023999999f * (outdoorDryBulb - 25f) + 0.69f;

                }
                else if (indoorWB > 14.0 && indoorWB < 16f)
                {
                    // Knots 14 and 16 are two apart, so the weights (16 - wb)/2 and (wb - 14)/2
                    // are halved to sum to 1. The 14 curve is the same in every outdoor band, and
                    // only the 16 curve changes at 35 and 46. At wb 15, outdoor 40: 0.5 × 0.654 +
                    // 0.5 × 0.7682 ≈ 0.711.
                    if (outdoorDryBulb < 35) retVal = (16f - indoorWB) / 2f * (-0.0023999999f * (outdoorDryBulb - 25f) + 0.69f) + (indoorWB - 14f) / 2f * (-0.0009999999f * (outdoorDryBulb - 25f) + 0.81f);
                    else if (outdoorDryBulb < 46) retVal = (16f - indoorWB) / 2f * (-0.0023999999f * (outdoorDryBulb - 25f) + 0.69f) + (indoorWB - 14f) / 2f * (-0.0063636363f * (outdoorDryBulb - 35f) + 0.8f);
                    else retVal = (16f - indoorWB) / 2f * (-0.0023999999f * (outdoorDryBulb - 25f) + 0.69f) + (indoorWB - 14) / 2f * (-0.02f * (outdoorDryBulb - 46f) + 0.73f);
                }
                else if (indoorWB == 16.0)
                {
                    // The 16 curve has three linear pieces, measured from 25, 35 and 46, that meet
                    // at their boundaries. At 35 both the first and second piece give 0.80, and at
                    // 46 both the second and third give 0.73.
                    if (outdoorDryBulb < 35) retVal = -0.0009999999f * (outdoorDryBulb - 25f) + 0.81f;
                    else if (outdoorDryBulb < 46) retVal = -0.0063636363f * (outdoorDryBulb - 35f) + 0.8f;
                    else retVal = -0.02f * (outdoorDryBulb - 46f) + 0.73f;
                }
                else if (indoorWB > 16.0 && indoorWB < 17.0)
                {
                    // Knots one apart need no halving, so the weights are (17 - wb) and (wb - 16).
                    // At wb 16.5, outdoor 30: 0.5 × 0.805 + 0.5 × 0.88 = 0.8425.
                    if (outdoorDryBulb < 35) retVal = (17f - indoorWB) * (-0.0009999999f * (outdoorDryBulb - 25f) + 0.81f) + (indoorWB - 16f) * (-0.0019999999f * (outdoorDryBulb - 25f) + 0.89f);
                    else if (outdoorDryBulb < 46) retVal = (17f - indoorWB) * (-0.0063636363f * (outdoorDryBulb - 35f) + 0.8f) + (indoorWB - 16f) * (-0.0072727273f * (outdoorDryBulb - 35f) + 0.87f);
                    else retVal = (17f - indoorWB) * (-0.02f * (outdoorDryBulb - 46f) + 0.73f) + (indoorWB - 16f) * (-0.03f * (outdoorDryBulb - 46f) + 0.79f);
                }
                else if (indoorWB == 17.0)
                {
                    // At outdoor 40 the middle piece gives 0.87 - 0.0072727273 × 5 ≈ 0.834.
                    if (outdoorDryBulb < 35) retVal = -0.0019999999f * (outdoorDryBulb - 25f) + 0.89f;
                    else if (outdoorDryBulb < 46) retVal = -0.0072727273f * (outdoorDryBulb - 35f) + 0.87f;
                    else retVal = -0.03f * (outdoorDryBulb - 46f) + 0.79f;
                }
                else if (indoorWB > 17.0 && indoorWB < 19)
                {
                    // Blend across the two-wide gap from 17 to 19, again with halved weights. At
                    // wb 18, outdoor 30: 0.5 × 0.88 + 0.5 × 1.015 = 0.9475.
                    if (outdoorDryBulb < 35) retVal = (19f - indoorWB) / 2f * (-0.0019999999f * (outdoorDryBulb - 25f) + 0.89f) + (indoorWB - 17f) / 2f * (-0.003f * (outdoorDryBulb - 25f) + 1.03f);
                    else if (outdoorDryBulb < 46) retVal = (19f - indoorWB) / 2f * (-0.0072727273f * (outdoorDryBulb - 35f) + 0.87f) + (indoorWB - 17f) / 2f * (-0.009090909f * (outdoorDryBulb - 35f) + 1.0f);
                    else retVal = (19f - indoorWB) / 2f * (-0.03f * (outdoorDryBulb - 46f) + 0.79f) + (indoorWB - 17f) / 2f * (-0.05f * (outdoorDryBulb - 46f) + 0.9f);
                }
                else if (indoorWB == 19.0)
                {
                    // The 19 curve passes through exactly 1.0 at outdoor 35, where its middle
                    // piece starts. At 48 the last piece gives 0.9 - 0.05 × 2 = 0.8.
                    if (outdoorDryBulb < 35) retVal = -0.003f * (outdoorDryBulb - 25f) + 1.03f;
                    else if (outdoorDryBulb < 46) retVal = -0.009090909f * (outdoorDryBulb - 35f) + 1.0f;
                    else retVal = -0.05f * (outdoorDryBulb - 46f) + 0.9f;
                }
                else if (indoorWB > 19.0 && indoorWB < 21.0)
                {
                    // At wb 20, outdoor 40: 0.5 × 0.9545 + 0.5 × 1.0536 ≈ 1.004.
                    if (outdoorDryBulb < 35) retVal = (21f - indoorWB) / 2f * (-0.003f * (outdoorDryBulb - 25f) + 1.03f) + (indoorWB - 19f) / 2f * (-0.0039999997f * (outdoorDryBulb - 25f) + 1.18f);
                    else if (outdoorDryBulb < 46) retVal = (21f - indoorWB) / 2f * (-0.009090909f * (outdoorDryBulb - 35f) + 1.0f) + (indoorWB - 19f) / 2f * (-0.017272728f * (outdoorDryBulb - 35f) + 1.14f);
                    else retVal = (21f - indoorWB) / 2f * (-0.05f * (outdoorDryBulb - 46f) + 0.9f) + (indoorWB - 19f) / 2f * (-0.06f * (outdoorDryBulb - 46f) + 0.95f);
                }
                else if (indoorWB == 21.0)
                {
                    // At outdoor 30 the first piece gives 1.18 - 0.004 × 5 = 1.16.
                    if (outdoorDryBulb < 35) retVal = -0.0039999997f * (outdoorDryBulb - 25f) + 1.18f;
                    else if (outdoorDryBulb < 46) retVal = -0.017272728f * (outdoorDryBulb - 35f) + 1.14f;
                    else retVal = -0.06f * (outdoorDryBulb - 46f) + 0.95f;
                }
                else if (indoorWB > 21.0 && indoorWB < 23.0)
                {
                    // At outdoor 50 the two curves meet: 0.95 - 0.06 × 4 = 0.71 and 1 - 0.0725 × 4
                    // = 0.71, so every wet bulb in this gap gives 0.71 there.
                    if (outdoorDryBulb < 35) retVal = (23f - indoorWB) / 2f * (-0.0039999997f * (outdoorDryBulb - 25f) + 1.18f) + (indoorWB - 21f) / 2f * (-0.01f * (outdoorDryBulb - 25f) + 1.33f);
                    else if (outdoorDryBulb < 46) retVal = (23f - indoorWB) / 2f * (-0.017272728f * (outdoorDryBulb - 35f) + 1.14f) + (indoorWB - 21f) / 2f * (-0.020909091f * (outdoorDryBulb - 35f) + 1.23f);
                    else retVal = (23f - indoorWB) / 2f * (-0.06f * (outdoorDryBulb - 46f) + 0.95f) + (indoorWB - 21f) / 2f * (-0.0725f * (outdoorDryBulb - 46f) + 1f);
                }
                else if (indoorWB >= 23.0)
                {
                    // Above 23 the wet bulb is clamped to the top curve. Past 23 this arm is only
                    // reached when indoorWBparam skipped the range check. At outdoor 25 it gives
                    // 1.33.
                    if (outdoorDryBulb < 35) retVal = -0.01f * (outdoorDryBulb - 25f) + 1.33f;
                    else if (outdoorDryBulb < 46) retVal = -0.020909091f * (outdoorDryBulb - 35f) + 1.23f;
                    else retVal = -0.0725f * (outdoorDryBulb - 46f) + 1f;
                }
            }
            else if (includesR407C)
            {
                // check if canceled correction factors should be deployed
                if (indoorWBparam.HasValue == false)
                {
                    // Range for this table is wet bulb 14 to 26 and outdoor 10 to 43. Several
                    // knots still have a band below 10, which only comes into play when
                    // indoorWBparam lets lower outdoor values through.
                    if (indoorWB < 14 || indoorWB > 26 || outdoorDryBulb < 10 || outdoorDryBulb > 43)
                    {
                        return 0;
                    }
                }

                retVal = 1.0f;

                if (indoorWB <= 14)
                {
                    // Flat 0.74 at and below the 14 knot, whatever the outdoor value. For example,
                    // a wet bulb of 13 passed as indoorWBparam also gives 0.74.
                    retVal = 0.74f;

                }
                else if (indoorWB > 14 && indoorWB < 15)
                {
                    // Unlike the tropical table, the curves here are written as slope × outdoor +
                    // intercept with no offset. At wb 14.5, outdoor 30: 0.5 × 0.74 + 0.5 ×
                    // (0.7892043 - 0.0139565) ≈ 0.758.
                    if (outdoorDryBulb < 20) retVal = (15 - indoorWB) * 0.74f + (indoorWB - 14) * 0.7799f;

                    else retVal = (15 - indoorWB) * 0.74f + (indoorWB - 14) * (-0.00046521742f * outdoorDryBulb + 0.7892043f);
                }
                else if (indoorWB == 15.0)
                {
                    // The 15 curve is continuous at outdoor 20: 0.7892043 - 0.00046521742 × 20 =
                    // 0.7799, the constant used below 20.
                    if (outdoorDryBulb < 20) retVal = 0.7799f;
                    else retVal = -0.00046521742f * outdoorDryBulb + 0.7892043f;
                }
                else if (indoorWB > 15.0 && indoorWB < 16.0)
                {
                    // Above 20 the 15 curve keeps a single line, while the 16 curve breaks at 28.
                    // The split at 28 therefore only swaps the right-hand formula.
                    if (outdoorDryBulb < 20) retVal = (16f - indoorWB) * 0.7799f + (indoorWB - 15f) * 0.8197f;
                    else if (outdoorDryBulb < 28) retVal = (16f - indoorWB) * (-0.00046521742f * outdoorDryBulb + 0.7892043f) + (indoorWB - 15f) * (-0.0004625f * outdoorDryBulb + 0.82895f);
                    else retVal = (16f - indoorWB) * (-0.00046521742f * outdoorDryBulb + 0.7892043f) + (indoorWB - 15f) * (-0.00118f * outdoorDryBulb + 0.84904f);
                }
                else if (indoorWB == 16.0)
                {
                    // The pieces join at their breaks. At 20 the line gives 0.82895 - 0.00925 =
                    // 0.8197. At 28, 0.82895 - 0.01295 and 0.84904 - 0.03304 both give 0.816.
                    if (outdoorDryBulb < 20) retVal = 0.8197f;
                    else if (outdoorDryBulb < 28) retVal = -0.0004625f * outdoorDryBulb + 0.82895f;
                    else retVal = -0.00118f * outdoorDryBulb + 0.84904f;
                }
                else if (indoorWB > 16 && indoorWB < 17)
                {
                    // The 16 curve has no breaks above 28, so from 28 up the left term is the same
                    // in all three remaining bands, and only the 17 curve changes at 32 and 39.
                    if (outdoorDryBulb < 20) retVal = (17f - indoorWB) * 0.8197f + (indoorWB - 16) * 0.8998f;
                    else if (outdoorDryBulb < 28) retVal = (17f - indoorWB) * (-0.0004625f * outdoorDryBulb + 0.82895f) + (indoorWB - 16f) * (-0.0006f * outdoorDryBulb + 0.9118f);
                    else if (outdoorDryBulb < 32) retVal = (17f - indoorWB) * (-0.00118f * outdoorDryBulb + 0.84904f) + (indoorWB - 16f) * (-0.00125f * outdoorDryBulb + 0.93f);
                    else if (outdoorDryBulb < 39) retVal = (17f - indoorWB) * (-0.00118f * outdoorDryBulb + 0.84904f) + (indoorWB - 16f) * (-0.0039f * outdoorDryBulb + 1.0148f);
                    else retVal = (17f - indoorWB) * (-0.00118f * outdoorDryBulb + 0.84904f) + (indoorWB - 16f) * (-0.007625f * outdoorDryBulb + 1.160075f);
                }
                else if (indoorWB == 17.0)
                {
                    // Five pieces, continuous at their breaks: at 32 both neighbours give 0.89,
                    // and at 39 both give 0.8627. At 43, the top of the range, the factor is
                    // 1.160075 - 0.327875 = 0.8322.
                    if (outdoorDryBulb < 20) retVal = 0.8998f;
                    else if (outdoorDryBulb < 28) retVal = -0.0006f * outdoorDryBulb + 0.9118f;
                    else if (outdoorDryBulb < 32) retVal = -0.00125f * outdoorDryBulb + 0.93f;
                    else if (outdoorDryBulb < 39) retVal = -0.0039f * outdoorDryBulb + 1.0148f;
                    else retVal = -0.007625f * outdoorDryBulb + 1.160075f;

                }
                else if (indoorWB > 17 && indoorWB < 18)
                {
                    // The 17 curve breaks at 20, 28, 32 and 39, and the 18 curve at 20, 24, 35 and
                    // 39. This blend therefore needs a band at each break of either curve: 20, 24,
                    // 28, 32, 35 and 39.
                    if (outdoorDryBulb < 20) retVal = (18f - indoorWB) * 0.8998f + (indoorWB - 17f) * 0.9799f;
                    else if (outdoorDryBulb < 24) retVal = (18f - indoorWB) * (-0.0006f * outdoorDryBulb + 0.9118f) + (indoorWB - 17f) * (-0.0002f * outdoorDryBulb + 0.9839f);
                    else if (outdoorDryBulb < 28) retVal = (18f - indoorWB) * (-0.0006f * outdoorDryBulb + 0.9118f) + (indoorWB - 17f) * (-0.0026454546f * outdoorDryBulb + 1.042591f);
                    else if (outdoorDryBulb < 32) retVal = (18f - indoorWB) * (-0.00125f * outdoorDryBulb + 0.93f) + (indoorWB - 17f) * (-0.0026454546f * outdoorDryBulb + 1.042591f);
                    else if (outdoorDryBulb < 35) retVal = (18f - indoorWB) * (-0.0039f * outdoorDryBulb + 1.0148f) + (indoorWB - 17f) * (-0.0026454546f * outdoorDryBulb + 1.042591f);
                    else if (outdoorDryBulb < 39) retVal = (18f - indoorWB) * (-0.0039f * outdoorDryBulb + 1.0148f) + (indoorWB - 17f) * (-0.007175f * outdoorDryBulb + 1.201125f);
                    else retVal = (18f - indoorWB) * (-0.007625f * outdoorDryBulb + 1.160075f) + (indoorWB - 17f) * (-0.0138f * outdoorDryBulb + 1.4595f);

                }
                else if (indoorWB == 18.0)
                {
                    // At outdoor 35, 1.042591 - 0.0925909 and 1.201125 - 0.251125 both give 0.95.
                    // At 39 the neighbouring pieces both give 0.9213.
                    if (outdoorDryBulb < 20) retVal = 0.9799f;
                    else if (outdoorDryBulb < 24) retVal = -0.0002f * outdoorDryBulb + 0.9839f;
                    else if (outdoorDryBulb < 35) retVal = -0.0026454546f * outdoorDryBulb + 1.042591f;
                    else if (outdoorDryBulb < 39) retVal = -0.007175f * outdoorDryBulb + 1.201125f;
                    else retVal = -0.0138f * outdoorDryBulb + 1.4595f;
                }
                else if (indoorWB > 18 && indoorWB < 19)
                {
                    // The 19 curve is flat at 1.06 below 24, which is why the first two bands use
                    // that constant on the right. At wb 18.5, outdoor 36: 0.5 × 0.9428 + 0.5 ×
                    // 0.995 ≈ 0.969.
                    if (outdoorDryBulb < 20) retVal = (19f - indoorWB) * 0.9799f + (indoorWB - 18f) * 1.06f;
                    else if (outdoorDryBulb < 24) retVal = (19f - indoorWB) * (-0.0002f * outdoorDryBulb + 0.9839f) + (indoorWB - 18f) * 1.06f;
                    else if (outdoorDryBulb < 32) retVal = (19f - indoorWB) * (-0.0026454546f * outdoorDryBulb + 1.042591f) + (indoorWB - 18f) * (-0.005f * outdoorDryBulb + 1.18f);
                    else if (outdoorDryBulb < 35) retVal = (19f - indoorWB) * (-0.0026454546f * outdoorDryBulb + 1.042591f) + (indoorWB - 18f) * (-0.0066666664f * outdoorDryBulb + 1.2333333f);
                    else if (outdoorDryBulb < 39) retVal = (19f - indoorWB) * (-0.007175f * outdoorDryBulb + 1.201125f) + (indoorWB - 18f) * (-0.005f * outdoorDryBulb + 1.175f);
                    else retVal = (19 - indoorWB) * (-0.0138f * outdoorDryBulb + 1.4595f) + (indoorWB - 18f) * (-0.02f * outdoorDryBulb + 1.76f);

                }
                else if (indoorWB == 19.0)
                {
                    // Exactly 1.0 at outdoor 35 (1.175 - 0.175), 1.03 at 30 and 0.90 at 43.
                    if (outdoorDryBulb < 24) retVal = 1.06f;
                    else if (outdoorDryBulb < 32) retVal = -0.005f * outdoorDryBulb + 1.18f;
                    else if (outdoorDryBulb < 35) retVal = -0.0066666664f * outdoorDryBulb + 1.2333333f;
                    else if (outdoorDryBulb < 39) retVal = -0.005f * outdoorDryBulb + 1.175f;
                    else retVal = -0.02f * outdoorDryBulb + 1.76f;

                }
                else if (indoorWB > 19 && indoorWB < 20)
                {
                    // The left side uses the 19 curve's 1.06 below 24, while the 20 curve has
                    // three pieces there, split at 10 and 20. At wb 19.25, outdoor 15: 0.75 × 1.06
                    // + 0.25 × 1.12395 ≈ 1.076.
                    if (outdoorDryBulb < 10) retVal = (20f - indoorWB) * 1.06f + (indoorWB - 19f) * (-0.00022f * outdoorDryBulb + 1.13f);

                    else if (outdoorDryBulb < 20) retVal = (20f - indoorWB) * 1.06f + (indoorWB - 19f) * (-0.00077f * outdoorDryBulb + 1.1355f);
                    else if (outdoorDryBulb < 24) retVal = (20f - indoorWB) * 1.06f + (indoorWB - 19f) * (-0.0026f * outdoorDryBulb + 1.1721f);
                    else if (outdoorDryBulb < 32) retVal = (20f - indoorWB) * (-0.005f * outdoorDryBulb + 1.18f) + (indoorWB - 19f) * (-0.0064125f * outdoorDryBulb + 1.2636f);
                    else if (outdoorDryBulb < 35) retVal = (20f - indoorWB) * (-0.0066666664f * outdoorDryBulb + 1.2333333f) + (indoorWB - 19f) * (-0.0084f * outdoorDryBulb + 1.3272f);
                    else if (outdoorDryBulb < 39) retVal = (20f - indoorWB) * (-0.005f * outdoorDryBulb + 1.175f) + (indoorWB - 19f) * (-0.00995f * outdoorDryBulb + 1.38145f);
                    else retVal = (20f - indoorWB) * (-0.02f * outdoorDryBulb + 1.76f) + (indoorWB - 19f) * (-0.020875f * outdoorDryBulb + 1.807525f);
                }
                else if (indoorWB == 20.0)
                {
                    // Continuous at 10, where 1.13 - 0.0022 and 1.1355 - 0.0077 both give 1.1278.
                    // At 35 the factor is 1.38145 - 0.34825 = 1.0332.
                    if (outdoorDryBulb < 10) retVal = -0.00022f * outdoorDryBulb + 1.13f;
                    else if (outdoorDryBulb < 20) retVal = -0.00077f * outdoorDryBulb + 1.1355f;
                    else if (outdoorDryBulb < 24) retVal = -0.0026f * outdoorDryBulb + 1.1721f;
                    else if (outdoorDryBulb < 32) retVal = -0.0064125f * outdoorDryBulb + 1.2636f;
                    else if (outdoorDryBulb < 35) retVal = -0.0084f * outdoorDryBulb + 1.3272f;
                    else if (outdoorDryBulb < 39) retVal = -0.00995f * outdoorDryBulb + 1.38145f;
                    else retVal = -0.020875f * outdoorDryBulb + 1.807525f;
                }
                else if (indoorWB > 20 && indoorWB < 21)
                {
                    // The 20 and 21 curves share the breaks 10, 20, 24, 32, 35 and 39, so each
                    // band pairs the two pieces that cover the same outdoor range.
                    if (outdoorDryBulb < 10) retVal = (21f - indoorWB) * (-0.00022f * outdoorDryBulb + 1.13f) + (indoorWB - 20f) * (-0.00045f * outdoorDryBulb + 1.2f);
                    else if (outdoorDryBulb < 20) retVal = (21f - indoorWB) * (-0.00077f * outdoorDryBulb + 1.1355f) + (indoorWB - 20f) * (-0.00152f * outdoorDryBulb + 1.2107f);
                    else if (outdoorDryBulb < 24) retVal = (21f - indoorWB) * (-0.0026f * outdoorDryBulb + 1.1721f) + (indoorWB - 20f) * (-0.005225f * outdoorDryBulb + 1.2848f);
                    else if (outdoorDryBulb < 32) retVal = (21f - indoorWB) * (-0.0064125f * outdoorDryBulb + 1.2636f) + (indoorWB - 20f) * (-0.007825f * outdoorDryBulb + 1.3472f);
                    else if (outdoorDryBulb < 35) retVal = (21f - indoorWB) * (-0.0084f * outdoorDryBulb + 1.3272f) + (indoorWB - 20f) * (-0.0102f * outdoorDryBulb + 1.4232f);
                    else if (outdoorDryBulb < 39) retVal = (21f - indoorWB) * (-0.00995f * outdoorDryBulb + 1.38145f) + (indoorWB - 20f) * (-0.01485f * outdoorDryBulb + 1.58595f);
                    else retVal = (21f - indoorWB) * (-0.020875f * outdoorDryBulb + 1.807525f) + (indoorWB - 20f) * (-0.02175f * outdoorDryBulb + 1.85505f);
                }
                else if (indoorWB == 21)
                {
                    // At outdoor 30 this gives 1.3472 - 0.23475 = 1.11245.
                    if (outdoorDryBulb < 10) retVal = -0.00045f * outdoorDryBulb + 1.2f;
                    else if (outdoorDryBulb < 20) retVal = -0.00152f * outdoorDryBulb + 1.2107f;
                    else if (outdoorDryBulb < 24) retVal = -0.005225f * outdoorDryBulb + 1.2848f;
                    else if (outdoorDryBulb < 32) retVal = -0.007825f * outdoorDryBulb + 1.3472f;
                    else if (outdoorDryBulb < 35) retVal = -0.0102f * outdoorDryBulb + 1.4232f;
                    else if (outdoorDryBulb < 39) retVal = -0.01485f * outdoorDryBulb + 1.58595f;
                    else retVal = -0.02175f * outdoorDryBulb + 1.85505f;
                }
                else if (indoorWB > 21 && indoorWB < 22)
                {
                    // Same pairing of like-ranged pieces one knot higher; at wb 21.5 each weight
                    // is 0.5.
                    if (outdoorDryBulb < 10) retVal = (22f - indoorWB) * (-0.00045f * outdoorDryBulb + 1.2f) + (indoorWB - 21f) * (-0.00067f * outdoorDryBulb + 1.27f);
                    else if (outdoorDryBulb < 20) retVal = (22f - indoorWB) * (-0.00152f * outdoorDryBulb + 1.2107f) + (indoorWB - 21f) * (-0.00229f * outdoorDryBulb + 1.2862f);
                    else if (outdoorDryBulb < 24) retVal = (22f - indoorWB) * (-0.005225f * outdoorDryBulb + 1.2848f) + (indoorWB - 21f) * (-0.007825f * outdoorDryBulb + 1.3969f);
                    else if (outdoorDryBulb < 32) retVal = (22f - indoorWB) * (-0.007825f * outdoorDryBulb + 1.3472f) + (indoorWB - 21f) * (-0.0092375f * outdoorDryBulb + 1.4308f);
                    else if (outdoorDryBulb < 35) retVal = (22f - indoorWB) * (-0.0102f * outdoorDryBulb + 1.4232f) + (indoorWB - 21f) * (-0.012f * outdoorDryBulb + 1.5192f);
                    else if (outdoorDryBulb < 39) retVal = (22f - indoorWB) * (-0.01485f * outdoorDryBulb + 1.58595f) + (indoorWB - 21f) * (-0.019725f * outdoorDryBulb + 1.789575f);
                    else retVal = (22f - indoorWB) * (-0.02175f * outdoorDryBulb + 1.85505f) + (indoorWB - 21f) * (-0.02265f * outdoorDryBulb + 1.90365f);

                }
                else if (indoorWB == 22)
                {
                    // At outdoor 39 the last piece gives 1.90365 - 0.88335 = 1.0203.
                    if (outdoorDryBulb < 10) retVal = -0.00067f * outdoorDryBulb + 1.27f;
                    else if (outdoorDryBulb < 20) retVal = -0.00229f * outdoorDryBulb + 1.2862f;
                    else if (outdoorDryBulb < 24) retVal = -0.007825f * outdoorDryBulb + 1.3969f;
                    else if (outdoorDryBulb < 32) retVal = -0.0092375f * outdoorDryBulb + 1.4308f;
                    else if (outdoorDryBulb < 35) retVal = -0.012f * outdoorDryBulb + 1.5192f;
                    else if (outdoorDryBulb < 39) retVal = -0.019725f * outdoorDryBulb + 1.789575f;
                    else retVal = -0.02265f * outdoorDryBulb + 1.90365f;
                }
                else if (indoorWB > 22 && indoorWB < 24)
                {
                    // Knots jump from 22 to 24, so the weights are halved. The 24 curve uses one
                    // line from 20 to 32, which is why the 20–24 and 24–32 bands share their
                    // right-hand term. At wb 23, outdoor 30: 0.5 × 1.1537 + 0.5 × 1.1922 ≈ 1.173.
                    if (outdoorDryBulb < 10) retVal = (24f - indoorWB) / 2f * (-0.00067f * outdoorDryBulb + 1.27f) + (indoorWB - 22f) / 2f * (-0.00083f * outdoorDryBulb + 1.32f);
                    else if (outdoorDryBulb < 20) retVal = (24f - indoorWB) / 2f * (-0.00229f * outdoorDryBulb + 1.2862f) + (indoorWB - 22f) / 2f * (-0.00283f * outdoorDryBulb + 1.34f);
                    else if (outdoorDryBulb < 24) retVal = (24f - indoorWB) / 2f * (-0.007825f * outdoorDryBulb + 1.3969f) + (indoorWB - 22f) / 2f * (-0.009125f * outdoorDryBulb + 1.4659f);
                    else if (outdoorDryBulb < 32) retVal = (24f - indoorWB) / 2f * (-0.0092375f * outdoorDryBulb + 1.4308f) + (indoorWB - 22f) / 2f * (-0.009125f * outdoorDryBulb + 1.4659f);
                    else if (outdoorDryBulb < 35) retVal = (24f - indoorWB) / 2f * (-0.012f * outdoorDryBulb + 1.5192f) + (indoorWB - 22f) / 2f * (-0.0122f * outdoorDryBulb + 1.5643f);
                    else if (outdoorDryBulb < 39) retVal = (24f - indoorWB) / 2f * (-0.019725f * outdoorDryBulb + 1.789575f) + (indoorWB - 22f) / 2f * (-0.02205f * outdoorDryBulb + 1.90905f);
                    else retVal = (24f - indoorWB) / 2f * (-0.02265f * outdoorDryBulb + 1.90365f) + (indoorWB - 22f) / 2f * (-0.0246f * outdoorDryBulb + 2.0085f);

                }
                else if (indoorWB == 24)
                {
                    // One band from 20 to 32 here. It is continuous at 20, where 1.34 - 0.0566 and
                    // 1.4659 - 0.1825 both give 1.2834.
                    if (outdoorDryBulb < 10) retVal = -0.00083f * outdoorDryBulb + 1.32f;
                    else if (outdoorDryBulb < 20) retVal = -0.00283f * outdoorDryBulb + 1.34f;
                    else if (outdoorDryBulb < 32) retVal = -0.009125f * outdoorDryBulb + 1.4659f;
                    else if (outdoorDryBulb < 35) retVal = -0.0122f * outdoorDryBulb + 1.5643f;
                    else if (outdoorDryBulb < 39) retVal = -0.02205f * outdoorDryBulb + 1.90905f;
                    else retVal = -0.0246f * outdoorDryBulb + 2.0085f;
                }
                else if (indoorWB > 24 && indoorWB < 26)
                {
                    // Each segment blends the 24 curve with the 26 curve of the same outdoor range.
                    if (outdoorDryBulb < 10) retVal = (26f - indoorWB) / 2f * (-0.00083f * outdoorDryBulb + 1.32f) + (indoorWB - 24f) / 2f * (-0.00099f * outdoorDryBulb + 1.37f);
                    else if (outdoorDryBulb < 20) retVal = (26f - indoorWB) / 2f * (-0.00283f * outdoorDryBulb + 1.34f) + (indoorWB - 24f) / 2f * (-0.00338f * outdoorDryBulb + 1.3939f);
                    else if (outdoorDryBulb < 32) retVal = (26f - indoorWB) / 2f * (-0.009125f * outdoorDryBulb + 1.4659f) + (indoorWB - 24f) / 2f * (-0.0095f * outdoorDryBulb + 1.5163f);
                    else if (outdoorDryBulb < 35) retVal = (26f - indoorWB) / 2f * (-0.0122f * outdoorDryBulb + 1.5643f) + (indoorWB - 24f) / 2f * (-0.0122f * outdoorDryBulb + 1.6027f);
                    else if (outdoorDryBulb < 39) retVal = (26f - indoorWB) / 2f * (-0.02205f * outdoorDryBulb + 1.90905f) + (indoorWB - 24f) / 2f * (-0.0254875f * outdoorDryBulb + 2.0677626f);
                    else retVal = (26f - indoorWB) / 2f * (-0.0246f * outdoorDryBulb + 2.0085f) + (indoorWB - 24f) / 2f * (-0.0254875f * outdoorDryBulb + 2.0677626f);
                }
                else if (indoorWB >= 26)
                {
                    // Clamped top curve with no break at 39, so its last piece covers 35 and
                    // above. At 43: 2.0677626 - 1.0959625 ≈ 0.972.
                    if (outdoorDryBulb < 10) retVal = -0.00099f * outdoorDryBulb + 1.37f;
                    else if (outdoorDryBulb < 20) retVal = -0.00338f * outdoorDryBulb + 1.3939f;
                    else if (outdoorDryBulb < 32) retVal = -0.0095f * outdoorDryBulb + 1.5163f;
                    else if (outdoorDryBulb < 35) retVal = -0.0122f * outdoorDryBulb + 1.6027f;
                    else retVal = -0.0254875f * outdoorDryBulb + 2.0677626f;
                }
            }
            else if (isKXZB_90kW)
            {
                // Wider outdoor range than the local tables, 0 to 52, with wet bulb 14 to 26. As
                // elsewhere, an explicit indoorWBparam skips the check, and both values go to the
                // delegate unchecked.
                if (!indoorWBparam.HasValue)
                {
                    if (indoorWB < 14 || indoorWB > 26 || outdoorDryBulb < 0 || outdoorDryBulb > 52f)
                    {
                        return 0;
                    }
                }
                // Delegates the whole lookup, passing outdoor dry bulb first and wet bulb second.
                // ouCapacity.Value throws InvalidOperationException when ouCapacity is null, so a
                // caller that passes kxzType 5 for KXZ must also pass ouCapacity.
                retVal = TDesignConditions_KXZB.Cooling.GetCorrectionFactor(outdoorDryBulb, indoorWB, ouCapacity.Value);
            }
            else if (isWSUAir)
            {
                if (indoorWBparam.HasValue == false)
                {
                    // Range is outdoor 0 to 50 and wet bulb 14 to 26. Between 0 and 47 the
                    // formulas are those of the includesR410A table further down, and the steeper
                    // pieces from 47 up exist only here.
                    if (indoorWB < 14 || indoorWB > 26 || outdoorDryBulb < 0 || outdoorDryBulb > 50)
                    {
                        return 0;
                    }
                }

                retVal = 1.0f;

                if (indoorWB <= 14)
                {
                    // The only arm whose outdoor tests are bounded on both sides. Outdoor below 0
                    // or above 50, which is possible only with indoorWBparam, matches neither test
                    // and leaves the factor at 1. At 48: 2.832 - 2.18352 ≈ 0.648.
                    if (outdoorDryBulb >= 0 && outdoorDryBulb < 47) retVal = 0.74f;
                    else if (outdoorDryBulb >= 47 && outdoorDryBulb <= 50) retVal = -0.04549f * outdoorDryBulb + 2.832f;

                }
                else if (indoorWB > 14 && indoorWB < 15)
                {
                    // The 14 side stays at 0.74 up to 47 and switches to its steep piece above it,
                    // while the 15 curve breaks at 20, 43 and 47. Outdoor 43 itself falls in the
                    // <= 43 band.
                    if (outdoorDryBulb < 20) retVal = (15 - indoorWB) * 0.74f + (indoorWB - 14) * 0.7799f;
                    else if (outdoorDryBulb <= 43) retVal = (15 - indoorWB) * 0.74f + (indoorWB - 14) * (-0.00046521742f * outdoorDryBulb + 0.7892043f);
                    else if (outdoorDryBulb < 47) retVal = (15 - indoorWB) * 0.74f + (indoorWB - 14) * (-0.0007f * outdoorDryBulb + 0.7997f);
                    else retVal = (15 - indoorWB) * (-0.04549f * outdoorDryBulb + 2.832f) + (indoorWB - 14) * (-0.04837f * outdoorDryBulb + 2.98f);
                }
                else if (indoorWB == 15.0)
                {
                    // At outdoor 45: 0.7997 - 0.0315 = 0.7682. At 48: 2.98 - 2.32176 ≈ 0.658.
                    if (outdoorDryBulb < 20) retVal = 0.7799f;
                    else if (outdoorDryBulb <= 43) retVal = -0.00046521742f * outdoorDryBulb + 0.7892043f;
                    else if (outdoorDryBulb < 47) retVal = -0.0007f * outdoorDryBulb + 0.7997f;
                    else retVal = -0.04837f * outdoorDryBulb + 2.98f;
                }
                else if (indoorWB > 15.0 && indoorWB < 16.0)
                {
                    // The bands at 20, 28, 43 and 47 follow the breaks of the 16 curve. The 15
                    // curve only changes at 20, 43 and 47, so its term repeats in the 20–28 and
                    // 28–43 bands.
                    if (outdoorDryBulb < 20) retVal = (16f - indoorWB) * 0.7799f + (indoorWB - 15f) * 0.8197f;
                    else if (outdoorDryBulb < 28) retVal = (16f - indoorWB) * (-0.00046521742f * outdoorDryBulb + 0.7892043f) + (indoorWB - 15f) * (-0.0004625f * outdoorDryBulb + 0.82895f);
                    else if (outdoorDryBulb <= 43) retVal = (16f - indoorWB) * (-0.00046521742f * outdoorDryBulb + 0.7892043f) + (indoorWB - 15f) * (-0.00118f * outdoorDryBulb + 0.84904f);
                    else if (outdoorDryBulb < 47) retVal = (16f - indoorWB) * (-0.0007f * outdoorDryBulb + 0.7997f) + (indoorWB - 15f) * (-0.0014f * outdoorDryBulb + 0.8591f);
                    else retVal = (16f - indoorWB) * (-0.04837f * outdoorDryBulb + 2.98f) + (indoorWB - 15f) * (-0.04921f * outdoorDryBulb + 3.025f);

                }
                else if (indoorWB == 16.0)
                {
                    // At outdoor 45 this gives 0.8591 - 0.063 = 0.7961.
                    if (outdoorDryBulb < 20) retVal = 0.8197f;
                    else if (outdoorDryBulb < 28) retVal = -0.0004625f * outdoorDryBulb + 0.82895f;
                    else if (outdoorDryBulb <= 43) retVal = -0.00118f * outdoorDryBulb + 0.84904f;
                    else if (outdoorDryBulb < 47) retVal = -0.0014f * outdoorDryBulb + 0.8591f;
                    else retVal = -0.04921f * outdoorDryBulb + 3.025f;
                }
                else if (indoorWB > 16.0 && indoorWB < 17.0)
                {
                    // Seven bands: the 16 curve's breaks (20, 28, 43, 47) merged with the 17
                    // curve's (20, 28, 32, 39, 43, 47).
                    if (outdoorDryBulb < 20) retVal = (17f - indoorWB) * 0.8197f + (indoorWB - 16f) * 0.8998f;
                    else if (outdoorDryBulb < 28) retVal = (17f - indoorWB) * (-0.0004625f * outdoorDryBulb + 0.82895f) + (indoorWB - 16f) * (-0.0006f * outdoorDryBulb + 0.9118f);
                    else if (outdoorDryBulb < 32) retVal = (17f - indoorWB) * (-0.00118f * outdoorDryBulb + 0.84904f) + (indoorWB - 16f) * (-0.00125f * outdoorDryBulb + 0.93f);
                    else if (outdoorDryBulb < 39) retVal = (17f - indoorWB) * (-0.00118f * outdoorDryBulb + 0.84904f) + (indoorWB - 16f) * (-0.0039f * outdoorDryBulb + 1.0148f);
                    else if (outdoorDryBulb <= 43) retVal = (17f - indoorWB) * (-0.00118f * outdoorDryBulb + 0.84904f) + (indoorWB - 16f) * (-0.007625f * outdoorDryBulb + 1.160075f);
                    else if (outdoorDryBulb < 47) retVal = (17f - indoorWB) * (-0.0014f * outdoorDryBulb + 0.8591f) + (indoorWB - 16f) * (-0.0076f * outdoorDryBulb + 1.1595f);
                    else retVal = (17f - indoorWB) * (-0.04921f * outdoorDryBulb + 3.025f) + (indoorWB - 16f) * (-0.0505f * outdoorDryBulb + 3.093f);

                }
                else if (indoorWB == 17.0)
                {
                    // At outdoor 50, the range limit: 3.093 - 2.525 = 0.568.
                    if (outdoorDryBulb < 20) retVal = 0.8998f;
                    else if (outdoorDryBulb < 28) retVal = -0.0006f * outdoorDryBulb + 0.9118f;
                    else if (outdoorDryBulb < 32) retVal = -0.00125f * outdoorDryBulb + 0.93f;
                    else if (outdoorDryBulb < 39) retVal = -0.0039f * outdoorDryBulb + 1.0148f;
                    else if (outdoorDryBulb <= 43) retVal = -0.007625f * outdoorDryBulb + 1.160075f;
                    else if (outdoorDryBulb < 47) retVal = -0.0076f * outdoorDryBulb + 1.1595f;
                    else retVal = -0.0505f * outdoorDryBulb + 3.093f;
                }
                else if (indoorWB > 17.0 && indoorWB < 18)
                {
                    // Nine bands, the union of the 17 and 18 curve breaks; the 18 curve's single
                    // 24–35 line spans three of them.
                    if (outdoorDryBulb < 20) retVal = (18f - indoorWB) * 0.8998f + (indoorWB - 17f) * 0.9799f;
                    else if (outdoorDryBulb < 24) retVal = (18f - indoorWB) * (-0.0006f * outdoorDryBulb + 0.9118f) + (indoorWB - 17f) * (-0.0002f * outdoorDryBulb + 0.9839f);
                    else if (outdoorDryBulb < 28) retVal = (18f - indoorWB) * (-0.0006f * outdoorDryBulb + 0.9118f) + (indoorWB - 17f) * (-0.0026454546f * outdoorDryBulb + 1.042591f);
                    else if (outdoorDryBulb < 32) retVal = (18f - indoorWB) * (-0.00125f * outdoorDryBulb + 0.93f) + (indoorWB - 17f) * (-0.0026454546f * outdoorDryBulb + 1.042591f);
                    else if (outdoorDryBulb < 35) retVal = (18f - indoorWB) * (-0.0039f * outdoorDryBulb + 1.0148f) + (indoorWB - 17f) * (-0.0026454546f * outdoorDryBulb + 1.042591f);
                    else if (outdoorDryBulb < 39) retVal = (18f - indoorWB) * (-0.0039f * outdoorDryBulb + 1.0148f) + (indoorWB - 17f) * (-0.007175f * outdoorDryBulb + 1.201125f);
                    else if (outdoorDryBulb <= 43) retVal = (18f - indoorWB) * (-0.007625f * outdoorDryBulb + 1.160075f) + (indoorWB - 17f) * (-0.0138f * outdoorDryBulb + 1.4595f);
                    else if (outdoorDryBulb < 47) retVal = (18f - indoorWB) * (-0.0076f * outdoorDryBulb + 1.1595f) + (indoorWB - 17f) * (-0.0138f * outdoorDryBulb + 1.4598f);
                    else retVal = (18f - indoorWB) * (-0.0505f * outdoorDryBulb + 3.093f) + (indoorWB - 17f) * (-0.05092f * outdoorDryBulb + 3.115f);

                }
                else if (indoorWB == 18.0)
                {
                    // The two pieces either side of 43 differ only in the intercept, 1.4595
                    // against 1.4598, giving 0.8661 at 43 and 0.8526 at 44.
                    if (outdoorDryBulb < 20) retVal = 0.9799f;
                    else if (outdoorDryBulb < 24) retVal = -0.0002f * outdoorDryBulb + 0.9839f;
                    else if (outdoorDryBulb < 35) retVal = -0.0026454546f * outdoorDryBulb + 1.042591f;
                    else if (outdoorDryBulb < 39) retVal = -0.007175f * outdoorDryBulb + 1.201125f;
                    else if (outdoorDryBulb <= 43) retVal = -0.0138f * outdoorDryBulb + 1.4595f;
                    else if (outdoorDryBulb < 47) retVal = -0.0138f * outdoorDryBulb + 1.4598f;
                    else retVal = -0.05092f * outdoorDryBulb + 3.115f;
                }
                else if (indoorWB > 18.0 && indoorWB < 19.0)
                {
                    // The right term keeps 1.06 below 24 because the 19 curve is flat there.
                    if (outdoorDryBulb < 20) retVal = (19f - indoorWB) * 0.9799f + (indoorWB - 18f) * 1.06f;
                    else if (outdoorDryBulb < 24) retVal = (19f - indoorWB) * (-0.0002f * outdoorDryBulb + 0.9839f) + (indoorWB - 18f) * 1.06f;
                    else if (outdoorDryBulb < 32) retVal = (19f - indoorWB) * (-0.0026454546f * outdoorDryBulb + 1.042591f) + (indoorWB - 18f) * (-0.005f * outdoorDryBulb + 1.18f);
                    else if (outdoorDryBulb < 35) retVal = (19f - indoorWB) * (-0.0026454546f * outdoorDryBulb + 1.042591f) + (indoorWB - 18f) * (-0.0066666664f * outdoorDryBulb + 1.2333333f);
                    else if (outdoorDryBulb < 39) retVal = (19f - indoorWB) * (-0.007175f * outdoorDryBulb + 1.201125f) + (indoorWB - 18f) * (-0.005f * outdoorDryBulb + 1.175f);
                    else if (outdoorDryBulb <= 43) retVal = (19f - indoorWB) * (-0.0138f * outdoorDryBulb + 1.4595f) + (indoorWB - 18f) * (-0.02f * outdoorDryBulb + 1.76f);
                    else if (outdoorDryBulb < 47) retVal = (19 - indoorWB) * (-0.0138f * outdoorDryBulb + 1.4598f) + (indoorWB - 18f) * (-0.02f * outdoorDryBulb + 1.76f);
                    else retVal = (19f - indoorWB) * (-0.05092f * outdoorDryBulb + 3.115f) + (indoorWB - 18f) * (-0.05044f * outdoorDryBulb + 3.096f);

                }
                else if (indoorWB == 19.0)
                {
                    // The 43 split keeps the same line on both sides, -0.02 × outdoor + 1.76,
                    // which gives 0.9 at 43. The last piece gives 3.096 - 2.47156 ≈ 0.624 at 49.
                    if (outdoorDryBulb < 24) retVal = 1.06f;
                    else if (outdoorDryBulb < 32) retVal = -0.005f * outdoorDryBulb + 1.18f;
                    else if (outdoorDryBulb < 35) retVal = -0.0066666664f * outdoorDryBulb + 1.2333333f;
                    else if (outdoorDryBulb < 39) retVal = -0.005f * outdoorDryBulb + 1.175f;
                    else if (outdoorDryBulb <= 43) retVal = -0.02f * outdoorDryBulb + 1.76f;
                    else if (outdoorDryBulb < 47) retVal = -0.02f * outdoorDryBulb + 1.76f;
                    else retVal = -0.05044f * outdoorDryBulb + 3.096f;
                }
                else if (indoorWB > 19.0 && indoorWB < 20)
                {
                    // Band order follows the 20 curve's breaks: 10, 20, 24, 32, 35, 39, 43 and 47.
                    if (outdoorDryBulb < 10) retVal = (20f - indoorWB) * 1.06f + (indoorWB - 19f) * (-0.00022f * outdoorDryBulb + 1.13f);
                    else if (outdoorDryBulb < 20) retVal = (20f - indoorWB) * 1.06f + (indoorWB - 19f) * (-0.00077f * outdoorDryBulb + 1.1355f);
                    else if (outdoorDryBulb < 24) retVal = (20f - indoorWB) * 1.06f + (indoorWB - 19f) * (-0.0026f * outdoorDryBulb + 1.1721f);
                    else if (outdoorDryBulb < 32) retVal = (20f - indoorWB) * (-0.005f * outdoorDryBulb + 1.18f) + (indoorWB - 19f) * (-0.0064125f * outdoorDryBulb + 1.2636f);
                    else if (outdoorDryBulb < 35) retVal = (20f - indoorWB) * (-0.0066666664f * outdoorDryBulb + 1.2333333f) + (indoorWB - 19f) * (-0.0084f * outdoorDryBulb + 1.3272f);
                    else if (outdoorDryBulb < 39) retVal = (20f - indoorWB) * (-0.005f * outdoorDryBulb + 1.175f) + (indoorWB - 19f) * (-0.00995f * outdoorDryBulb + 1.38145f);
                    else if (outdoorDryBulb <= 43) retVal = (20f - indoorWB) * (-0.02f * outdoorDryBulb + 1.76f) + (indoorWB - 19f) * (-0.020875f * outdoorDryBulb + 1.807525f);
                    else if (outdoorDryBulb < 47) retVal = (20f - indoorWB) * (-0.02f * outdoorDryBulb + 1.76f) + (indoorWB - 19f) * (-0.0209f * outdoorDryBulb + 1.8079f);
                    else retVal = (20f - indoorWB) * (-0.05044f * outdoorDryBulb + 3.096f) + (indoorWB - 19f) * (-0.05174f * outdoorDryBulb + 3.161f);
                }
                else if (indoorWB == 20.0)
                {
                    // At outdoor 50: 3.161 - 2.587 = 0.574.
                    if (outdoorDryBulb < 10) retVal = -0.00022f * outdoorDryBulb + 1.13f;
                    else if (outdoorDryBulb < 20) retVal = -0.00077f * outdoorDryBulb + 1.1355f;
                    else if (outdoorDryBulb < 24) retVal = -0.0026f * outdoorDryBulb + 1.1721f;
                    else if (outdoorDryBulb < 32) retVal = -0.0064125f * outdoorDryBulb + 1.2636f;
                    else if (outdoorDryBulb < 35) retVal = -0.0084f * outdoorDryBulb + 1.3272f;
                    else if (outdoorDryBulb < 39) retVal = -0.00995f * outdoorDryBulb + 1.38145f;
                    else if (outdoorDryBulb <= 43) retVal = -0.020875f * outdoorDryBulb + 1.807525f;
                    else if (outdoorDryBulb < 47) retVal = -0.0209f * outdoorDryBulb + 1.8079f;
                    else retVal = -0.05174f * outdoorDryBulb + 3.161f;
                }
                else if (indoorWB > 20.0 && indoorWB < 21)
                {
                    // Both knots have the same break set, so every band pairs like-ranged pieces.
                    if (outdoorDryBulb < 10) retVal = (21f - indoorWB) * (-0.00022f * outdoorDryBulb + 1.13f) + (indoorWB - 20f) * (-0.00045f * outdoorDryBulb + 1.2f);
                    else if (outdoorDryBulb < 20) retVal = (21f - indoorWB) * (-0.00077f * outdoorDryBulb + 1.1355f) + (indoorWB - 20f) * (-0.00152f * outdoorDryBulb + 1.2107f);
                    else if (outdoorDryBulb < 24) retVal = (21f - indoorWB) * (-0.0026f * outdoorDryBulb + 1.1721f) + (indoorWB - 20f) * (-0.005225f * outdoorDryBulb + 1.2848f);
                    else if (outdoorDryBulb < 32) retVal = (21f - indoorWB) * (-0.0064125f * outdoorDryBulb + 1.2636f) + (indoorWB - 20f) * (-0.007825f * outdoorDryBulb + 1.3472f);
                    else if (outdoorDryBulb < 35) retVal = (21f - indoorWB) * (-0.0084f * outdoorDryBulb + 1.3272f) + (indoorWB - 20f) * (-0.0102f * outdoorDryBulb + 1.4232f);
                    else if (outdoorDryBulb < 39) retVal = (21f - indoorWB) * (-0.00995f * outdoorDryBulb + 1.38145f) + (indoorWB - 20f) * (-0.01485f * outdoorDryBulb + 1.58595f);
                    else if (outdoorDryBulb <= 43) retVal = (21f - indoorWB) * (-0.020875f * outdoorDryBulb + 1.807525f) + (indoorWB - 20f) * (-0.02175f * outdoorDryBulb + 1.85505f);
                    else if (outdoorDryBulb < 47) retVal = (21f - indoorWB) * (-0.0209f * outdoorDryBulb + 1.8079f) + (indoorWB - 20) * (-0.0218f * outdoorDryBulb + 1.8558f);
                    else retVal = (21f - indoorWB) * (-0.05174f * outdoorDryBulb + 3.161f) + (indoorWB - 20f) * (-0.05149f * outdoorDryBulb + 3.152f);

                }
                else if (indoorWB == 21)
                {
                    // At outdoor 47, the start of the last piece: 3.152 - 2.42003 ≈ 0.732.
                    if (outdoorDryBulb < 10) retVal = -0.00045f * outdoorDryBulb + 1.2f;
                    else if (outdoorDryBulb < 20) retVal = -0.00152f * outdoorDryBulb + 1.2107f;
                    else if (outdoorDryBulb < 24) retVal = -0.005225f * outdoorDryBulb + 1.2848f;
                    else if (outdoorDryBulb < 32) retVal = -0.007825f * outdoorDryBulb + 1.3472f;
                    else if (outdoorDryBulb < 35) retVal = -0.0102f * outdoorDryBulb + 1.4232f;
                    else if (outdoorDryBulb < 39) retVal = -0.01485f * outdoorDryBulb + 1.58595f;
                    else if (outdoorDryBulb <= 43) retVal = -0.02175f * outdoorDryBulb + 1.85505f;
                    else if (outdoorDryBulb < 47) retVal = -0.0218f * outdoorDryBulb + 1.8558f;
                    else retVal = -0.05149f * outdoorDryBulb + 3.152f;
                }
                else if (indoorWB > 21.0 && indoorWB < 22.0)
                {
                    // Same band layout as the 20–21 blend, one knot higher, with weights (22 - wb)
                    // and (wb - 21).
                    if (outdoorDryBulb < 10) retVal = (22f - indoorWB) * (-0.00045f * outdoorDryBulb + 1.2f) + (indoorWB - 21f) * (-0.00067f * outdoorDryBulb + 1.27f);
                    else if (outdoorDryBulb < 20) retVal = (22f - indoorWB) * (-0.00152f * outdoorDryBulb + 1.2107f) + (indoorWB - 21f) * (-0.00229f * outdoorDryBulb + 1.2862f);
                    else if (outdoorDryBulb < 24) retVal = (22f - indoorWB) * (-0.005225f * outdoorDryBulb + 1.2848f) + (indoorWB - 21f) * (-0.007825f * outdoorDryBulb + 1.3969f);
                    else if (outdoorDryBulb < 32) retVal = (22f - indoorWB) * (-0.007825f * outdoorDryBulb + 1.3472f) + (indoorWB - 21f) * (-0.0092375f * outdoorDryBulb + 1.4308f);
                    else if (outdoorDryBulb < 35) retVal = (22f - indoorWB) * (-0.0102f * outdoorDryBulb + 1.4232f) + (indoorWB - 21f) * (-0.012f * outdoorDryBulb + 1.5192f);
                    else if (outdoorDryBulb < 39) retVal = (22f - indoorWB) * (-0.01485f * outdoorDryBulb + 1.58595f) + (indoorWB - 21f) * (-0.019725f * outdoorDryBulb + 1.789575f);
                    else if (outdoorDryBulb <= 43) retVal = (22f - indoorWB) * (-0.02175f * outdoorDryBulb + 1.85505f) + (indoorWB - 21f) * (-0.02265f * outdoorDryBulb + 1.90365f);
                    else if (outdoorDryBulb < 47) retVal = (22f - indoorWB) * (-0.0218f * outdoorDryBulb + 1.8558f) + (indoorWB - 21f) * (-0.0227f * outdoorDryBulb + 1.9037f);
                    else retVal = (22f - indoorWB) * (-0.05149f * outdoorDryBulb + 3.152f) + (indoorWB - 21f) * (-0.05252f * outdoorDryBulb + 3.207f);

                }
                else if (indoorWB == 22)
                {
                    // At outdoor 48: 3.207 - 2.52096 ≈ 0.686.
                    if (outdoorDryBulb < 10) retVal = -0.00067f * outdoorDryBulb + 1.27f;
                    else if (outdoorDryBulb < 20) retVal = -0.00229f * outdoorDryBulb + 1.2862f;
                    else if (outdoorDryBulb < 24) retVal = -0.007825f * outdoorDryBulb + 1.3969f;
                    else if (outdoorDryBulb < 32) retVal = -0.0092375f * outdoorDryBulb + 1.4308f;
                    else if (outdoorDryBulb < 35) retVal = -0.012f * outdoorDryBulb + 1.5192f;
                    else if (outdoorDryBulb < 39) retVal = -0.019725f * outdoorDryBulb + 1.789575f;
                    else if (outdoorDryBulb <= 43) retVal = -0.02265f * outdoorDryBulb + 1.90365f;
                    else if (outdoorDryBulb < 47) retVal = -0.0227f * outdoorDryBulb + 1.9037f;
                    else retVal = -0.05252f * outdoorDryBulb + 3.207f;
                }
                else if (indoorWB > 22 && indoorWB < 24)
                {
                    // Halved weights across the 22–24 gap. At wb 23, outdoor 45: 0.5 × 0.8822 +
                    // 0.5 × 0.9014 = 0.8918.
                    if (outdoorDryBulb < 10) retVal = (24f - indoorWB) / 2f * (-0.00067f * outdoorDryBulb + 1.27f) + (indoorWB - 22f) / 2f * (-0.00083f * outdoorDryBulb + 1.32f);
                    else if (outdoorDryBulb < 20) retVal = (24f - indoorWB) / 2f * (-0.00229f * outdoorDryBulb + 1.2862f) + (indoorWB - 22f) / 2f * (-0.00283f * outdoorDryBulb + 1.34f);
                    else if (outdoorDryBulb < 24) retVal = (24f - indoorWB) / 2f * (-0.007825f * outdoorDryBulb + 1.3969f) + (indoorWB - 22f) / 2f * (-0.009125f * outdoorDryBulb + 1.4659f);
                    else if (outdoorDryBulb < 32) retVal = (24f - indoorWB) / 2f * (-0.0092375f * outdoorDryBulb + 1.4308f) + (indoorWB - 22f) / 2f * (-0.009125f * outdoorDryBulb + 1.4659f);
                    else if (outdoorDryBulb < 35) retVal = (24f - indoorWB) / 2f * (-0.012f * outdoorDryBulb + 1.5192f) + (indoorWB - 22f) / 2f * (-0.0122f * outdoorDryBulb + 1.5643f);
                    else if (outdoorDryBulb < 39) retVal = (24f - indoorWB) / 2f * (-0.019725f * outdoorDryBulb + 1.789575f) + (indoorWB - 22f) / 2f * (-0.02205f * outdoorDryBulb + 1.90905f);
                    else if (outdoorDryBulb <= 43) retVal = (24f - indoorWB) / 2f * (-0.02265f * outdoorDryBulb + 1.90365f) + (indoorWB - 22f) / 2f * (-0.0246f * outdoorDryBulb + 2.0085f);
                    else if (outdoorDryBulb < 47) retVal = (24f - indoorWB) / 2f * (-0.0227f * outdoorDryBulb + 1.9037f) + (indoorWB - 22f) / 2f * (-0.0246f * outdoorDryBulb + 2.0084f);
                    else retVal = (24f - indoorWB) / 2f * (-0.05252f * outdoorDryBulb + 3.207f) + (indoorWB - 22f) / 2f * (-0.0526f * outdoorDryBulb + 3.217f);

                }
                else if (indoorWB == 24)
                {
                    // At outdoor 50: 3.217 - 2.63 = 0.587.
                    if (outdoorDryBulb < 10) retVal = -0.00083f * outdoorDryBulb + 1.32f;
                    else if (outdoorDryBulb < 20) retVal = -0.00283f * outdoorDryBulb + 1.34f;
                    else if (outdoorDryBulb < 32) retVal = -0.009125f * outdoorDryBulb + 1.4659f;
                    else if (outdoorDryBulb < 35) retVal = -0.0122f * outdoorDryBulb + 1.5643f;
                    else if (outdoorDryBulb < 39) retVal = -0.02205f * outdoorDryBulb + 1.90905f;
                    else if (outdoorDryBulb <= 43) retVal = -0.0246f * outdoorDryBulb + 2.0085f;
                    else if (outdoorDryBulb < 47) retVal = -0.0246f * outdoorDryBulb + 2.0084f;
                    else retVal = -0.0526f * outdoorDryBulb + 3.217f;
                }
                else if (indoorWB > 24 && indoorWB < 26)
                {
                    // At wb 25, outdoor 48: 0.5 × 0.6922 + 0.5 × 0.69976 ≈ 0.696.
                    if (outdoorDryBulb < 10) retVal = (26f - indoorWB) / 2f * (-0.00083f * outdoorDryBulb + 1.32f) + (indoorWB - 24f) / 2f * (-0.00099f * outdoorDryBulb + 1.37f);
                    else if (outdoorDryBulb < 20) retVal = (26f - indoorWB) / 2f * (-0.00283f * outdoorDryBulb + 1.34f) + (indoorWB - 24f) / 2f * (-0.00338f * outdoorDryBulb + 1.3939f);
                    else if (outdoorDryBulb < 32) retVal = (26f - indoorWB) / 2f * (-0.009125f * outdoorDryBulb + 1.4659f) + (indoorWB - 24f) / 2f * (-0.0095f * outdoorDryBulb + 1.5163f);
                    else if (outdoorDryBulb < 35) retVal = (26f - indoorWB) / 2f * (-0.0122f * outdoorDryBulb + 1.5643f) + (indoorWB - 24f) / 2f * (-0.0122f * outdoorDryBulb + 1.6027f);
                    else if (outdoorDryBulb < 39) retVal = (26f - indoorWB) / 2f * (-0.02205f * outdoorDryBulb + 1.90905f) + (indoorWB - 24f) / 2f * (-0.0254875f * outdoorDryBulb + 2.0677626f);
                    else if (outdoorDryBulb <= 43) retVal = (26f - indoorWB) / 2f * (-0.0246f * outdoorDryBulb + 2.0085f) + (indoorWB - 24f) / 2f * (-0.0254875f * outdoorDryBulb + 2.0677626f);
                    else if (outdoorDryBulb < 47) retVal = (26f - indoorWB) / 2f * (-0.0246f * outdoorDryBulb + 2.0084f) + (indoorWB - 24f) / 2f * (-0.0265f * outdoorDryBulb + 2.1131f);
                    else retVal = (26f - indoorWB) / 2f * (-0.0526f * outdoorDryBulb + 3.217f) + (indoorWB - 24f) / 2f * (-0.05463f * outdoorDryBulb + 3.322f);
                }
                else if (indoorWB >= 26)
                {
                    // Clamped top curve. At outdoor 50, the range limit: 3.322 - 2.7315 = 0.5905.
                    if (outdoorDryBulb < 10) retVal = -0.00099f * outdoorDryBulb + 1.37f;
                    else if (outdoorDryBulb < 20) retVal = -0.00338f * outdoorDryBulb + 1.3939f;
                    else if (outdoorDryBulb < 32) retVal = -0.0095f * outdoorDryBulb + 1.5163f;
                    else if (outdoorDryBulb < 35) retVal = -0.0122f * outdoorDryBulb + 1.6027f;
                    else if (outdoorDryBulb <= 43) retVal = -0.0254875f * outdoorDryBulb + 2.0677626f;
                    else if (outdoorDryBulb < 47) retVal = -0.0265f * outdoorDryBulb + 2.1131f;
                    else retVal = -0.05463f * outdoorDryBulb + 3.322f;
                }
            }
            else if (includesR410A)
            {
                // check if canceled correction factors should be deployed
                if (indoorWBparam.HasValue == false)
                {
                    // Range is outdoor 0 to 46 and wet bulb 14 to 26. The last band of each knot
                    // covers everything above 43, so an explicit outdoor value above 46 extends
                    // that line.
                    if (indoorWB < 14 || indoorWB > 26 || outdoorDryBulb < 0 || outdoorDryBulb > 46)
                    {
                        return 0;
                    }
                }

                retVal = 1.0f;

                if (indoorWB <= 14)
                {
                    // Flat 0.74 for every outdoor value, with no band split.
                    retVal = 0.74f;

                }
                else if (indoorWB > 14 && indoorWB < 15)
                {
                    // The 15 curve has its own line above 43. At wb 14.5, outdoor 46: 0.5 × 0.74 +
                    // 0.5 × 0.7675 ≈ 0.754.
                    if (outdoorDryBulb < 20) retVal = (15 - indoorWB) * 0.74f + (indoorWB - 14) * 0.7799f;
                    else if (outdoorDryBulb <= 43) retVal = (15 - indoorWB) * 0.74f + (indoorWB - 14) * (-0.00046521742f * outdoorDryBulb + 0.7892043f);
                    else retVal = (15 - indoorWB) * 0.74f + (indoorWB - 14) * (-0.0007f * outdoorDryBulb + 0.7997f);
                }
                else if (indoorWB == 15.0)
                {
                    // At 46, the range limit: 0.7997 - 0.0322 = 0.7675.
                    if (outdoorDryBulb < 20) retVal = 0.7799f;
                    else if (outdoorDryBulb <= 43) retVal = -0.00046521742f * outdoorDryBulb + 0.7892043f;
                    else retVal = -0.0007f * outdoorDryBulb + 0.7997f;
                }
                else if (indoorWB > 15.0 && indoorWB < 16.0)
                {
                    // The 15 side changes only at 20 and 43, so it repeats across the 20–28 and
                    // 28–43 bands while the 16 side changes at 28.
                    if (outdoorDryBulb < 20) retVal = (16f - indoorWB) * 0.7799f + (indoorWB - 15f) * 0.8197f;
                    else if (outdoorDryBulb < 28) retVal = (16f - indoorWB) * (-0.00046521742f * outdoorDryBulb + 0.7892043f) + (indoorWB - 15f) * (-0.0004625f * outdoorDryBulb + 0.82895f);
                    else if (outdoorDryBulb <= 43) retVal = (16f - indoorWB) * (-0.00046521742f * outdoorDryBulb + 0.7892043f) + (indoorWB - 15f) * (-0.00118f * outdoorDryBulb + 0.84904f);
                    else retVal = (16f - indoorWB) * (-0.0007f * outdoorDryBulb + 0.7997f) + (indoorWB - 15f) * (-0.0014f * outdoorDryBulb + 0.8591f);
                }
                else if (indoorWB == 16.0)
                {
                    // At 43 the line below gives 0.84904 - 0.05074 = 0.7983. Just above 43 the
                    // last line gives about 0.8591 - 0.0602 = 0.7989.
                    if (outdoorDryBulb < 20) retVal = 0.8197f;
                    else if (outdoorDryBulb < 28) retVal = -0.0004625f * outdoorDryBulb + 0.82895f;
                    else if (outdoorDryBulb <= 43) retVal = -0.00118f * outdoorDryBulb + 0.84904f;
                    else retVal = -0.0014f * outdoorDryBulb + 0.8591f;
                }
                else if (indoorWB > 16 && indoorWB < 17)
                {
                    // The 16 side is one line from 28 to 43, while the 17 side changes at 32 and
                    // 39, so those splits only swap the right-hand formula.
                    if (outdoorDryBulb < 20) retVal = (17f - indoorWB) * 0.8197f + (indoorWB - 16) * 0.8998f;
                    else if (outdoorDryBulb < 28) retVal = (17f - indoorWB) * (-0.0004625f * outdoorDryBulb + 0.82895f) + (indoorWB - 16f) * (-0.0006f * outdoorDryBulb + 0.9118f);
                    else if (outdoorDryBulb < 32) retVal = (17f - indoorWB) * (-0.00118f * outdoorDryBulb + 0.84904f) + (indoorWB - 16f) * (-0.00125f * outdoorDryBulb + 0.93f);
                    else if (outdoorDryBulb < 39) retVal = (17f - indoorWB) * (-0.00118f * outdoorDryBulb + 0.84904f) + (indoorWB - 16f) * (-0.0039f * outdoorDryBulb + 1.0148f);
                    else if (outdoorDryBulb <= 43) retVal = (17f - indoorWB) * (-0.00118f * outdoorDryBulb + 0.84904f) + (indoorWB - 16f) * (-0.007625f * outdoorDryBulb + 1.160075f);
                    else retVal = (17f - indoorWB) * (-0.0014f * outdoorDryBulb + 0.8591f) + (indoorWB - 16f) * (-0.0076f * outdoorDryBulb + 1.1595f);
                }
                else if (indoorWB == 17.0)
                {
                    // At outdoor 44: 1.1595 - 0.3344 = 0.8251.
                    if (outdoorDryBulb < 20) retVal = 0.8998f;
                    else if (outdoorDryBulb < 28) retVal = -0.0006f * outdoorDryBulb + 0.9118f;
                    else if (outdoorDryBulb < 32) retVal = -0.00125f * outdoorDryBulb + 0.93f;
                    else if (outdoorDryBulb < 39) retVal = -0.0039f * outdoorDryBulb + 1.0148f;
                    else if (outdoorDryBulb <= 43) retVal = -0.007625f * outdoorDryBulb + 1.160075f;
                    else retVal = -0.0076f * outdoorDryBulb + 1.1595f;

                }
                else if (indoorWB > 17 && indoorWB < 18)
                {
                    // Eight bands, from the union of both curves' breaks.
                    if (outdoorDryBulb < 20) retVal = (18f - indoorWB) * 0.8998f + (indoorWB - 17f) * 0.9799f;
                    else if (outdoorDryBulb < 24) retVal = (18f - indoorWB) * (-0.0006f * outdoorDryBulb + 0.9118f) + (indoorWB - 17f) * (-0.0002f * outdoorDryBulb + 0.9839f);
                    else if (outdoorDryBulb < 28) retVal = (18f - indoorWB) * (-0.0006f * outdoorDryBulb + 0.9118f) + (indoorWB - 17f) * (-0.0026454546f * outdoorDryBulb + 1.042591f);
                    else if (outdoorDryBulb < 32) retVal = (18f - indoorWB) * (-0.00125f * outdoorDryBulb + 0.93f) + (indoorWB - 17f) * (-0.0026454546f * outdoorDryBulb + 1.042591f);
                    else if (outdoorDryBulb < 35) retVal = (18f - indoorWB) * (-0.0039f * outdoorDryBulb + 1.0148f) + (indoorWB - 17f) * (-0.0026454546f * outdoorDryBulb + 1.042591f);
                    else if (outdoorDryBulb < 39) retVal = (18f - indoorWB) * (-0.0039f * outdoorDryBulb + 1.0148f) + (indoorWB - 17f) * (-0.007175f * outdoorDryBulb + 1.201125f);
                    else if (outdoorDryBulb <= 43) retVal = (18f - indoorWB) * (-0.007625f * outdoorDryBulb + 1.160075f) + (indoorWB - 17f) * (-0.0138f * outdoorDryBulb + 1.4595f);
                    else retVal = (18f - indoorWB) * (-0.0076f * outdoorDryBulb + 1.1595f) + (indoorWB - 17f) * (-0.0138f * outdoorDryBulb + 1.4598f);

                }
                else if (indoorWB == 18.0)
                {
                    // At outdoor 45: 1.4598 - 0.621 = 0.8388.
                    if (outdoorDryBulb < 20) retVal = 0.9799f;
                    else if (outdoorDryBulb < 24) retVal = -0.0002f * outdoorDryBulb + 0.9839f;
                    else if (outdoorDryBulb < 35) retVal = -0.0026454546f * outdoorDryBulb + 1.042591f;
                    else if (outdoorDryBulb < 39) retVal = -0.007175f * outdoorDryBulb + 1.201125f;
                    else if (outdoorDryBulb <= 43) retVal = -0.0138f * outdoorDryBulb + 1.4595f;
                    else retVal = -0.0138f * outdoorDryBulb + 1.4598f;
                }
                else if (indoorWB > 18.0 && indoorWB < 19.0)
                {
                    // The 19 side keeps 1.06 below 24, and the last two bands use the same 19
                    // line, so above 39 only the 18 side changes at 43.
                    if (outdoorDryBulb < 20) retVal = (19f - indoorWB) * 0.9799f + (indoorWB - 18f) * 1.06f;
                    else if (outdoorDryBulb < 24) retVal = (19f - indoorWB) * (-0.0002f * outdoorDryBulb + 0.9839f) + (indoorWB - 18f) * 1.06f;
                    else if (outdoorDryBulb < 32) retVal = (19f - indoorWB) * (-0.0026454546f * outdoorDryBulb + 1.042591f) + (indoorWB - 18f) * (-0.005f * outdoorDryBulb + 1.18f);
                    else if (outdoorDryBulb < 35) retVal = (19f - indoorWB) * (-0.0026454546f * outdoorDryBulb + 1.042591f) + (indoorWB - 18f) * (-0.0066666664f * outdoorDryBulb + 1.2333333f);
                    else if (outdoorDryBulb < 39) retVal = (19f - indoorWB) * (-0.007175f * outdoorDryBulb + 1.201125f) + (indoorWB - 18f) * (-0.005f * outdoorDryBulb + 1.175f);
                    else if (outdoorDryBulb <= 43) retVal = (19f - indoorWB) * (-0.0138f * outdoorDryBulb + 1.4595f) + (indoorWB - 18f) * (-0.02f * outdoorDryBulb + 1.76f);
                    else retVal = (19 - indoorWB) * (-0.0138f * outdoorDryBulb + 1.4598f) + (indoorWB - 18f) * (-0.02f * outdoorDryBulb + 1.76f);

                }
                else if (indoorWB == 19.0)
                {
                    // Both pieces above 39 use the same line, so the factor is continuous across
                    // 43, for example 0.88 at 44.
                    if (outdoorDryBulb < 24) retVal = 1.06f;
                    else if (outdoorDryBulb < 32) retVal = -0.005f * outdoorDryBulb + 1.18f;
                    else if (outdoorDryBulb < 35) retVal = -0.0066666664f * outdoorDryBulb + 1.2333333f;
                    else if (outdoorDryBulb < 39) retVal = -0.005f * outdoorDryBulb + 1.175f;
                    else if (outdoorDryBulb <= 43) retVal = -0.02f * outdoorDryBulb + 1.76f;
                    else retVal = -0.02f * outdoorDryBulb + 1.76f;
                }
                else if (indoorWB > 19 && indoorWB < 20)
                {
                    // At wb 19.5, outdoor 44: 0.5 × 0.88 + 0.5 × 0.8883 ≈ 0.884.
                    if (outdoorDryBulb < 10) retVal = (20f - indoorWB) * 1.06f + (indoorWB - 19f) * (-0.00022f * outdoorDryBulb + 1.13f);

                    else if (outdoorDryBulb < 20) retVal = (20f - indoorWB) * 1.06f + (indoorWB - 19f) * (-0.00077f * outdoorDryBulb + 1.1355f);
                    else if (outdoorDryBulb < 24) retVal = (20f - indoorWB) * 1.06f + (indoorWB - 19f) * (-0.0026f * outdoorDryBulb + 1.1721f);
                    else if (outdoorDryBulb < 32) retVal = (20f - indoorWB) * (-0.005f * outdoorDryBulb + 1.18f) + (indoorWB - 19f) * (-0.0064125f * outdoorDryBulb + 1.2636f);
                    else if (outdoorDryBulb < 35) retVal = (20f - indoorWB) * (-0.0066666664f * outdoorDryBulb + 1.2333333f) + (indoorWB - 19f) * (-0.0084f * outdoorDryBulb + 1.3272f);
                    else if (outdoorDryBulb < 39) retVal = (20f - indoorWB) * (-0.005f * outdoorDryBulb + 1.175f) + (indoorWB - 19f) * (-0.00995f * outdoorDryBulb + 1.38145f);
                    else if (outdoorDryBulb <= 43) retVal = (20f - indoorWB) * (-0.02f * outdoorDryBulb + 1.76f) + (indoorWB - 19f) * (-0.020875f * outdoorDryBulb + 1.807525f);
                    else retVal = (20f - indoorWB) * (-0.02f * outdoorDryBulb + 1.76f) + (indoorWB - 19f) * (-0.0209f * outdoorDryBulb + 1.8079f);
                }
                else if (indoorWB == 20.0)
                {
                    // At outdoor 45: 1.8079 - 0.9405 = 0.8674.
                    if (outdoorDryBulb < 10) retVal = -0.00022f * outdoorDryBulb + 1.13f;
                    else if (outdoorDryBulb < 20) retVal = -0.00077f * outdoorDryBulb + 1.1355f;
                    else if (outdoorDryBulb < 24) retVal = -0.0026f * outdoorDryBulb + 1.1721f;
                    else if (outdoorDryBulb < 32) retVal = -0.0064125f * outdoorDryBulb + 1.2636f;
                    else if (outdoorDryBulb < 35) retVal = -0.0084f * outdoorDryBulb + 1.3272f;
                    else if (outdoorDryBulb < 39) retVal = -0.00995f * outdoorDryBulb + 1.38145f;
                    else if (outdoorDryBulb <= 43) retVal = -0.020875f * outdoorDryBulb + 1.807525f;
                    else retVal = -0.0209f * outdoorDryBulb + 1.8079f;
                }
                else if (indoorWB > 20.0 && indoorWB < 21)
                {
                    // Both knots break at 10, 20, 24, 32, 35, 39 and 43, so every band pairs
                    // matching pieces.
                    if (outdoorDryBulb < 10) retVal = (21f - indoorWB) * (-0.00022f * outdoorDryBulb + 1.13f) + (indoorWB - 20f) * (-0.00045f * outdoorDryBulb + 1.2f);
                    else if (outdoorDryBulb < 20) retVal = (21f - indoorWB) * (-0.00077f * outdoorDryBulb + 1.1355f) + (indoorWB - 20f) * (-0.00152f * outdoorDryBulb + 1.2107f);
                    else if (outdoorDryBulb < 24) retVal = (21f - indoorWB) * (-0.0026f * outdoorDryBulb + 1.1721f) + (indoorWB - 20f) * (-0.005225f * outdoorDryBulb + 1.2848f);
                    else if (outdoorDryBulb < 32) retVal = (21f - indoorWB) * (-0.0064125f * outdoorDryBulb + 1.2636f) + (indoorWB - 20f) * (-0.007825f * outdoorDryBulb + 1.3472f);
                    else if (outdoorDryBulb < 35) retVal = (21f - indoorWB) * (-0.0084f * outdoorDryBulb + 1.3272f) + (indoorWB - 20f) * (-0.0102f * outdoorDryBulb + 1.4232f);
                    else if (outdoorDryBulb < 39) retVal = (21f - indoorWB) * (-0.00995f * outdoorDryBulb + 1.38145f) + (indoorWB - 20f) * (-0.01485f * outdoorDryBulb + 1.58595f);
                    else if (outdoorDryBulb <= 43) retVal = (21f - indoorWB) * (-0.020875f * outdoorDryBulb + 1.807525f) + (indoorWB - 20f) * (-0.02175f * outdoorDryBulb + 1.85505f);
                    else retVal = (21f - indoorWB) * (-0.0209f * outdoorDryBulb + 1.8079f) + (indoorWB - 20f) * (-0.0218f * outdoorDryBulb + 1.8558f);
                }
                else if (indoorWB == 21)
                {
                    // At outdoor 46: 1.8558 - 1.0028 = 0.853.
                    if (outdoorDryBulb < 10) retVal = -0.00045f * outdoorDryBulb + 1.2f;
                    else if (outdoorDryBulb < 20) retVal = -0.00152f * outdoorDryBulb + 1.2107f;
                    else if (outdoorDryBulb < 24) retVal = -0.005225f * outdoorDryBulb + 1.2848f;
                    else if (outdoorDryBulb < 32) retVal = -0.007825f * outdoorDryBulb + 1.3472f;
                    else if (outdoorDryBulb < 35) retVal = -0.0102f * outdoorDryBulb + 1.4232f;
                    else if (outdoorDryBulb < 39) retVal = -0.01485f * outdoorDryBulb + 1.58595f;
                    else if (outdoorDryBulb <= 43) retVal = -0.02175f * outdoorDryBulb + 1.85505f;
                    else retVal = -0.0218f * outdoorDryBulb + 1.8558f;
                }
                else if (indoorWB > 21.0 && indoorWB < 22.0)
                {
                    // Same layout one knot higher, with weights (22 - wb) and (wb - 21).
                    if (outdoorDryBulb < 10) retVal = (22f - indoorWB) * (-0.00045f * outdoorDryBulb + 1.2f) + (indoorWB - 21f) * (-0.00067f * outdoorDryBulb + 1.27f);
                    else if (outdoorDryBulb < 20) retVal = (22f - indoorWB) * (-0.00152f * outdoorDryBulb + 1.2107f) + (indoorWB - 21f) * (-0.00229f * outdoorDryBulb + 1.2862f);
                    else if (outdoorDryBulb < 24) retVal = (22f - indoorWB) * (-0.005225f * outdoorDryBulb + 1.2848f) + (indoorWB - 21f) * (-0.007825f * outdoorDryBulb + 1.3969f);
                    else if (outdoorDryBulb < 32) retVal = (22f - indoorWB) * (-0.007825f * outdoorDryBulb + 1.3472f) + (indoorWB - 21f) * (-0.0092375f * outdoorDryBulb + 1.4308f);
                    else if (outdoorDryBulb < 35) retVal = (22f - indoorWB) * (-0.0102f * outdoorDryBulb + 1.4232f) + (indoorWB - 21f) * (-0.012f * outdoorDryBulb + 1.5192f);
                    else if (outdoorDryBulb < 39) retVal = (22f - indoorWB) * (-0.01485f * outdoorDryBulb + 1.58595f) + (indoorWB - 21f) * (-0.019725f * outdoorDryBulb + 1.789575f);
                    else if (outdoorDryBulb <= 43) retVal = (22f - indoorWB) * (-0.02175f * outdoorDryBulb + 1.85505f) + (indoorWB - 21f) * (-0.02265f * outdoorDryBulb + 1.90365f);
                    else retVal = (22f - indoorWB) * (-0.0218f * outdoorDryBulb + 1.8558f) + (indoorWB - 21f) * (-0.0227f * outdoorDryBulb + 1.9037f);

                }
                else if (indoorWB == 22)
                {
                    // At outdoor 44: 1.9037 - 0.9988 = 0.9049.
                    if (outdoorDryBulb < 10) retVal = -0.00067f * outdoorDryBulb + 1.27f;
                    else if (outdoorDryBulb < 20) retVal = -0.00229f * outdoorDryBulb + 1.2862f;
                    else if (outdoorDryBulb < 24) retVal = -0.007825f * outdoorDryBulb + 1.3969f;
                    else if (outdoorDryBulb < 32) retVal = -0.0092375f * outdoorDryBulb + 1.4308f;
                    else if (outdoorDryBulb < 35) retVal = -0.012f * outdoorDryBulb + 1.5192f;
                    else if (outdoorDryBulb < 39) retVal = -0.019725f * outdoorDryBulb + 1.789575f;
                    else if (outdoorDryBulb <= 43) retVal = -0.02265f * outdoorDryBulb + 1.90365f;
                    else retVal = -0.0227f * outdoorDryBulb + 1.9037f;
                }
                else if (indoorWB > 22 && indoorWB < 24)
                {
                    // Halved weights across the 22–24 gap. The 24 side shares one line for 20 to
                    // 32, as in the other tables.
                    if (outdoorDryBulb < 10) retVal = (24f - indoorWB) / 2f * (-0.00067f * outdoorDryBulb + 1.27f) + (indoorWB - 22f) / 2f * (-0.00083f * outdoorDryBulb + 1.32f);
                    else if (outdoorDryBulb < 20) retVal = (24f - indoorWB) / 2f * (-0.00229f * outdoorDryBulb + 1.2862f) + (indoorWB - 22f) / 2f * (-0.00283f * outdoorDryBulb + 1.34f);
                    else if (outdoorDryBulb < 24) retVal = (24f - indoorWB) / 2f * (-0.007825f * outdoorDryBulb + 1.3969f) + (indoorWB - 22f) / 2f * (-0.009125f * outdoorDryBulb + 1.4659f);
                    else if (outdoorDryBulb < 32) retVal = (24f - indoorWB) / 2f * (-0.0092375f * outdoorDryBulb + 1.4308f) + (indoorWB - 22f) / 2f * (-0.009125f * outdoorDryBulb + 1.4659f);
                    else if (outdoorDryBulb < 35) retVal = (24f - indoorWB) / 2f * (-0.012f * outdoorDryBulb + 1.5192f) + (indoorWB - 22f) / 2f * (-0.0122f * outdoorDryBulb + 1.5643f);
                    else if (outdoorDryBulb < 39) retVal = (24f - indoorWB) / 2f * (-0.019725f * outdoorDryBulb + 1.789575f) + (indoorWB - 22f) / 2f * (-0.02205f * outdoorDryBulb + 1.90905f);
                    else if (outdoorDryBulb <= 43) retVal = (24f - indoorWB) / 2f * (-0.02265f * outdoorDryBulb + 1.90365f) + (indoorWB - 22f) / 2f * (-0.0246f * outdoorDryBulb + 2.0085f);
                    else retVal = (24f - indoorWB) / 2f * (-0.0227f * outdoorDryBulb + 1.9037f) + (indoorWB - 22f) / 2f * (-0.0246f * outdoorDryBulb + 2.0084f);

                }
                else if (indoorWB == 24)
                {
                    // At outdoor 46: 2.0084 - 1.1316 = 0.8768.
                    if (outdoorDryBulb < 10) retVal = -0.00083f * outdoorDryBulb + 1.32f;
                    else if (outdoorDryBulb < 20) retVal = -0.00283f * outdoorDryBulb + 1.34f;
                    else if (outdoorDryBulb < 32) retVal = -0.009125f * outdoorDryBulb + 1.4659f;
                    else if (outdoorDryBulb < 35) retVal = -0.0122f * outdoorDryBulb + 1.5643f;
                    else if (outdoorDryBulb < 39) retVal = -0.02205f * outdoorDryBulb + 1.90905f;
                    else if (outdoorDryBulb <= 43) retVal = -0.0246f * outdoorDryBulb + 2.0085f;
                    else retVal = -0.0246f * outdoorDryBulb + 2.0084f;
                }
                else if (indoorWB > 24 && indoorWB < 26)
                {
                    // The 26 curve has no break at 39, so its 35+ line appears on the right in
                    // both the 35–39 and 39–43 bands.
                    if (outdoorDryBulb < 10) retVal = (26f - indoorWB) / 2f * (-0.00083f * outdoorDryBulb + 1.32f) + (indoorWB - 24f) / 2f * (-0.00099f * outdoorDryBulb + 1.37f);
                    else if (outdoorDryBulb < 20) retVal = (26f - indoorWB) / 2f * (-0.00283f * outdoorDryBulb + 1.34f) + (indoorWB - 24f) / 2f * (-0.00338f * outdoorDryBulb + 1.3939f);
                    else if (outdoorDryBulb < 32) retVal = (26f - indoorWB) / 2f * (-0.009125f * outdoorDryBulb + 1.4659f) + (indoorWB - 24f) / 2f * (-0.0095f * outdoorDryBulb + 1.5163f);
                    else if (outdoorDryBulb < 35) retVal = (26f - indoorWB) / 2f * (-0.0122f * outdoorDryBulb + 1.5643f) + (indoorWB - 24f) / 2f * (-0.0122f * outdoorDryBulb + 1.6027f);
                    else if (outdoorDryBulb < 39) retVal = (26f - indoorWB) / 2f * (-0.02205f * outdoorDryBulb + 1.90905f) + (indoorWB - 24f) / 2f * (-0.0254875f * outdoorDryBulb + 2.0677626f);
                    else if (outdoorDryBulb <= 43) retVal = (26f - indoorWB) / 2f * (-0.0246f * outdoorDryBulb + 2.0085f) + (indoorWB - 24f) / 2f * (-0.0254875f * outdoorDryBulb + 2.0677626f);
                    else retVal = (26f - indoorWB) / 2f * (-0.0246f * outdoorDryBulb + 2.0084f) + (indoorWB - 24f) / 2f * (-0.0265f * outdoorDryBulb + 2.1131f);
                }
                else if (indoorWB >= 26)
                {
                    // At outdoor 45: 2.1131 - 1.1925 = 0.9206.
                    if (outdoorDryBulb < 10) retVal = -0.00099f * outdoorDryBulb + 1.37f;
                    else if (outdoorDryBulb < 20) retVal = -0.00338f * outdoorDryBulb + 1.3939f;
                    else if (outdoorDryBulb < 32) retVal = -0.0095f * outdoorDryBulb + 1.5163f;
                    else if (outdoorDryBulb < 35) retVal = -0.0122f * outdoorDryBulb + 1.6027f;
                    else if (outdoorDryBulb <= 43) retVal = -0.0254875f * outdoorDryBulb + 2.0677626f;
                    else retVal = -0.0265f * outdoorDryBulb + 2.1131f;
                }
            }
            else if (HP >= 8)
            {
                // check if canceled correction factors should be deployed
                if (indoorWBparam.HasValue == false)
                {
                    // Narrowest outdoor range, 10 to 39, with wet bulb 14 to 26. Bands here spell
                    // out lower bounds as well, but together they still cover every real outdoor
                    // value.
                    if (indoorWB < 14 || indoorWB > 26 || outdoorDryBulb < 10 || outdoorDryBulb > 39)
                    {
                        return 0;
                    }
                }

                retVal = 1.0f;

                if (indoorWB <= 14)
                {
                    // Constant 0.73 below 18, then one line from 18 on, since the last two tests
                    // use the same formula. At 30: 0.7345 - 0.0075 = 0.727.
                    if (outdoorDryBulb < 18) retVal = 0.73f;
                    else if (outdoorDryBulb >= 18 && outdoorDryBulb < 26) retVal = -0.00025f * outdoorDryBulb + 0.7345f;
                    else if (outdoorDryBulb >= 26) retVal = -0.00025f * outdoorDryBulb + 0.7345f;

                }
                else if (indoorWB > 14 && indoorWB < 15)
                {
                    // Below 26 the 15 side is the constant 0.8, so the first two bands differ only
                    // in the 14 side.
                    if (outdoorDryBulb < 18) retVal = (15 - indoorWB) * 0.73f + (indoorWB - 14) * 0.8f;
                    else if (outdoorDryBulb >= 18 && outdoorDryBulb < 26) retVal = (15 - indoorWB) * (-0.00025f * outdoorDryBulb + 0.7345f) + (indoorWB - 14) * 0.8f;
                    else if (outdoorDryBulb >= 26) retVal = (15 - indoorWB) * 0.7491538f + (indoorWB - 14) * (-0.002308f * outdoorDryBulb + 0.86f);
                }
                else if (indoorWB == 15.0)
                {
                    // Flat 0.8 below 26, and nearly so at 26 itself: 0.86 - 0.060008 ≈ 0.8. At 39
                    // it is ≈ 0.770.
                    if (outdoorDryBulb < 26) retVal = 0.8f;
                    else if (outdoorDryBulb >= 26) retVal = -0.002308f * outdoorDryBulb + 0.86f;
                }
                else if (indoorWB > 15 && indoorWB < 16)
                {
                    // At wb 15.5, outdoor 28: 0.5 × 0.7954 + 0.5 × 0.8627 ≈ 0.829.
                    if (outdoorDryBulb < 18) retVal = (16 - indoorWB) * 0.8f + (indoorWB - 15) * 0.866f;
                    else if (outdoorDryBulb >= 18 && outdoorDryBulb < 26) retVal = (16 - indoorWB) * 0.8f + (indoorWB - 15) * (-0.0003333f * outdoorDryBulb + 0.872f);
                    else if (outdoorDryBulb >= 26 && outdoorDryBulb < 30) retVal = (16 - indoorWB) * (-0.002308f * outdoorDryBulb + 0.86f) + (indoorWB - 15) * (-0.0003333f * outdoorDryBulb + 0.872f);
                    else if (outdoorDryBulb >= 30) retVal = (16 - indoorWB) * (-0.002308f * outdoorDryBulb + 0.86f) + (indoorWB - 15) * (-0.004778f * outdoorDryBulb + 1.005f);
                }
                else if (indoorWB == 16.0)
                {
                    // At 30 the two lines meet near 0.862: 0.872 - 0.009999 and 1.005 - 0.14334.
                    if (outdoorDryBulb < 18) retVal = 0.866f;
                    else if (outdoorDryBulb >= 18 && outdoorDryBulb < 30) retVal = -0.0003333f * outdoorDryBulb + 0.872f;
                    else if (outdoorDryBulb >= 30) retVal = -0.004778f * outdoorDryBulb + 1.005f;
                }
                else if (indoorWB > 16 && indoorWB < 17)
                {
                    // The 17 side is 0.93 below 26, and the 16 side changes at 18 and 30, giving
                    // four bands.
                    if (outdoorDryBulb < 18) retVal = (17 - indoorWB) * 0.866f + (indoorWB - 16) * 0.93f;
                    else if (outdoorDryBulb >= 18 && outdoorDryBulb < 26) retVal = (17 - indoorWB) * (-0.0003333f * outdoorDryBulb + 0.872f) + (indoorWB - 16) * 0.93f;
                    else if (outdoorDryBulb >= 26 && outdoorDryBulb < 30) retVal = (17 - indoorWB) * (-0.0003333f * outdoorDryBulb + 0.872f) + (indoorWB - 16) * (-0.004615f * outdoorDryBulb + 1.05f);
                    else if (outdoorDryBulb >= 30) retVal = (17 - indoorWB) * (-0.004778f * outdoorDryBulb + 1.005f) + (indoorWB - 16) * (-0.004615f * outdoorDryBulb + 1.05f);
                }
                else if (indoorWB == 17.0)
                {
                    // At 26 the line gives 1.05 - 0.11999 ≈ 0.93, matching the constant below.
                    if (outdoorDryBulb < 26) retVal = 0.93f;
                    else if (outdoorDryBulb >= 26) retVal = -0.004615f * outdoorDryBulb + 1.05f;
                }
                else if (indoorWB > 17 && indoorWB < 18)
                {
                    // The 18 curve starts changing at 20 rather than 18, so the first split here
                    // is at 20.
                    if (outdoorDryBulb < 20) retVal = (18 - indoorWB) * 0.93f + (indoorWB - 17) * 0.984f;
                    else if (outdoorDryBulb >= 20 && outdoorDryBulb < 26) retVal = (18 - indoorWB) * 0.93f + (indoorWB - 17) * (-0.0005f * outdoorDryBulb + 0.994f);
                    else if (outdoorDryBulb >= 26 && outdoorDryBulb < 30) retVal = (18 - indoorWB) * (-0.004615f * outdoorDryBulb + 1.05f) + (indoorWB - 17) * (-0.00225f * outdoorDryBulb + 1.0395f);
                    else if (outdoorDryBulb >= 30) retVal = (18 - indoorWB) * (-0.004615f * outdoorDryBulb + 1.05f) + (indoorWB - 17) * (-0.005889f * outdoorDryBulb + 1.149f);
                }
                else if (indoorWB == 18.0)
                {
                    // At outdoor 35: 1.149 - 0.206115 ≈ 0.943.
                    if (outdoorDryBulb < 20) retVal = 0.984f;
                    else if (outdoorDryBulb >= 20 && outdoorDryBulb < 26) retVal = -0.0005f * outdoorDryBulb + 0.994f;
                    else if (outdoorDryBulb >= 26 && outdoorDryBulb < 30) retVal = -0.00225f * outdoorDryBulb + 1.0395f;
                    else if (outdoorDryBulb >= 30) retVal = -0.005889f * outdoorDryBulb + 1.149f;
                }
                else if (indoorWB > 18 && indoorWB < 19)
                {
                    // Six bands, the union of the 18 breaks (20, 26, 30) and the 19 breaks (22,
                    // 26, 30, 35). At wb 18.5, outdoor 33: 0.5 × 0.9547 + 0.5 × 1.0108 ≈ 0.983.
                    if (outdoorDryBulb < 20) retVal = (19 - indoorWB) * 0.984f + (indoorWB - 18) * 1.043f;
                    else if (outdoorDryBulb >= 20 && outdoorDryBulb < 22) retVal = (19 - indoorWB) * (-0.0005f * outdoorDryBulb + 0.994f) + (indoorWB - 18) * 1.043f;
                    else if (outdoorDryBulb >= 22 && outdoorDryBulb < 26) retVal = (19 - indoorWB) * (-0.0005f * outdoorDryBulb + 0.994f) + (indoorWB - 18) * (-0.00075f * outdoorDryBulb + 1.0595f);
                    else if (outdoorDryBulb >= 26 && outdoorDryBulb < 30) retVal = (19 - indoorWB) * (-0.00225f * outdoorDryBulb + 1.0395f) + (indoorWB - 18) * (-0.00325f * outdoorDryBulb + 1.1245f);
                    else if (outdoorDryBulb >= 30 && outdoorDryBulb < 35.0) retVal = (19 - indoorWB) * (-0.005889f * outdoorDryBulb + 1.149f) + (indoorWB - 18) * (-0.0054f * outdoorDryBulb + 1.189f);
                    else if (outdoorDryBulb >= 35) retVal = (19 - indoorWB) * (-0.005889f * outdoorDryBulb + 1.149f) + (indoorWB - 18) * (-0.00775f * outdoorDryBulb + 1.27125f);
                }
                else if (indoorWB == 19.0)
                {
                    // Outdoor exactly 35 is tested first and set to 1. The >= 35 line also gives
                    // 1.27125 - 0.27125 = 1 there, so the two agree up to float rounding. The pin
                    // exists only at the knot itself, not in the neighbouring blends.
                    if (outdoorDryBulb == 35) retVal = 1;
                    else if (outdoorDryBulb < 22) retVal = 1.043f;
                    else if (outdoorDryBulb >= 22 && outdoorDryBulb < 26) retVal = -0.00075f * outdoorDryBulb + 1.0595f;
                    else if (outdoorDryBulb >= 26 && outdoorDryBulb < 30) retVal = -0.00325f * outdoorDryBulb + 1.1245f;
                    else if (outdoorDryBulb >= 30 && outdoorDryBulb < 35) retVal = -0.0054f * outdoorDryBulb + 1.189f;
                    else if (outdoorDryBulb >= 35) retVal = -0.00775f * outdoorDryBulb + 1.27125f;
                }
                else if (indoorWB > 19 && indoorWB < 20)
                {
                    // From 30 up the 20 side keeps one line, so the last two bands differ only in
                    // the 19 side.
                    if (outdoorDryBulb < 22) retVal = (20 - indoorWB) * 1.043f + (indoorWB - 19) * 1.102f;
                    else if (outdoorDryBulb >= 22 && outdoorDryBulb < 26) retVal = (20 - indoorWB) * (-0.00075f * outdoorDryBulb + 1.0595f) + (indoorWB - 19) * (-0.001f * outdoorDryBulb + 1.124f);
                    else if (outdoorDryBulb >= 26 && outdoorDryBulb < 30) retVal = (20 - indoorWB) * (-0.00325f * outdoorDryBulb + 1.1245f) + (indoorWB - 19) * (-0.004f * outdoorDryBulb + 1.202f);
                    else if (outdoorDryBulb >= 30 && outdoorDryBulb < 35.0) retVal = (20 - indoorWB) * (-0.0054f * outdoorDryBulb + 1.189f) + (indoorWB - 19) * (-0.007f * outdoorDryBulb + 1.292f);
                    else if (outdoorDryBulb >= 35) retVal = (20 - indoorWB) * (-0.00775f * outdoorDryBulb + 1.27125f) + (indoorWB - 19) * (-0.007f * outdoorDryBulb + 1.292f);
                }
                else if (indoorWB == 20.0)
                {
                    // At outdoor 35: 1.292 - 0.245 = 1.047.
                    if (outdoorDryBulb < 22) retVal = 1.102f;
                    else if (outdoorDryBulb >= 22 && outdoorDryBulb < 26) retVal = -0.001f * outdoorDryBulb + 1.124f;
                    else if (outdoorDryBulb >= 26 && outdoorDryBulb < 30) retVal = -0.004f * outdoorDryBulb + 1.202f;
                    else if (outdoorDryBulb >= 30) retVal = -0.007f * outdoorDryBulb + 1.292f;
                }
                else if (indoorWB > 20 && indoorWB < 21)
                {
                    // The 21 curve changes only at 22 and 26, so from 26 on the right side stays
                    // on its 26+ line.
                    if (outdoorDryBulb < 22) retVal = (21 - indoorWB) * 1.102f + (indoorWB - 20) * 1.154f;

                    else if (outdoorDryBulb >= 22 && outdoorDryBulb < 26) retVal = (21 - indoorWB) * (-0.001f * outdoorDryBulb + 1.124f) + (indoorWB - 20) * (-0.002f * outdoorDryBulb + 1.198f);
                    else if (outdoorDryBulb >= 26 && outdoorDryBulb < 30) retVal = (21 - indoorWB) * (-0.004f * outdoorDryBulb + 1.202f) + (indoorWB - 20) * (-0.007077f * outdoorDryBulb + 1.33f);
                    else if (outdoorDryBulb >= 30) retVal = (21 - indoorWB) * (-0.007f * outdoorDryBulb + 1.292f) + (indoorWB - 20) * (-0.007077f * outdoorDryBulb + 1.33f);
                }
                else if (indoorWB == 21)
                {
                    // At outdoor 39, the range limit: 1.33 - 0.276003 ≈ 1.054.
                    if (outdoorDryBulb < 22) retVal = 1.154f;
                    else if (outdoorDryBulb >= 22 && outdoorDryBulb < 26) retVal = -0.002f * outdoorDryBulb + 1.198f;
                    else if (outdoorDryBulb >= 26) retVal = -0.007077f * outdoorDryBulb + 1.33f;
                }
                else if (indoorWB > 21 && indoorWB < 22)
                {
                    // Both knots break at 22 and 26 only, so three bands suffice.
                    if (outdoorDryBulb < 22) retVal = (22 - indoorWB) * 1.154f + (indoorWB - 21) * 1.206f;

                    else if (outdoorDryBulb >= 22 && outdoorDryBulb < 26) retVal = (22 - indoorWB) * (-0.002f * outdoorDryBulb + 1.198f) + (indoorWB - 21) * (-0.003f * outdoorDryBulb + 1.272f);
                    else if (outdoorDryBulb >= 26) retVal = (22 - indoorWB) * (-0.007077f * outdoorDryBulb + 1.33f) + (indoorWB - 21) * (-0.008154f * outdoorDryBulb + 1.406f);
                }
                else if (indoorWB == 22)
                {
                    // At outdoor 30: 1.406 - 0.24462 ≈ 1.161.
                    if (outdoorDryBulb < 22) retVal = 1.206f;
                    else if (outdoorDryBulb >= 22 && outdoorDryBulb < 26) retVal = -0.003f * outdoorDryBulb + 1.272f;
                    else if (outdoorDryBulb >= 26) retVal = -0.008154f * outdoorDryBulb + 1.406f;
                }
                else if (indoorWB > 22 && indoorWB < 24)
                {
                    // Halved weights, written as * 0.5f. At wb 23, outdoor 20: 0.5 × 1.206 + 0.5 ×
                    // 1.3095 ≈ 1.258.
                    if (outdoorDryBulb < 18) retVal = (24 - indoorWB) * 0.5f * 1.206f + (indoorWB - 22) * 0.5f * 1.31f;
                    else if (outdoorDryBulb >= 18 && outdoorDryBulb < 22) retVal = (24 - indoorWB) * 0.5f * 1.206f + (indoorWB - 22) * 0.5f * (-0.00025f * outdoorDryBulb + 1.3145f);
                    else if (outdoorDryBulb >= 22 && outdoorDryBulb < 26) retVal = (24 - indoorWB) * 0.5f * (-0.003f * outdoorDryBulb + 1.272f) + (indoorWB - 22) * 0.5f * (-0.005f * outdoorDryBulb + 1.419f);
                    else if (outdoorDryBulb >= 26) retVal = (24 - indoorWB) * 0.5f * (-0.008154f * outdoorDryBulb + 1.406f) + (indoorWB - 22) * 0.5f * (-0.0103f * outdoorDryBulb + 1.5568f);

                }
                else if (indoorWB == 24)
                {
                    // At outdoor 26: 1.5568 - 0.2678 = 1.289.
                    if (outdoorDryBulb < 18) retVal = 1.31f;
                    else if (outdoorDryBulb >= 18 && outdoorDryBulb < 22) retVal = -0.00025f * outdoorDryBulb + 1.3145f;
                    else if (outdoorDryBulb >= 22 && outdoorDryBulb < 26) retVal = -0.005f * outdoorDryBulb + 1.419f;
                    else if (outdoorDryBulb >= 26) retVal = -0.0103f * outdoorDryBulb + 1.5568f;
                }
                else if (indoorWB > 24 && indoorWB < 26)
                {
                    // The 26 side stays at 1.37 below 26, so only the last band blends two lines.
                    // At wb 25, outdoor 24: 0.5 × 1.299 + 0.5 × 1.37 = 1.3345.
                    if (outdoorDryBulb < 18) retVal = (26 - indoorWB) * 0.5f * 1.31f + (indoorWB - 24) * 0.5f * 1.37f;

                    else if (outdoorDryBulb >= 18 && outdoorDryBulb < 22) retVal = (26 - indoorWB) * 0.5f * (-0.00025f * outdoorDryBulb + 1.3145f) + (indoorWB - 24) * 0.5f * 1.37f;
                    else if (outdoorDryBulb >= 22 && outdoorDryBulb < 26) retVal = (26 - indoorWB) * 0.5f * (-0.005f * outdoorDryBulb + 1.419f) + (indoorWB - 24) * 0.5f * 1.37f;
                    else if (outdoorDryBulb >= 26) retVal = (26 - indoorWB) * 0.5f * (-0.0103f * outdoorDryBulb + 1.5568f) + (indoorWB - 24) * 0.5f * (-0.01308f * outdoorDryBulb + 1.71f);
                }
                else if (indoorWB >= 26)
                {
                    // At outdoor 39, the range limit: 1.71 - 0.51012 ≈ 1.200.
                    if (outdoorDryBulb < 26) retVal = 1.37f;
                    else if (outdoorDryBulb >= 26) retVal = -0.01308f * outdoorDryBulb + 1.71f;
                }
            }
            else
            {
                if (indoorWBparam.HasValue == false)
                {
                    // Widest low end, outdoor -5 to 45, with wet bulb 14 to 26. This table takes
                    // every case the tests above do not claim, such as HP below 8 with KXZR,
                    // KXZRX, an unlisted or a null systemType.
                    if (indoorWB < 14 || indoorWB > 26 || outdoorDryBulb < -5 || outdoorDryBulb > 45)
                    {
                        return 0;
                    }
                }

                // Baseline for this table; every real wet bulb and outdoor value hits one of the
                // assignments below.
                retVal = 1.0f;

                if (indoorWB <= 14.0)
                {
                    // Curves here are flat below 20 and cubic in outdoor dry bulb from 20 on.
                    // Math.Pow works in double, and each cast brings its term back to float. Every
                    // knot's constant matches its cubic at 20 to within about 0.001; here the
                    // cubic gives -0.125728 + 0.44844 - 0.77302 + 1.4808 ≈ 1.0305 against 1.03.
                    if (outdoorDryBulb < 20) retVal = 1.03f;
                    else if (outdoorDryBulb >= 20) retVal = -0.000015716f * (float)Math.Pow(outdoorDryBulb, 3) + 0.0011211f * (float)Math.Pow(outdoorDryBulb, 2) - 0.038651f * outdoorDryBulb + 1.4808f;

                }
                else if (indoorWB > 14.0 && indoorWB < 15.0)
                {
                    // Blend of the 14 and 15 cubics with one-degree weights. Below 20 it reduces
                    // to blending the constants 1.03 and 1.058.
                    if (outdoorDryBulb < 20) retVal = (15 - indoorWB) * 1.03f + (indoorWB - 14) * 1.058f;

                    else retVal = (15 - indoorWB) * (-0.000015716f * (float)Math.Pow(outdoorDryBulb, 3) + 0.0011211f * (float)Math.Pow(outdoorDryBulb, 2) - 0.038651f * outdoorDryBulb + 1.4808f) + (indoorWB - 14) * (-0.0000088296f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00057597f * (float)Math.Pow(outdoorDryBulb, 2) - 0.023756f * outdoorDryBulb + 1.3735f);
                }
                else if (indoorWB == 15.0)
                {
                    // At outdoor 30: -0.2384 + 0.5184 - 0.7127 + 1.3735 ≈ 0.941. At 20 the cubic
                    // gives ≈ 1.0581, matching 1.058.
                    if (outdoorDryBulb < 20) retVal = 1.058f;
                    else retVal = -0.0000088296f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00057597f * (float)Math.Pow(outdoorDryBulb, 2) - 0.023756f * outdoorDryBulb + 1.3735f;
                }
                else if (indoorWB > 15 && indoorWB < 16)
                {
                    // Same pattern one knot up, with weights (16 - wb) and (wb - 15).
                    if (outdoorDryBulb < 20) retVal = (16 - indoorWB) * 1.058f + (indoorWB - 15) * 1.085f;

                    else retVal = (16 - indoorWB) * (-0.0000088296f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00057597f * (float)Math.Pow(outdoorDryBulb, 2) - 0.023756f * outdoorDryBulb + 1.3735f) + (indoorWB - 15) * (-0.0000079789f * (float)Math.Pow(outdoorDryBulb, 3) + 0.0005565f * (float)Math.Pow(outdoorDryBulb, 2) - 0.023981f * outdoorDryBulb + 1.4063f);
                }
                else if (indoorWB == 16.0)
                {
                    // At outdoor 20 this cubic gives -0.0638 + 0.2226 - 0.4796 + 1.4063 ≈ 1.0854,
                    // matching 1.085.
                    if (outdoorDryBulb < 20) retVal = 1.085f;
                    else retVal = -0.0000079789f * (float)Math.Pow(outdoorDryBulb, 3) + 0.0005565f * (float)Math.Pow(outdoorDryBulb, 2) - 0.023981f * outdoorDryBulb + 1.4063f;
                }
                else if (indoorWB > 16 && indoorWB < 17)
                {
                    // Weights (17 - wb) and (wb - 16) applied to whole cubics.
                    if (outdoorDryBulb < 20) retVal = (17 - indoorWB) * 1.085f + (indoorWB - 16) * 1.111f;

                    else retVal = (17 - indoorWB) * (-0.0000079789f * (float)Math.Pow(outdoorDryBulb, 3) + 0.0005565f * (float)Math.Pow(outdoorDryBulb, 2) - 0.023981f * outdoorDryBulb + 1.4063f) + (indoorWB - 16) * (-0.0000063228f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00044248f * (float)Math.Pow(outdoorDryBulb, 2) - 0.020963f * outdoorDryBulb + 1.4037f);
                }
                else if (indoorWB == 17.0)
                {
                    // At outdoor 20: -0.0506 + 0.1770 - 0.4193 + 1.4037 ≈ 1.1108, matching 1.111.
                    if (outdoorDryBulb < 20) retVal = 1.111f;
                    else retVal = -0.0000063228f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00044248f * (float)Math.Pow(outdoorDryBulb, 2) - 0.020963f * outdoorDryBulb + 1.4037f;
                }
                else if (indoorWB > 17 && indoorWB < 18)
                {
                    // Weights (18 - wb) and (wb - 17), again across full cubics.
                    if (outdoorDryBulb < 20) retVal = (18 - indoorWB) * 1.111f + (indoorWB - 17) * 1.136f;

                    else retVal = (18 - indoorWB) * (-0.0000063228f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00044248f * (float)Math.Pow(outdoorDryBulb, 2) - 0.020963f * outdoorDryBulb + 1.4037f) + (indoorWB - 17) * (-0.0000053371f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00038636f * (float)Math.Pow(outdoorDryBulb, 2) - 0.019749f * outdoorDryBulb + 1.4195f);
                }
                else if (indoorWB == 18.0)
                {
                    // At outdoor 20: -0.0427 + 0.1545 - 0.3950 + 1.4195 ≈ 1.1364, matching 1.136.
                    if (outdoorDryBulb < 20) retVal = 1.136f;
                    else retVal = -0.0000053371f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00038636f * (float)Math.Pow(outdoorDryBulb, 2) - 0.019749f * outdoorDryBulb + 1.4195f;
                }
                else if (indoorWB > 18 && indoorWB < 19)
                {
                    // The blend has no pin at outdoor 35, unlike the 19 knot itself.
                    if (outdoorDryBulb < 20) retVal = (19 - indoorWB) * 1.136f + (indoorWB - 18) * 1.161f;

                    else retVal = (19 - indoorWB) * (-0.0000053371f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00038636f * (float)Math.Pow(outdoorDryBulb, 2) - 0.019749f * outdoorDryBulb + 1.4195f) + (indoorWB - 18) * (-0.0000031329f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00020729f * (float)Math.Pow(outdoorDryBulb, 2) - 0.014693f * outdoorDryBulb + 1.3968f);
                }
                else if (indoorWB == 19.0)
                {
                    // Outdoor exactly 35 is set to 1, but only after the below-20 test. The cubic
                    // itself gives about -0.1343 + 0.2539 - 0.5143 + 1.3968 ≈ 1.0022 there. At 20
                    // it gives ≈ 1.1608, matching 1.161.
                    if (outdoorDryBulb < 20) retVal = 1.161f;
                    else if (outdoorDryBulb == 35) retVal = 1f;
                    else retVal = -0.0000031329f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00020729f * (float)Math.Pow(outdoorDryBulb, 2) - 0.014693f * outdoorDryBulb + 1.3968f;
                }
                else if (indoorWB > 19 && indoorWB < 20)
                {
                    // Weights (20 - wb) and (wb - 19); the 19 cubic is used here unpinned, even at
                    // outdoor 35.
                    if (outdoorDryBulb < 20) retVal = (20 - indoorWB) * 1.161f + (indoorWB - 19) * 1.184f;

                    else retVal = (20 - indoorWB) * (-0.0000031329f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00020729f * (float)Math.Pow(outdoorDryBulb, 2) - 0.014693f * outdoorDryBulb + 1.3968f) + (indoorWB - 19) * (-0.0000013091f * (float)Math.Pow(outdoorDryBulb, 3) + 0.000050303f * (float)Math.Pow(outdoorDryBulb, 2) - 0.009977f * outdoorDryBulb + 1.3741f);
                }
                else if (indoorWB == 20.0)
                {
                    // At outdoor 40: -0.0838 + 0.0805 - 0.3991 + 1.3741 ≈ 0.972.
                    if (outdoorDryBulb < 20) retVal = 1.184f;
                    else retVal = -0.0000013091f * (float)Math.Pow(outdoorDryBulb, 3) + 0.000050303f * (float)Math.Pow(outdoorDryBulb, 2) - 0.009977f * outdoorDryBulb + 1.3741f;
                }
                else if (indoorWB > 20 && indoorWB < 21)
                {
                    // Weights (21 - wb) and (wb - 20) on the 20 and 21 cubics.
                    if (outdoorDryBulb < 20) retVal = (21 - indoorWB) * 1.184f + (indoorWB - 20) * 1.207f;

                    else retVal = (21 - indoorWB) * (-0.0000013091f * (float)Math.Pow(outdoorDryBulb, 3) + 0.000050303f * (float)Math.Pow(outdoorDryBulb, 2) - 0.009977f * outdoorDryBulb + 1.3741f) + (indoorWB - 20) * (-0.00000078943f * (float)Math.Pow(outdoorDryBulb, 3) + 0.0000095571f * (float)Math.Pow(outdoorDryBulb, 2) - 0.0086555f * outdoorDryBulb + 1.383f);
                }
                else if (indoorWB == 21)
                {
                    // At outdoor 20: -0.0063 + 0.0038 - 0.1731 + 1.383 ≈ 1.2074, matching 1.207.
                    if (outdoorDryBulb < 20) retVal = 1.207f;
                    else retVal = -0.00000078943f * (float)Math.Pow(outdoorDryBulb, 3) + 0.0000095571f * (float)Math.Pow(outdoorDryBulb, 2) - 0.0086555f * outdoorDryBulb + 1.383f;
                }
                else if (indoorWB > 21 && indoorWB < 22)
                {
                    // The 22 cubic has a negative squared term, unlike the 21 one, so each sign in
                    // these literals matters when editing.
                    if (outdoorDryBulb < 20) retVal = (22 - indoorWB) * 1.207f + (indoorWB - 21) * 1.23f;

                    else retVal = (22 - indoorWB) * (-0.00000078943f * (float)Math.Pow(outdoorDryBulb, 3) + 0.0000095571f * (float)Math.Pow(outdoorDryBulb, 2) - 0.0086555f * outdoorDryBulb + 1.383f) + (indoorWB - 21) * (-0.00000031702f * (float)Math.Pow(outdoorDryBulb, 3) - 0.000031282f * (float)Math.Pow(outdoorDryBulb, 2) - 0.0072123f * outdoorDryBulb + 1.3889f);
                }
                else if (indoorWB == 22.0)
                {
                    // At outdoor 30: -0.0086 - 0.0282 - 0.2164 + 1.3889 ≈ 1.136. At 20 it gives ≈
                    // 1.2296, matching 1.23.
                    if (outdoorDryBulb < 20) retVal = 1.23f;
                    else retVal = -0.00000031702f * (float)Math.Pow(outdoorDryBulb, 3) - 0.000031282f * (float)Math.Pow(outdoorDryBulb, 2) - 0.0072123f * outdoorDryBulb + 1.3889f;
                }
                else if (indoorWB > 22 && indoorWB < 23)
                {
                    // Weights (23 - wb) and (wb - 22); 23 is a knot in this table only.
                    if (outdoorDryBulb < 20) retVal = (23 - indoorWB) * 1.23f + (indoorWB - 22) * 1.253f;

                    else retVal = (23 - indoorWB) * (-0.00000031702f * (float)Math.Pow(outdoorDryBulb, 3) - 0.000031282f * (float)Math.Pow(outdoorDryBulb, 2) - 0.0072123f * outdoorDryBulb + 1.3889f) + (indoorWB - 22) * (-0.0000016559f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00010314f * (float)Math.Pow(outdoorDryBulb, 2) - 0.011297f * outdoorDryBulb + 1.4509f);
                }
                else if (indoorWB == 23.0)
                {
                    // At outdoor 20: -0.0132 + 0.0413 - 0.2259 + 1.4509 ≈ 1.2530, matching 1.253.
                    if (outdoorDryBulb < 20) retVal = 1.253f;
                    else retVal = -0.0000016559f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00010314f * (float)Math.Pow(outdoorDryBulb, 2) - 0.011297f * outdoorDryBulb + 1.4509f;
                }
                else if (indoorWB > 23 && indoorWB < 24)
                {
                    // Weights (24 - wb) and (wb - 23) on the 23 and 24 cubics.
                    if (outdoorDryBulb < 20) retVal = (24 - indoorWB) * 1.253f + (indoorWB - 23) * 1.274f;

                    else retVal = (24 - indoorWB) * (-0.0000016559f * (float)Math.Pow(outdoorDryBulb, 3) + 0.00010314f * (float)Math.Pow(outdoorDryBulb, 2) - 0.011297f * outdoorDryBulb + 1.4509f) + (indoorWB - 23) * (-0.00000038912f * (float)Math.Pow(outdoorDryBulb, 3) - 0.000010583f * (float)Math.Pow(outdoorDryBulb, 2) - 0.0077551f * outdoorDryBulb + 1.4367f);
                }
                else if (indoorWB == 24.0)
                {
                    // At outdoor 20: -0.0031 - 0.0042 - 0.1551 + 1.4367 ≈ 1.2743, matching 1.274.
                    if (outdoorDryBulb < 20) retVal = 1.274f;
                    else retVal = -0.00000038912f * (float)Math.Pow(outdoorDryBulb, 3) - 0.000010583f * (float)Math.Pow(outdoorDryBulb, 2) - 0.0077551f * outdoorDryBulb + 1.4367f;
                }
                else if (indoorWB > 24 && indoorWB < 26)
                {
                    // Halved weights across the 24–26 gap. Below 20 at wb 25: 0.5 × 1.274 + 0.5 ×
                    // 1.309 = 1.2915.
                    if (outdoorDryBulb < 20) retVal = (26 - indoorWB) * 0.5f * 1.274f + (indoorWB - 24) * 0.5f * 1.309f;

                    else retVal = (26 - indoorWB) * 0.5f * (-0.00000038912f * (float)Math.Pow(outdoorDryBulb, 3) - 0.000010583f * (float)Math.Pow(outdoorDryBulb, 2) - 0.0077551f * outdoorDryBulb + 1.4367f) + (indoorWB - 24) * 0.5f * (0.0000025709f * (float)Math.Pow(outdoorDryBulb, 3) - 0.00032108f * (float)Math.Pow(outdoorDryBulb, 2) + 0.0033933f * outdoorDryBulb + 1.3486f);

                }
                else if (indoorWB >= 26)
                {
                    // The 26 cubic meets its constant at 20: 0.0206 - 0.1284 + 0.0679 + 1.3486 ≈
                    // 1.3086 against 1.309. Above 26, reached only through indoorWBparam, this
                    // curve is used as it stands.
                    if (outdoorDryBulb < 20) retVal = 1.309f;
                    else retVal = 0.0000025709f * (float)Math.Pow(outdoorDryBulb, 3) - 0.00032108f * (float)Math.Pow(outdoorDryBulb, 2) + 0.0033933f * outdoorDryBulb + 1.3486f;
                }
            }

           // Single exit for every branch that did not return 0 from its range check.
           return retVal;
        }
        

    }
}
