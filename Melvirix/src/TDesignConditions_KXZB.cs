/*
 * Turns three inputs, OUDB, IDWB and a capacity value, into a float multiplier using a hard-coded
 * piecewise-linear table. Control runs down one long else-if chain on IDWB. At the whole values 14
 * through 22, 24 and 26, the factor is a straight line in OUDB chosen by band. Between those
 * values it is a linear blend of the two neighbouring whole-value rows. In the hottest OUDB bands
 * of row 14, and of every row above 18, the line also depends on an exact capacity match. Nothing
 * is stored between calls, and any input that reaches no assignment returns 1.0.
 */
namespace Melvirix
{
	/// <summary>
	/// Static container with no fields; its only content is the nested Cooling class, so every
	/// result depends solely on the arguments passed in.
	/// </summary>
	public static class TDesignConditions_KXZB
	{
		#region Cooling
		/// <summary>
		/// Holds a single stateless method. Because nothing is cached or shared, calls can be made
		/// in any order and repeated calls with the same arguments give the same float.
		/// </summary>
		public static class Cooling
		{
			/// <summary>
			/// Returns the factor for one OUDB, IDWB and capacity triple. capacity is compared with
			/// == against the fourteen literals 224, 280, 335, 450, 500, 560, 615, 670, 735, 800,
			/// 850, 900, 950 and 1000, so 224.5 or 225 matches none of them. IDWB is tested for
			/// exact equality at whole values, so 19.0 and 19.0001 take different branches.
			/// </summary>
			public static float GetCorrectionFactor(float OUDB,  float IDWB, float capacity)
			{
				// Default result. Every branch below assigns FC only inside an OUDB band (and
				// sometimes a capacity match), so an IDWB below 14 or above 26, a NaN, an OUDB in
				// a gap between bands, or an unlisted capacity leaves it at 1.0.
				float FC = 1.0f;
				// Local copies under shorter names; the rest of the method reads only OUT and IWB,
				// never the parameters directly.
				float OUT = OUDB;
				float IWB = IDWB;

				// Exact float comparison: only IWB of exactly 14 lands here. The rows that follow
				// alternate between open intervals (a < IWB < b), which blend two rows, and exact
				// whole values, which use a single row.
				if (IWB == 14)
				{
					// Row 14 has no lower OUDB bound, so any OUDB up to 46, negative values
					// included, gives the flat 0.74. An OUDB strictly between 46 and 47, or above
					// 52, matches nothing and stays at 1.0.
					if (OUT <= 46)
						FC = 0.74f;
					else if (OUT >= 47 && OUT <= 52)
					{
						// Each of the fourteen listed capacities gets the same line here. At OUT
						// 47 this gives -0.04067*47 + 2.61067 = 0.69918, and at OUT 52 it gives
						// 0.49583. Any other capacity leaves FC at 1.0.
						if (capacity == 224)
							FC = (float)(-0.04067*OUT + 2.61067);
						else if (capacity == 280)
							FC = (float)(-0.04067*OUT + 2.61067);
						else if (capacity == 335)
							FC = (float)(-0.04067*OUT + 2.61067);
						else if (capacity == 450)
							FC = (float)(-0.04067*OUT + 2.61067);
						else if (capacity == 500)
							FC = (float)(-0.04067*OUT + 2.61067);
						else if (capacity == 560)
							FC = (float)(-0.04067*OUT + 2.61067);
						else if (capacity == 615)
							FC = (float)(-0.04067*OUT + 2.61067);
						else if (capacity == 670)
							FC = (float)(-0.04067*OUT + 2.61067);
						else if (capacity == 735)
							FC = (float)(-0.04067*OUT + 2.61067);
						else if (capacity == 800)
							FC = (float)(-0.04067*OUT + 2.61067);
						else if (capacity == 850)
							FC = (float)(-0.04067*OUT + 2.61067);
						else if (capacity == 900)
							FC = (float)(-0.04067*OUT + 2.61067);
						else if (capacity == 950)
							FC = (float)(-0.04067*OUT + 2.61067);
						else if (capacity == 1000)
							FC = (float)(-0.04067*OUT + 2.61067);
					}
				}

				else if (IWB > 14 && IWB < 15)
				{ 
					// Linear blend between row 14 and row 15. The weights (15-IWB) and (IWB-14)
					// sum to 1. For IWB 14.5 and OUT 30: 0.5*0.74 + 0.5*(-0.00046521742*30 +
					// 0.7892043) = 0.37 + 0.3876239 = 0.7576239. Row 14's flat 0.74 is the low
					// side for every band up to 46, so the result tends to row 14's value as IWB
					// approaches 14. OUT of 21 or between 43 and 44 matches no band.
					if (OUT >= 0 && OUT <= 20)
						FC = (float)(((15-IWB) * 0.74) + ((IWB-14) * 0.7799));

					else if (OUT >= 22 && OUT <= 43)
						FC = (float)(((15-IWB) * 0.74) + ((IWB-14) * (-0.00046521742 * OUT + 0.7892043)));

					else if (OUT >= 44 && OUT <= 46)
						FC = (float)(((15-IWB) * 0.74) + ((IWB-14) * (-0.0015*OUT + 0.8366)));
						
					else if (OUT >= 47 && OUT <= 52)
						FC = (float)(((15-IWB) * (-0.04067*OUT + 2.61067)) + ((IWB-14) * (-0.04225 * OUT + 2.711)));
				}
				else if (IWB == 15)
				{
					// Row 15 on its own. The bands are 0–20 (flat), 22–43, 44–46 and 47–52.
					// Examples: OUT 40 gives 0.7705956, OUT 45 gives 0.7691, OUT 50 gives -2.1125
					// + 2.711 = 0.5985. Gaps such as OUT 21 or 46.5 return 1.0.
					if (OUT >= 0 && OUT <= 20)
						FC = 0.7799f;
					
					else if (OUT >= 22 && OUT <= 43)
						FC = (float)(-0.00046521742*OUT + 0.7892043);
					
					else if (OUT >= 44 && OUT <= 46)
						FC = (float)(-0.0015*OUT + 0.8366);

					else if (OUT >= 47 && OUT <= 52)
						FC = (float)(-0.04225*OUT + 2.711);
				}
				else if (IWB > 15 && IWB < 16)
				{
					// Blends row 15 (weight 16-IWB) with row 16 (weight IWB-15). Row 16 splits at
					// 28/30 where row 15 does not, so row 15's single 22–43 line is reused across
					// two sub-bands. For IWB 15.5 and OUT 25: 0.5*0.7775739 + 0.5*0.8173875 =
					// 0.7974807. OUT 29 falls between sub-bands and returns 1.0.
					if (OUT >= 0 && OUT <= 20)
						FC = (float)(((16-IWB)*0.7799) + ((IWB-15)*0.8197));
					else if (OUT >= 22 && OUT <= 28)
						FC = (float)(((16-IWB)*(-0.00046521742*OUT + 0.7892043)) + ((IWB-15)*(-0.0004625*OUT + 0.82895)));
					else if (OUT >= 30 && OUT <= 43)
						FC = (float)(((16-IWB)*(-0.00046521742*OUT + 0.7892043)) + ((IWB-15)*(-0.00118*OUT + 0.84904)));
					else if (OUT >= 44 && OUT <= 46)
						FC = (float)(((16-IWB)*(-0.0015*OUT + 0.8366)) + ((IWB-15)*(-0.0031*OUT + 0.9367)));
					else if (OUT >= 47 && OUT <= 52)
						FC = (float)(((16-IWB)*(-0.04225*OUT + 2.711)) + ((IWB-15)*(-0.043783*OUT + 2.80873)));
				}
				else if (IWB == 16)
				{
					// Row 16. The 22–43 span of row 15 is split here into 22–28 and 30–43. For OUT
					// 35: -0.00118*35 + 0.84904 = 0.80774. OUT values of 21, 29, 43.5 or 46.5 fall
					// in gaps and keep 1.0.
					if (OUT >= 0 && OUT <= 20)
						FC = 0.8197f;
					else if (OUT >= 22 && OUT <= 28)
						FC = (float)(-0.0004625*OUT + 0.82895);
					else if (OUT >= 30 && OUT <= 43)
						FC = (float)(-0.00118*OUT + 0.84904);
					else if (OUT >= 44 && OUT <= 46)
						FC = (float)(-0.0031*OUT + 0.9367);
					else if (OUT >= 47 && OUT <= 52)
						FC = (float)(-0.043783*OUT + 2.80873);
				}	
				else if (IWB > 16 && IWB < 17)
				{
					// Blends row 16 with row 17. The sub-bands are the intersections of both rows'
					// breakpoints (28/30, 32/34, 39/40), so each branch pairs the right line from
					// each side. For IWB 16.5 and OUT 36: 0.5*(-0.04248 + 0.84904) + 0.5*(-0.1404
					// + 1.0148) = 0.40328 + 0.4372 = 0.84048.
					if (OUT >= 0 && OUT <= 20)
						FC = (float)(((17-IWB)*0.8197) + ((IWB-16)*0.8998));
					else if (OUT >= 22 && OUT <= 28)
						FC = (float)(((17-IWB)*(-0.0004625*OUT + 0.82895)) + ((IWB-16)*(-0.0006*OUT + 0.9118)));
					else if (OUT >= 30 && OUT <= 32)
						FC = (float)(((17-IWB)*(-0.00118*OUT + 0.84904)) + ((IWB-16)*(-0.00125*OUT + 0.93)));
					else if (OUT >= 34 && OUT <= 39)
						FC = (float)(((17-IWB)*(-0.00118*OUT + 0.84904)) + ((IWB-16)*(-0.0039*OUT + 1.0148)));
					else if (OUT >= 40 && OUT <= 43)
						FC = (float)(((17-IWB)*(-0.00118*OUT + 0.84904)) + ((IWB-16)*(-0.007625*OUT + 1.160075)));
					else if (OUT >= 44 && OUT <= 46)
						FC = (float)(((17-IWB)*(-0.0031*OUT + 0.9367)) + ((IWB-16)*(-0.0074*OUT + 1.1523)));
					else if (OUT >= 47 && OUT <= 52)
						FC = (float)(((17-IWB)*(-0.043783*OUT + 2.80873)) + ((IWB-16)*(-0.044483*OUT + 2.85613)));
				}
				else if (IWB == 17)
				{
					// Row 17 adds breakpoints at 32/34 and 39/40. For OUT 42: -0.007625*42 +
					// 1.160075 = 0.839825. For OUT 50: -0.0445*50 + 2.85613 = 0.63113. OUT 29 or
					// 33 lands in a gap and returns 1.0.
					if (OUT >= 0 && OUT <= 20)
						FC = 0.8998f;
					else if (OUT >= 22 && OUT <= 28)
						FC = (float)(-0.0006*OUT + 0.9118);
					else if (OUT >= 30 && OUT <= 32)
						FC = (float)(-0.00125*OUT + 0.93);
					else if (OUT >= 34 && OUT <= 39)
						FC = (float)(-0.0039*OUT + 1.0148);
					else if (OUT >= 40 && OUT <= 43)
						FC = (float)(-0.007625*OUT + 1.160075);
					else if (OUT >= 44 && OUT <= 46)
						FC = (float)(-0.0074*OUT + 1.1523);
					else if (OUT >= 47 && OUT <= 52)
						FC = (float)(-0.0445*OUT + 2.85613);
				}
				else if (IWB > 17 && IWB < 18)
				{
					// Blends row 17 with row 18. Row 18 breaks at 24/25 and 35/36 while row 17
					// breaks at 28/30, 32/34 and 39/40, giving nine sub-bands. For IWB 17.5 and
					// OUT 26: 0.5*(-0.0156 + 0.9118) + 0.5*(-0.0687818 + 1.042591) = 0.4481 +
					// 0.4869046 = 0.9350046. OUT 29 or 33 still has no band here even though row
					// 18 alone covers them.
					if (OUT >= 0 && OUT <= 20)
						FC = (float)(((18-IWB)*0.8998) + ((IWB-17)*0.9799));
					else if (OUT >= 22 && OUT <= 24)
						FC = (float)(((18-IWB)*(-0.0006*OUT + 0.9118)) + ((IWB-17)*(-0.0002*OUT + 0.9839)));
					else if (OUT >= 25 && OUT <= 28)
						FC = (float)(((18-IWB)*(-0.0006*OUT + 0.9118)) + ((IWB-17)*(-0.0026454546*OUT + 1.042591)));
					else if (OUT >= 30 && OUT <= 32)
						FC = (float)(((18-IWB)*(-0.00125*OUT + 0.93)) + ((IWB-17)*(-0.0026454546*OUT + 1.042591))); 
					else if (OUT >= 34 && OUT <= 35)
						FC = (float)(((18-IWB)*(-0.0039*OUT + 1.0148)) + ((IWB-17)*(-0.0026454546*OUT + 1.042591)));
					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(((18-IWB)*(-0.0039*OUT + 1.0148)) + ((IWB-17)*(-0.007175*OUT + 1.201125)));
					else if (OUT >= 40 && OUT <= 43)
						FC = (float)(((18-IWB)*(-0.007625*OUT + 1.160075)) + ((IWB-17)*(-0.0138*OUT + 1.4595)));
					else if (OUT >= 44 && OUT <= 46)
						FC = (float)(((18-IWB)*(-0.0074*OUT + 1.1523)) + ((IWB-17)*(-0.0137*OUT + 1.4555))); 
					else if (OUT >= 47 && OUT <= 52)
						FC = (float)(((18-IWB)*(-0.0445*OUT + 2.85613)) + ((IWB-17)*(-0.0453*OUT + 2.91033)));
				}
				else if (IWB == 18)
				{
					// Row 18 covers 25–35 with one line, so OUT 29 and 33 are handled here
					// although they are gaps in row 17. For OUT 30: -0.0026454546*30 + 1.042591 =
					// 0.9632274. Remaining gaps are at 20–22, 24–25, 35–36, 39–40, 43–44 and
					// 46–47.
					if (OUT >= 0 && OUT <= 20)
						FC = 0.9799f;
					else if (OUT >= 22 && OUT <= 24)
						FC = (float)(-0.0002*OUT + 0.9839);
					else if(OUT >= 25 && OUT <= 35)
						FC = (float)(-0.0026454546*OUT + 1.042591);
					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(-0.007175*OUT + 1.201125);
					else if (OUT >= 40 && OUT <= 43)
						FC = (float)(-0.0138*OUT + 1.4595);
					else if (OUT >= 44 && OUT <= 46)
						FC = (float)(-0.0137*OUT + 1.4555);
					else if (OUT >= 47 && OUT <= 52)
						FC = (float)(-0.0453*OUT + 2.91033);
				}
				else if (IWB > 18 && IWB < 19)
				{
					// Blends row 18 with row 19. Row 19 is a flat 1.06 for all OUT up to 24, so
					// the first two branches use that constant on the high side. For IWB 18.5 and
					// OUT 10: 0.5*0.9799 + 0.5*1.06 = 1.01995. From OUT 39 on, row 19 depends on
					// capacity, so the blend does too.
					if (OUT >= 0 && OUT <= 20)
						FC = (float)(((19-IWB) * 0.9799) + ((IWB-18) * 1.06));
					else if (OUT >= 22 && OUT <= 24)
						FC = (float)(((19-IWB)* (-0.0002*OUT + 0.9839)) + ((IWB-18) * 1.06));
					else if (OUT >= 25 && OUT <= 32)
						FC = (float)(((19-IWB)* (-0.0026454546*OUT + 1.042591)) + ((IWB-18) * (-0.005*OUT + 1.18)));
					else if (OUT >= 34 && OUT <= 35)
						FC = (float)(((19-IWB)*(-0.0026454546*OUT + 1.042591)) + ((IWB-18) * (-0.0066666664*OUT + 1.2333333)));
					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(((19-IWB)*(-0.007175*OUT + 1.201125)) + ((IWB-18) * (-0.005*OUT + 1.175)));
					else if (OUT >= 39 && OUT <= 43)
					{
						// OUT of exactly 39 was already taken by the 36–39 branch above, so this
						// block in practice handles 39 < OUT ≤ 43. The capacity tests are separate
						// ifs, but since the literals are distinct, at most one assigns. An
						// unlisted capacity leaves 1.0. For 224, IWB 18.5 and OUT 42: 0.5*0.8799 +
						// 0.5*0.956 = 0.91795.
						if(capacity == 224)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.008*OUT + 1.292))); 
						if(capacity == 280)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.015*OUT + 1.565))); 
						if(capacity == 335)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.015*OUT + 1.565))); 
						if(capacity == 450)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.00845*OUT + 1.3096))); 
						if(capacity == 500)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.0113*OUT + 1.4217))); 
						if(capacity == 560)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.015*OUT + 1.565))); 
						if(capacity == 615)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.015*OUT + 1.565))); 
						if(capacity == 670)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.015*OUT + 1.565))); 
						if(capacity == 735)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.01233*OUT + 1.460675))); 
						if(capacity == 800)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.015875*OUT + 1.59913))); 
						if(capacity == 850)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.01613*OUT + 1.6088))); 
						if(capacity == 900)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.01555*OUT + 1.58645))); 
						if(capacity == 950)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.015*OUT + 1.565))); 
						if(capacity == 1000)
							FC = (float)(((19-IWB)*(-0.0138*OUT + 1.4595)) + ((IWB-18) * (-0.015*OUT + 1.565))); 
					}
					else if(OUT >= 43 && OUT <= 46)
					{
						// Starts at 43, but OUT 43 itself is caught by the previous branch, so
						// this covers 43 < OUT ≤ 46. Here, unlike the other rows, values between
						// 43 and 44 do get a factor. For 500, IWB 18.25 and OUT 45: 0.75*0.839 +
						// 0.25*0.91573 = 0.62925 + 0.2289325 = 0.8581825.
						if(capacity == 224)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.008*OUT + 1.292))); 
						if(capacity == 280)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.015*OUT + 1.565))); 
						if(capacity == 335)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.015*OUT + 1.565))); 
						if(capacity == 450)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.0081*OUT + 1.29307))); 
						if(capacity == 500)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.0102*OUT + 1.37473))); 
						if(capacity == 560)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.015*OUT + 1.565))); 
						if(capacity == 615)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.015*OUT + 1.565))); 
						if(capacity == 670)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.015*OUT + 1.565))); 
						if(capacity == 735)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.0112*OUT + 1.41373))); 
						if(capacity == 800)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.0152*OUT + 1.56867))); 
						if(capacity == 850)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.0168*OUT + 1.63933))); 
						if(capacity == 900)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.0159*OUT + 1.60293))); 
						if(capacity == 950)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.015*OUT + 1.565))); 
						if(capacity == 1000)
							FC = (float)(((19-IWB)*(-0.0137*OUT + 1.4555)) + ((IWB-18) * (-0.0148*OUT + 1.56133))); 
					}
					else if(OUT >= 46 && OUT <= 52)
					{
						// OUT 46 goes to the branch above, so this covers 46 < OUT ≤ 52, including
						// fractional values like 46.5 that are gaps in the whole-value rows. For
						// 280, IWB 18.5 and OUT 50: 0.5*(-0.0453*50 + 2.91033) + 0.5*(-0.052*50 +
						// 3.267) = 0.322665 + 0.3335 = 0.656165.
						if(capacity == 224)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.0602*OUT + 3.69166))); 
						if(capacity == 280)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.052*OUT + 3.267))); 
						if(capacity == 335)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.052*OUT + 3.267))); 
						if(capacity == 450)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.0598*OUT + 3.67433))); 
						if(capacity == 500)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.05683*OUT + 3.51833))); 
						if(capacity == 560)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.052*OUT + 3.267))); 
						if(capacity == 615)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.052*OUT + 3.267))); 
						if(capacity == 670)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.052*OUT + 3.267))); 
						if(capacity == 735)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.0557*OUT + 3.45766))); 
						if(capacity == 800)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.0557*OUT + 3.45767))); 
						if(capacity == 850)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.05033*OUT + 3.18033))); 
						if(capacity == 900)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.0512*OUT + 3.22367))); 
						if(capacity == 950)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.052*OUT + 3.267))); 
						if(capacity == 1000)
							FC = (float)(((19-IWB)*(-0.0453*OUT + 2.91033)) + ((IWB-18) * (-0.0527*OUT + 3.30167))); 
					}
				}
				else if (IWB == 19)
				{
					// Row 19. The value is flat at 1.06 up to OUT 24. For OUT 30: -0.005*30 + 1.18
					// = 1.03. For OUT 35: -0.0066666664*35 + 1.2333333 ≈ 1.0. OUT strictly between
					// 24 and 25, between 32 and 34, or above 52 gives the default 1.0.
					if (OUT >= 0 && OUT <= 24)
						FC = 1.06f;

					else if (OUT >= 25 && OUT <= 32)
						FC = (float)(-0.005*OUT + 1.18);

					else if (OUT >= 34 && OUT <= 35)
						FC = (float)(-0.0066666664*OUT + 1.2333333);

					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(-0.005*OUT + 1.175);

					else if (OUT >= 39 && OUT <= 43)
					{
						// The 36–39 branch precedes this one, so OUT 39 never reaches here. Each
						// capacity has its own line. For 800 at OUT 41: -0.015875*41 + 1.59913 =
						// 0.948255. For 224 at OUT 41: -0.328 + 1.292 = 0.964. Unlisted capacities
						// keep 1.0.
						if(capacity == 224)
							FC = (float)(-0.008*OUT + 1.292);

						if(capacity == 280)
							FC = (float)(-0.015*OUT + 1.565);
					
						if(capacity == 335)
							FC = (float)(-0.015*OUT + 1.565);

						if(capacity == 450)
							FC = (float)(-0.00845*OUT + 1.3096);

						if(capacity == 500)
							FC = (float)(-0.0113*OUT + 1.4217);

						if(capacity == 560)
							FC = (float)(-0.015*OUT + 1.565);

						if(capacity == 615)
							FC = (float)(-0.015*OUT + 1.565);

						if(capacity == 670)
							FC = (float)(-0.015*OUT + 1.565);

						if(capacity == 735)
							FC = (float)(-0.01233*OUT + 1.460675);

						if(capacity == 800)
							FC = (float)(-0.015875*OUT + 1.59913);

						if(capacity == 850)
							FC = (float)(-0.01613*OUT + 1.6088);

						if(capacity == 900)
							FC = (float)(-0.01555*OUT + 1.58645);

						if(capacity == 950)
							FC = (float)(-0.015*OUT + 1.565);

						if(capacity == 1000)
							FC = (float)(-0.015*OUT + 1.565);
					}
					else if(OUT >= 44 && OUT <= 46)
					{	
						// Covers only 44–46, so OUT strictly between 43 and 44 falls through in
						// this row. For 850 at OUT 45: -0.016833*45 + 1.639333 = 0.881848. Several
						// capacities (280, 335, 560, 615, 670, 950) share the same line.
						if(capacity == 224)
							FC = (float)(-0.008*OUT + 1.292);

						if(capacity == 280)
							FC = (float)(-0.015*OUT + 1.565);
						
						if(capacity == 335)
							FC = (float)(-0.015*OUT + 1.565);
						
						if(capacity == 450)
							FC = (float)(-0.0080667*OUT + 1.29307);

						if(capacity == 500)
							FC = (float)(-0.010233*OUT + 1.37473);

						if(capacity == 560)
							FC = (float)(-0.015*OUT + 1.565);

						if(capacity == 615)
							FC = (float)(-0.015*OUT + 1.565);

						if(capacity == 670)
							FC = (float)(-0.015*OUT + 1.565);

						if(capacity == 735)
							FC = (float)(-0.011233*OUT + 1.41373);

						if(capacity == 800)
							FC = (float)(-0.015167*OUT + 1.568667);

						if(capacity == 850)
							FC = (float)(-0.016833*OUT + 1.639333);

						if(capacity == 900)
							FC = (float)(-0.015933*OUT + 1.602933);

						if(capacity == 950)
							FC = (float)(-0.015*OUT + 1.565); 

						if(capacity == 1000)
							FC = (float)(-0.014833*OUT + 1.561333);
					}		

					else if(OUT >= 47 && OUT <= 52)
					{
						// Hottest band of row 19; the slopes are several times steeper than in the
						// 44–46 band, so the factor drops quickly. For 224 at OUT 50: -0.0602*50 +
						// 3.69166 = 0.68166.
						if(capacity == 224)
							FC = (float)(-0.0602*OUT + 3.69166);

						if(capacity == 280)
							FC = (float)(-0.052*OUT + 3.267);

						if(capacity == 335)
							FC = (float)(-0.052*OUT + 3.267);

						if(capacity == 450)
							FC = (float)(-0.0598*OUT + 3.67433);

						if(capacity == 500)
							FC = (float)(-0.05683*OUT + 3.51833);

						if(capacity == 560)
							FC = (float)(-0.052*OUT + 3.267);

						if(capacity == 615)
							FC = (float)(-0.052*OUT + 3.267);

						if(capacity == 670)
							FC = (float)(-0.052*OUT + 3.267);

						if(capacity == 735)
							FC = (float)(-0.05133*OUT + 3.23233);

						if(capacity == 800)
							FC = (float)(-0.0557*OUT + 3.45767);

						if(capacity == 850)
							FC = (float)(-0.05033*OUT + 3.18033);

						if(capacity == 900)
							FC = (float)(-0.0512*OUT + 3.22367);

						if(capacity == 950)
							FC = (float)(-0.052*OUT + 3.267);

						if(capacity == 1000)
							FC = (float)(-0.0527*OUT + 3.30167);
					}
				}

				else if (IWB > 19 && IWB < 20)
				{
					// Blends row 19 with row 20. Row 20 splits the low range into 0–10 and 12–20,
					// so OUT 11 is a gap here, while the row 19 side stays at 1.06 through OUT 24.
					// For IWB 19.5 and OUT 5: 0.5*1.06 + 0.5*(-0.00022*5 + 1.13) = 0.53 + 0.56445
					// = 1.09445.
					if (OUT >= 0 && OUT <= 10)
						FC = (float)(((20-IWB)*1.06) + ((IWB-19) * (-0.00022*OUT + 1.13)));

					else if (OUT >= 12 && OUT <= 20)
						FC = (float)(((20-IWB)*1.06) + ((IWB-19) * (-0.00077*OUT + 1.1355)));

					else if (OUT >= 22 && OUT <= 24)
						FC = (float)(((20-IWB)*1.06) + ((IWB-19)* (-0.0026*OUT + 1.1721)));

					else if (OUT >= 25 && OUT <= 32)
						FC = (float)(((20-IWB)*(-0.005*OUT + 1.18)) + ((IWB-19)* (-0.0064125*OUT + 1.2636)));

					else if (OUT >= 34 && OUT <= 35)
						FC = (float)(((20-IWB)*(-0.0066666664*OUT + 1.2333333)) + ((IWB-19) * (-0.0084*OUT + 1.3272)));

					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(((20-IWB)*(-0.005*OUT + 1.175)) + ((IWB-19)* (-0.00995*OUT + 1.38145)));

					else if (OUT >= 39 && OUT <= 43)
					{
						// Both sides are capacity-specific from here on, so each if pairs
						// capacity's row 19 line with its row 20 line. As above, OUT 39 is taken
						// by the 36–39 branch. For 500, IWB 19.5 and OUT 40: 0.5*(-0.452 + 1.4217)
						// + 0.5*(-0.504 + 1.4851) = 0.48485 + 0.49055 = 0.9754.
						if(capacity == 224)
							FC = (float)(((20-IWB)*(-0.008*OUT + 1.292)) + ((IWB-19) * (-0.00911*OUT + 1.34856)));

						if(capacity == 280)
							FC = (float)(((20-IWB)*(-0.015*OUT + 1.565)) + ((IWB-19) * (-0.01611*OUT + 1.62156)));
					
						if(capacity == 335)
							FC = (float)(((20-IWB)*(-0.015*OUT + 1.565)) + ((IWB-19) * (-0.01611*OUT + 1.62156)));

						if(capacity == 450)
							FC = (float)(((20-IWB)*(-0.00845*OUT + 1.3096))+((IWB-19) * (-0.00911*OUT + 1.34856)));

						if(capacity == 500)
							FC = (float)(((20-IWB)*(-0.0113*OUT + 1.4217)) + ((IWB-19) * (-0.0126*OUT + 1.4851)));

						if(capacity == 560)
							FC = (float)(((20-IWB)*(-0.015*OUT + 1.565)) + ((IWB-19) * (-0.01611*OUT + 1.62156)));

						if(capacity == 615)
							FC = (float)(((20-IWB)*(-0.015*OUT + 1.565)) + ((IWB-19) * (-0.01611*OUT + 1.62156)));

						if(capacity == 670)
							FC = (float)(((20-IWB)*(-0.015*OUT + 1.565)) + ((IWB-19) * (-0.01611*OUT + 1.62156)));

						if(capacity == 735)
							FC = (float)(((20-IWB)*(-0.01233*OUT + 1.460675)) + ((IWB-19) * (-0.01108*OUT + 1.42558)));

						if(capacity == 800)
							FC = (float)(((20-IWB)*(-0.015875*OUT + 1.59913)) + ((IWB-19) * (-0.01413*OUT + 1.54454)));

						if(capacity == 850)
							FC = (float)(((20-IWB)*(-0.01613*OUT + 1.6088)) + ((IWB-19) * (-0.01611*OUT + 1.62156)));

						if(capacity == 900)
							FC = (float)(((20-IWB)*(-0.01555*OUT + 1.58645)) + ((IWB-19) * (-0.01611*OUT + 1.62156)));

						if(capacity == 950)
							FC = (float)(((20-IWB)*(-0.015*OUT + 1.565)) + ((IWB-19) * (-0.01611*OUT + 1.62156)));

						if(capacity == 1000)
							FC = (float)(((20-IWB)*(-0.015*OUT + 1.565)) + ((IWB-19) * (-0.01611*OUT + 1.62156)));
					}
					else if(OUT >= 44 && OUT <= 46)
					{
						// For 735, IWB 19.5 and OUT 45: 0.5*(-0.0112*45 + 1.41373) +
						// 0.5*(-0.01164*45 + 1.44981) = 0.454865 + 0.463005 = 0.91787. Capacities
						// outside the fourteen listed values keep 1.0 throughout this band.
						if(capacity == 224)
							FC = (float)(((20-IWB)*(-0.008*OUT + 1.292)) + ((IWB-19) * (-0.0088*OUT + 1.3368)));

						if(capacity == 280)
							FC = (float)(((20-IWB)*(-0.015*OUT + 1.565)) + ((IWB-19) * (-0.0158*OUT + 1.60983)));
						
						if(capacity == 335)
							FC = (float)(((20-IWB)*(-0.015*OUT + 1.565)) + ((IWB-19) * (-0.0158*OUT + 1.60983)));

						if(capacity == 450)
							FC = (float)(((20-IWB)*(-0.0081*OUT + 1.29307))+((IWB-19) * (-0.008*OUT + 1.33683)));

						if(capacity == 500)
							FC = (float)(((20-IWB)*(-0.0102*OUT + 1.37473)) + ((IWB-19) *(-0.0123*OUT + 1.47333)));

						if(capacity == 560)
							FC = (float)(((20-IWB)*(-0.015*OUT + 1.565)) + ((IWB-19) * (-0.0158*OUT + 1.60983)));

						if(capacity == 615)
							FC = (float)(((20-IWB)*(-0.015*OUT + 1.565)) + ((IWB-19) * (-0.0158*OUT + 1.60983)));

						if(capacity == 670)
							FC = (float)(((20-IWB)*(-0.015*OUT + 1.565)) + ((IWB-19) * (-0.0158*OUT + 1.60983)));

						if(capacity == 735)
							FC = (float)(((20-IWB)*(-0.0112*OUT + 1.41373)) + ((IWB-19) * (-0.01164*OUT + 1.44981)));

						if(capacity == 800)
							FC = (float)(((20-IWB)*(-0.0152*OUT + 1.56867)) + ((IWB-19) * (-0.013*OUT + 1.49686)));

						if(capacity == 850)
							FC = (float)(((20-IWB)*(-0.0168*OUT + 1.63933)) + ((IWB-19) * (-0.0158*OUT + 1.60983)));

						if(capacity == 900)
							FC = (float)(((20-IWB)*(-0.0159*OUT + 1.60293)) + ((IWB-19) * (-0.0158*OUT + 1.60983))); 

						if(capacity == 950)
							FC = (float)(((20-IWB)*(-0.015*OUT + 1.565)) + ((IWB-19) * (-0.0158*OUT + 1.60983)));

						if(capacity == 1000)
							FC = (float)(((20-IWB)*(-0.0148*OUT + 1.56133)) + ((IWB-19) * (-0.0158*OUT + 1.60983)));
					}		

					else if(OUT >= 47 && OUT <= 52)
					{
						// For 900, IWB 19.5 and OUT 48: 0.5*(-0.0512*48 + 3.22367) +
						// 0.5*(-0.0524*48 + 3.29267) = 0.383035 + 0.388735 = 0.77177. The two
						// sides differ little here, so the blend moves only slightly across the
						// IWB interval.
						if(capacity == 224)
							FC = (float)(((20-IWB)*(-0.0602*OUT + 3.69166)) + ((IWB-19) * (-0.0606*OUT + 3.71733)));

						if(capacity == 280)
							FC = (float)(((20-IWB)*(-0.052*OUT + 3.267)) + ((IWB-19) * (-0.05242*OUT + 3.2927)));

						if(capacity == 335)
							FC = (float)(((20-IWB)*(-0.052*OUT + 3.267)) + ((IWB-19) * (-0.05242*OUT + 3.2927)));

						if(capacity == 450)
							FC = (float)(((20-IWB)*(-0.0598*OUT + 3.67433))+((IWB-19) * (-0.06058*OUT + 3.71733)));

						if(capacity == 500)
							FC = (float)(((20-IWB)*(-0.05683*OUT + 3.51833)) + ((IWB-19) * (-0.0565*OUT + 3.505)));

						if(capacity == 560)
							FC = (float)(((20-IWB)*(-0.052*OUT + 3.267)) + ((IWB-19) * (-0.05242*OUT + 3.2927)));

						if(capacity == 615)
							FC = (float)(((20-IWB)*(-0.052*OUT + 3.267)) + ((IWB-19) * (-0.05242*OUT + 3.2927)));

						if(capacity == 670)
							FC = (float)(((20-IWB)*(-0.052*OUT + 3.267)) + ((IWB-19) * (-0.05242*OUT + 3.2927)));

						if(capacity == 735)
							FC = (float)(((20-IWB)*(-0.0557*OUT + 3.45766)) + ((IWB-19) * (-0.05786*OUT + 3.57578)));

						if(capacity == 800)
							FC = (float)(((20-IWB)*(-0.0557*OUT + 3.45767)) + ((IWB-19) * (-0.05513*OUT + 3.43422)));

						if(capacity == 850)
							FC = (float)(((20-IWB)*(-0.05033*OUT + 3.18033)) + ((IWB-19) * (-0.0524*OUT + 3.29267)));

						if(capacity == 900)
							FC = (float)(((20-IWB)*(-0.0512*OUT + 3.22367)) + ((IWB-19) * (-0.0524*OUT + 3.29267)));

						if(capacity == 950)
							FC = (float)(((20-IWB)*(-0.052*OUT + 3.267)) + ((IWB-19) * (-0.0524*OUT + 3.29267)));

						if(capacity == 1000)
							FC = (float)(((20-IWB)*(-0.0527*OUT + 3.30167)) + ((IWB-19) * (-0.0524*OUT + 3.29267)));
					}
				}

				else if (IWB == 20)
				{
					// Row 20 has seven OUT bands before the capacity-dependent ones. Examples: OUT
					// 5 gives 1.1289, OUT 15 gives -0.01155 + 1.1355 = 1.12395, OUT 30 gives
					// -0.192375 + 1.2636 = 1.071225. OUT 11, 21, 33 or 43.5 returns 1.0.
					if (OUT >= 0 && OUT <= 10)
						FC = (float)(-0.00022*OUT + 1.13);

					else if (OUT >= 12 && OUT <= 20)
						FC = (float)(-0.00077*OUT + 1.1355);

					else if (OUT >= 22 && OUT <= 24)
						FC = (float)(-0.0026*OUT + 1.1721);

					else if (OUT >= 25 && OUT <= 32)
						FC = (float)(-0.0064125*OUT + 1.2636);

					else if (OUT >= 34 && OUT <= 35)
						FC = (float)(-0.0084*OUT + 1.3272);

					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(-0.00995*OUT + 1.38145);

					else if (OUT >= 39 && OUT <= 43)
					{
						// Reached only for 39 < OUT ≤ 43 because of the preceding 36–39 branch.
						// Capacities 224 and 450 share one line here. For 280 at OUT 42:
						// -0.01611*42 + 1.62156 = 0.94494.
						if(capacity == 224)
							FC = (float)(-0.00911*OUT + 1.34856);
					
						if(capacity == 280)
							FC = (float)(-0.01611*OUT + 1.62156);
					
						if(capacity == 335)
							FC = (float)(-0.01611*OUT + 1.62156);

						if(capacity == 450)
							FC = (float)(-0.00911*OUT + 1.34856);

						if(capacity == 500)
							FC = (float)(-0.0126*OUT + 1.4851);
						
						if(capacity == 560)
							FC = (float)(-0.01611*OUT + 1.62156);
						
						if(capacity == 615)
							FC = (float)(-0.01611*OUT + 1.62156);

						if(capacity == 670)
							FC = (float)(-0.01611*OUT + 1.62156);

						if(capacity == 735)
							FC = (float)(-0.01108*OUT + 1.42558);

						if(capacity == 800)
							FC = (float)(-0.01413*OUT + 1.54454);

						if(capacity == 850)
							FC = (float)(-0.01611*OUT + 1.62156);

						if(capacity == 900)
							FC = (float)(-0.01611*OUT + 1.62156);

						if(capacity == 950)
							FC = (float)(-0.01611*OUT + 1.62156);

						if(capacity == 1000)
							FC = (float)(-0.01611*OUT + 1.62156);
					}
					else if(OUT >= 44 && OUT <= 46)
					{
						// For 450 at OUT 45: -0.008*45 + 1.33683 = 0.97683. Capacity 224 has a
						// different slope (-0.0088) but a nearby intercept, so the two lines
						// differ by only a few thousandths in this band.
						if(capacity == 224)
							FC = (float)(-0.0088*OUT + 1.3368);

						if(capacity == 280)
							FC = (float)(-0.0158*OUT + 1.60983);

						if(capacity == 335)
							FC = (float)(-0.0158*OUT + 1.60983);

						if(capacity == 450)
							FC = (float)(-0.008*OUT + 1.33683);

						if(capacity == 500)
							FC = (float)(-0.0123*OUT + 1.47333);

						if(capacity == 560)
							FC = (float)(-0.0158*OUT + 1.60983);

						if(capacity == 615)
							FC = (float)(-0.0158*OUT + 1.60983);

						if(capacity == 670)
							FC = (float)(-0.0158*OUT + 1.60983);

						if(capacity == 735)
							FC = (float)(-0.01164*OUT + 1.44981);

						if(capacity == 800)
							FC = (float)(-0.013*OUT + 1.49686);

						if(capacity == 850)
							FC = (float)(-0.0158*OUT + 1.60983);

						if(capacity == 900)
							FC = (float)(-0.0158*OUT + 1.60983);

						if(capacity == 950)
							FC = (float)(-0.0158*OUT + 1.60983);

						if(capacity == 1000)
							FC = (float)(-0.0158*OUT + 1.60983);
					}		

					else if(OUT >= 47 && OUT <= 52)
					{
						// For 1000 at OUT 50: -0.0524*50 + 3.29267 = 0.67267. An unlisted capacity
						// at any OUT from 47 to 52 returns 1.0 rather than a nearby line.
						if(capacity == 224)
							FC = (float)(-0.0606*OUT + 3.71733);

						if(capacity == 280)
							FC = (float)(-0.05242*OUT + 3.2927);

						if(capacity == 335)
							FC = (float)(-0.05242*OUT + 3.2927);

						if(capacity == 450)
							FC = (float)(-0.06058*OUT + 3.71733);

						if(capacity == 500)
							FC = (float)(-0.0565*OUT + 3.505);

						if(capacity == 560)
							FC = (float)(-0.05242*OUT + 3.2927);

						if(capacity == 615)
							FC = (float)(-0.05242*OUT + 3.2927);

						if(capacity == 670)
							FC = (float)(-0.05242*OUT + 3.2927);

						if(capacity == 735)
							FC = (float)(-0.05786*OUT + 3.57578);

						if(capacity == 800)
							FC = (float)(-0.05513*OUT + 3.43422);

						if(capacity == 850)
							FC = (float)(-0.0524*OUT + 3.29267);

						if(capacity == 900)
							FC = (float)(-0.0524*OUT + 3.29267);

						if(capacity == 950)
							FC = (float)(-0.0524*OUT + 3.29267);

						if(capacity == 1000)
							FC = (float)(-0.0524*OUT + 3.29267);
					}
				}  

				else if (IWB > 20 && IWB < 21)
				{
					// Blends row 20 with row 21 using weights (21-IWB) and (IWB-20). For IWB 20.5
					// and OUT 15: 0.5*1.12395 + 0.5*(-0.00152*15 + 1.2107) = 0.561975 + 0.59395 =
					// 1.155925. The band edges match rows 20 and 21, so the same OUT gaps apply.
					if (OUT >= 0 && OUT <= 10)
						FC = (float)(((21-IWB) * (-0.00022*OUT + 1.13)) + ((IWB-20) * (-0.00045*OUT + 1.2)));

					else if (OUT >= 12 && OUT <= 20)
						FC = (float)(((21-IWB) * (-0.00077*OUT + 1.1355)) + ((IWB-20) * (-0.00152*OUT + 1.2107)));

					else if (OUT >= 22 && OUT <= 24)
						FC = (float)(((21-IWB)* (-0.0026*OUT + 1.1721)) + ((IWB-20) * (-0.005225*OUT + 1.2848)));

					else if (OUT >= 25 && OUT <= 32)
						FC = (float)(((21-IWB)*(-0.0064125*OUT + 1.2636)) + ((IWB-20) * (-0.007825*OUT + 1.3472)));

					else if (OUT >= 34 && OUT <= 35)
						FC = (float)(((21-IWB)*(-0.0084*OUT + 1.3272)) + ((IWB-20) * (-0.0102*OUT + 1.4232)));

					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(((21-IWB)*(-0.00995*OUT + 1.38145)) + ((IWB-20) * (-0.01485*OUT + 1.58595)));

					else if (OUT >= 39 && OUT <= 43)
					{
						// For 500, IWB 20.5 and OUT 42: 0.5*(-0.0126*42 + 1.4851) +
						// 0.5*(-0.01371*42 + 1.5416) = 0.47795 + 0.48289 = 0.96084. Each capacity
						// if is independent; with distinct literals, only one can assign.
						if(capacity == 224)
							FC = (float)(((21-IWB)*(-0.00911*OUT + 1.34856)) + ((IWB-20) *(-0.01021*OUT + 1.40513)));
						
						if(capacity == 280)
							FC = (float)(((21-IWB)*(-0.01611*OUT + 1.62156)) + ((IWB-20) * (-0.01721*OUT + 1.67813)));
					
						if(capacity == 335)
							FC = (float)(((21-IWB)*(-0.01611*OUT + 1.62156)) + ((IWB-20) * (-0.01721*OUT + 1.67813)));

						if(capacity == 450)
							FC = (float)(((21-IWB)*(-0.00911*OUT + 1.34856)) +  ((IWB-20) * (-0.01021*OUT + 1.40513)));

						if(capacity == 500)
							FC = (float)(((21-IWB)*(-0.0126*OUT + 1.4851)) + ((IWB-20) * (-0.01371*OUT + 1.5416)));

						if(capacity == 560)
							FC = (float)(((21-IWB)*(-0.01611*OUT + 1.62156)) + ((IWB-20) * (-0.01721*OUT + 1.67813)));
						
						if(capacity == 615)
							FC = (float)(((21-IWB)*(-0.01611*OUT + 1.62156)) + ((IWB-20) * (-0.01721*OUT + 1.67813)));

						if(capacity == 670)
							FC = (float)(((21-IWB)*(-0.01611*OUT + 1.62156)) + ((IWB-20) * (-0.01721*OUT + 1.67813)));

						if(capacity == 735)
							FC = (float)(((21-IWB)*(-0.01108*OUT + 1.42558)) + ((IWB-20) * (-0.01218*OUT + 1.48215)));

						if(capacity == 800)
							FC = (float)(((21-IWB)*(-0.01413*OUT + 1.54454)) + ((IWB-20) * (-0.01416*OUT + 1.55918)));

						if(capacity == 850)
							FC = (float)(((21-IWB)*(-0.01611*OUT + 1.62156)) + ((IWB-20) * (-0.01721*OUT + 1.67813)));

						if(capacity == 900)
							FC = (float)(((21-IWB)*(-0.01611*OUT + 1.62156)) + ((IWB-20) * (-0.01721*OUT + 1.67813)));

						if(capacity == 950)
							FC = (float)(((21-IWB)*(-0.01611*OUT + 1.62156)) + ((IWB-20) * (-0.01721*OUT + 1.67813)));

						if(capacity == 1000)
							FC = (float)(((21-IWB)*(-0.01611*OUT + 1.62156)) + ((IWB-20) * (-0.01721*OUT + 1.67813)));
					}
					else if(OUT >= 44 && OUT <= 46)
					{
						// For 800, IWB 20.5 and OUT 45: 0.5*(-0.013*45 + 1.49686) +
						// 0.5*(-0.0153*45 + 1.60762) = 0.45593 + 0.45956 = 0.91549.
						if(capacity == 224)
							FC = (float)(((21-IWB)*(-0.0088*OUT + 1.3368)) + ((IWB-20) * (-0.0097*OUT + 1.3817)));
						
						if(capacity == 280)
							FC = (float)(((21-IWB)*(-0.0158*OUT + 1.60983)) + ((IWB-20) *(-0.0167*OUT + 1.65467)));
						
						if(capacity == 335)
							FC = (float)(((21-IWB)*(-0.0158*OUT + 1.60983)) + ((IWB-20) * (-0.0167*OUT + 1.65467)));

						if(capacity == 450)
							FC = (float)(((21-IWB)*(-0.008*OUT + 1.33683)) + ((IWB-20) * (-0.0097*OUT + 1.38167)));

						if(capacity == 500)
							FC = (float)(((21-IWB)*(-0.0123*OUT + 1.47333)) + ((IWB-20) * (-0.0132*OUT + 1.51817)));

						if(capacity == 560)
							FC = (float)(((21-IWB)*(-0.0158*OUT + 1.60983)) + ((IWB-20) * (-0.0167*OUT + 1.65467)));

						if(capacity == 615)
							FC = (float)(((21-IWB)*(-0.0158*OUT + 1.60983)) + ((IWB-20) * (-0.0167*OUT + 1.65467)));

						if(capacity == 670)
							FC = (float)(((21-IWB)*(-0.0158*OUT + 1.60983)) + ((IWB-20) * (-0.0167*OUT + 1.65467)));

						if(capacity == 735)
							FC = (float)(((21-IWB)*(-0.01164*OUT + 1.44981)) + ((IWB-20) * (-0.0125*OUT + 1.49464)));

						if(capacity == 800)
							FC = (float)(((21-IWB)*(-0.013*OUT + 1.49686)) + ((IWB-20) *(-0.0153*OUT + 1.60762)));

						if(capacity == 850)
							FC = (float)(((21-IWB)*(-0.0158*OUT + 1.60983)) + ((IWB-20) * (-0.0167*OUT + 1.65467)));

						if(capacity == 900)
							FC = (float)(((21-IWB)*(-0.0158*OUT + 1.60983)) + ((IWB-20) * (-0.0167*OUT + 1.65467)));

						if(capacity == 950)
							FC = (float)(((21-IWB)*(-0.0158*OUT + 1.60983)) + ((IWB-20) * (-0.0167*OUT + 1.65467)));

						if(capacity == 1000)
							FC = (float)(((21-IWB)*(-0.0158*OUT + 1.60983)) + ((IWB-20) * (-0.0167*OUT + 1.65467)));
					}		

					else if(OUT >= 47 && OUT <= 52)
					{
						// For 224, IWB 20.5 and OUT 50: 0.5*(-0.0606*50 + 3.71733) +
						// 0.5*(-0.06083*50 + 3.73533) = 0.343665 + 0.346915 = 0.69058.
						if(capacity == 224)
							FC = (float)(((21-IWB)*(-0.0606*OUT + 3.71733)) + ((IWB-20) * (-0.06083*OUT + 3.73533)));

						if(capacity == 280)
							FC = (float)(((21-IWB)*(-0.05242*OUT + 3.2927)) + ((IWB-20) * (-0.05266*OUT + 3.31067)));

						if(capacity == 335)
							FC = (float)(((21-IWB)*(-0.05242*OUT + 3.2927)) + ((IWB-20) * (-0.05266*OUT + 3.31067)));

						if(capacity == 450)
							FC = (float)(((21-IWB)*(-0.06058*OUT + 3.71733)) + ((IWB-20) * (-0.06083*OUT + 3.73533)));

						if(capacity == 500)
							FC = (float)(((21-IWB)*(-0.0565*OUT + 3.505)) + ((IWB-20) * (-0.05675*OUT + 3.523)));

						if(capacity == 560)
							FC = (float)(((21-IWB)*(-0.05242*OUT + 3.2927)) + ((IWB-20) * (-0.0527*OUT + 3.31067)));

						if(capacity == 615)
							FC = (float)(((21-IWB)*(-0.05242*OUT + 3.2927)) + ((IWB-20) * (-0.0527*OUT + 3.31067)));

						if(capacity == 670)
							FC = (float)(((21-IWB)*(-0.05242*OUT + 3.2927)) + ((IWB-20) * (-0.0527*OUT + 3.31067)));

						if(capacity == 735)
							FC = (float)(((21-IWB)*(-0.05786*OUT + 3.57578)) + ((IWB-20) * (-0.0581*OUT + 3.59378)));

						if(capacity == 800)
							FC = (float)(((21-IWB)*(-0.05513*OUT + 3.43422)) + ((IWB-20) * (-0.0554*OUT + 3.45222)));

						if(capacity == 850)
							FC = (float)(((21-IWB)*(-0.0524*OUT + 3.29267)) + ((IWB-20) * (-0.0527*OUT + 3.31067)));

						if(capacity == 900)
							FC = (float)(((21-IWB)*(-0.0524*OUT + 3.29267)) + ((IWB-20) * (-0.0527*OUT + 3.31067)));

						if(capacity == 950)
							FC = (float)(((21-IWB)*(-0.0524*OUT + 3.29267)) + ((IWB-20) * (-0.0527*OUT + 3.31067)));

						if(capacity == 1000)
							FC = (float)(((21-IWB)*(-0.0524*OUT + 3.29267)) + ((IWB-20) * (-0.0527*OUT + 3.31067)));
					}
				}

				else if (IWB == 21)
				{
					// Row 21. Examples: OUT 30 gives -0.23475 + 1.3472 = 1.11245, and OUT 36 gives
					// -0.5346 + 1.58595 = 1.05135. From here upward the low-OUT factors are
					// clearly above 1, so a gap that returns the default 1.0 can be lower than its
					// neighbours.
					if (OUT >= 0 && OUT <= 10)
						FC = (float)(-0.00045*OUT + 1.2);

					else if (OUT >= 12 && OUT <= 20)
						FC = (float)(-0.00152*OUT + 1.2107);

					else if (OUT >= 22 && OUT <= 24)
						FC = (float)(-0.005225*OUT + 1.2848);

					else if (OUT >= 25 && OUT <= 32)
						FC = (float)(-0.007825*OUT + 1.3472);

					else if (OUT >= 34 && OUT <= 35)
						FC = (float)(-0.0102*OUT + 1.4232);

					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(-0.01485*OUT + 1.58595);

					else if (OUT >= 39 && OUT <= 43)
					{
						// Only 39 < OUT ≤ 43 arrives here. For 735 at OUT 42: -0.01218*42 +
						// 1.48215 = 0.97059. Capacities 224 and 450 share one line, and 280, 335,
						// 560, 615, 670, 850, 900, 950 and 1000 share another.
						if(capacity == 224)
							FC = (float)(-0.01021*OUT + 1.40513);
						
						if(capacity == 280)
							FC = (float)(-0.01721*OUT + 1.67813);
						
						if(capacity == 335)
							FC = (float)(-0.01721*OUT + 1.67813);

						if(capacity == 450)
							FC = (float)(-0.01021*OUT + 1.40513);

						if(capacity == 500)
							FC = (float)(-0.01371*OUT + 1.5416);

						if(capacity == 560)
							FC = (float)(-0.01721*OUT + 1.67813);
						
						if(capacity == 615)
							FC = (float)(-0.01721*OUT + 1.67813);

						if(capacity == 670)
							FC = (float)(-0.01721*OUT + 1.67813);

						if(capacity == 735)
							FC = (float)(-0.01218*OUT + 1.48215);

						if(capacity == 800)
							FC = (float)(-0.01416*OUT + 1.55918);

						if(capacity == 850)
							FC = (float)(-0.01721*OUT + 1.67813);

						if(capacity == 900)
							FC = (float)(-0.01721*OUT + 1.67813);

						if(capacity == 950)
							FC = (float)(-0.01721*OUT + 1.67813);

						if(capacity == 1000)
							FC = (float)(-0.01721*OUT + 1.67813);
					}
					else if(OUT >= 44 && OUT <= 46)
					{
						// For 224 at OUT 45: -0.0097*45 + 1.3817 = 0.9452. Capacity 450 uses the
						// same slope with an intercept of 1.38167, a difference of about 0.00003.
						if(capacity == 224)
							FC = (float)(-0.0097*OUT + 1.3817);
						
						if(capacity == 280)
							FC = (float)(-0.0167*OUT + 1.65467);
						
						if(capacity == 335)
							FC = (float)(-0.0167*OUT + 1.65467);

						if(capacity == 450)
							FC = (float)(-0.0097*OUT + 1.38167);

						if(capacity == 500)
							FC = (float)(-0.0132*OUT + 1.51817);

						if(capacity == 560)
							FC = (float)(-0.0167*OUT + 1.65467);

						if(capacity == 615)
							FC = (float)(-0.0167*OUT + 1.65467);

						if(capacity == 670)
							FC = (float)(-0.0167*OUT + 1.65467);

						if(capacity == 735)
							FC = (float)(-0.0125*OUT + 1.49464);

						if(capacity == 800)
							FC = (float)(-0.0153*OUT + 1.60762);

						if(capacity == 850)
							FC = (float)(-0.0167*OUT + 1.65467);

						if(capacity == 900)
							FC = (float)(-0.0167*OUT + 1.65467);

						if(capacity == 950)
							FC = (float)(-0.0167*OUT + 1.65467);

						if(capacity == 1000)
							FC = (float)(-0.0167*OUT + 1.65467);
					}		

					else if(OUT >= 47 && OUT <= 52)
					{
						// For 500 at OUT 50: -0.05675*50 + 3.523 = 0.6855. The result falls by
						// roughly 0.05 to 0.06 per unit of OUT in this band.
						if(capacity == 224)
							FC = (float)(-0.06083*OUT + 3.73533);

						if(capacity == 280)
							FC = (float)(-0.05266*OUT + 3.31067);

						if(capacity == 335)
							FC = (float)(-0.05266*OUT + 3.31067);

						if(capacity == 450)
							FC = (float)(-0.06083*OUT + 3.73533);

						if(capacity == 500)
							FC = (float)(-0.05675*OUT + 3.523);

						if(capacity == 560)
							FC = (float)(-0.0527*OUT + 3.31067);

						if(capacity == 615)
							FC = (float)(-0.0527*OUT + 3.31067);

						if(capacity == 670)
							FC = (float)(-0.0527*OUT + 3.31067);

						if(capacity == 735)
							FC = (float)(-0.0581*OUT + 3.59378);

						if(capacity == 800)
							FC = (float)(-0.0554*OUT + 3.45222);

						if(capacity == 850)
							FC = (float)(-0.0527*OUT + 3.31067);

						if(capacity == 900)
							FC = (float)(-0.0527*OUT + 3.31067);

						if(capacity == 950)
							FC = (float)(-0.0527*OUT + 3.31067);

						if(capacity == 1000)
							FC = (float)(-0.0527*OUT + 3.31067);
					}
				}

				else if (IWB > 21 && IWB < 22)
				{
					// Blends row 21 with row 22. For IWB 21.5 and OUT 23: 0.5*(-0.005225*23 +
					// 1.2848) + 0.5*(-0.007825*23 + 1.3969) = 0.5823125 + 0.6084625 = 1.190775.
					if (OUT >= 0 && OUT <= 10)
						FC = (float)(((22-IWB) * (-0.00045*OUT + 1.2)) + ((IWB-21) * (-0.00067*OUT + 1.27)));

					else if (OUT >= 12 && OUT <= 20)
						FC = (float)(((22-IWB) * (-0.00152*OUT + 1.2107)) + ((IWB-21) * (-0.00229*OUT + 1.2862)));

					else if (OUT >= 22 && OUT <= 24)
						FC = (float)(((22-IWB) * (-0.005225*OUT + 1.2848)) + ((IWB-21) * (-0.007825*OUT + 1.3969)));

					else if (OUT >= 25 && OUT <= 32)
						FC = (float)(((22-IWB) * (-0.007825*OUT + 1.3472)) + ((IWB-21) * (-0.0092375*OUT + 1.4308)));

					else if (OUT >= 34 && OUT <= 35)
						FC = (float)(((22-IWB) * (-0.0102*OUT + 1.4232)) + ((IWB-21) * (-0.012*OUT + 1.5192)));

					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(((22-IWB) * (-0.01485*OUT + 1.58595)) + ((IWB-21) * (-0.019725*OUT + 1.789575)));

					else if (OUT >= 39 && OUT <= 43)
					{
						// For 280, IWB 21.5 and OUT 42: 0.5*(-0.01721*42 + 1.67813) +
						// 0.5*(-0.0183*42 + 1.7347) = 0.477655 + 0.48305 = 0.960705. OUT 39 is
						// still handled by the 36–39 branch.
						if(capacity == 224)
							FC = (float)(((22-IWB) * (-0.01021*OUT + 1.40513)) + ((IWB-21) * (-0.0113*OUT + 1.4617)));
						
						if(capacity == 280)
							FC = (float)(((22-IWB) * (-0.01721*OUT + 1.67813)) + ((IWB-21) * (-0.0183*OUT + 1.7347)));
						
						if(capacity == 335)
							FC = (float)(((22-IWB) * (-0.01721*OUT + 1.67813)) + ((IWB-21) * (-0.0183*OUT + 1.7347)));

						if(capacity == 450)
							FC = (float)(((22-IWB) * (-0.01021*OUT + 1.40513)) + ((IWB-21) * (-0.0113*OUT + 1.4617)));

						if(capacity == 500)
							FC = (float)(((22-IWB) * (-0.01371*OUT + 1.5416)) + ((IWB-21) * (-0.0148*OUT + 1.5982)));

						if(capacity == 560)
							FC = (float)(((22-IWB) * (-0.01721*OUT + 1.67813)) + ((IWB-21) * (-0.0183*OUT + 1.7347)));
						
						if(capacity == 615)
							FC = (float)(((22-IWB) * (-0.01721*OUT + 1.67813)) + ((IWB-21) * (-0.0183*OUT + 1.7347)));

						if(capacity == 670)
							FC = (float)(((22-IWB) * (-0.01721*OUT + 1.67813)) + ((IWB-21) * (-0.0183*OUT + 1.7347)));

						if(capacity == 735)
							FC = (float)(((22-IWB) * (-0.01218*OUT + 1.48215)) + ((IWB-21) * (-0.0133*OUT + 1.5387)));

						if(capacity == 800)
							FC = (float)(((22-IWB) * (-0.01416*OUT + 1.55918)) + ((IWB-21) * (-0.01527*OUT + 1.61574)));

						if(capacity == 850)
							FC = (float)(((22-IWB) * (-0.01721*OUT + 1.67813)) + ((IWB-21) * (-0.0183*OUT + 1.7347)));

						if(capacity == 900)
							FC = (float)(((22-IWB) * (-0.01721*OUT + 1.67813)) + ((IWB-21) * (-0.0183*OUT + 1.7347)));

						if(capacity == 950)
							FC = (float)(((22-IWB) * (-0.01721*OUT + 1.67813)) + ((IWB-21) * (-0.0183*OUT + 1.7347)));

						if(capacity == 1000)
							FC = (float)(((22-IWB) * (-0.01721*OUT + 1.67813)) + ((IWB-21) * (-0.0183*OUT + 1.7347)));
					}
					else if(OUT >= 44 && OUT <= 46)
					{
						// For 500, IWB 21.75 and OUT 44: 0.25*(-0.0132*44 + 1.51817) +
						// 0.75*(-0.014*44 + 1.563) = 0.2343425 + 0.71025 = 0.9445925. The weights
						// follow the distance to each whole row.
						if(capacity == 224)
							FC = (float)(((22-IWB) * (-0.0097*OUT + 1.3817)) + ((IWB-21) * (-0.0105*OUT + 1.4265)));
						
						if(capacity == 280)
							FC = (float)(((22-IWB) * (-0.0167*OUT + 1.65467)) + ((IWB-21) * (-0.0175*OUT + 1.6995)));
						
						if(capacity == 335)
							FC = (float)(((22-IWB) * (-0.0167*OUT + 1.65467)) + ((IWB-21) * (-0.0175*OUT + 1.6995)));

						if(capacity == 450)
							FC = (float)(((22-IWB) * (-0.0097*OUT + 1.38167)) + ((IWB-21) * (-0.0105*OUT + 1.4265)));

						if(capacity == 500)
							FC = (float)(((22-IWB) * (-0.0132*OUT + 1.51817)) + ((IWB-21) * (-0.014*OUT + 1.563)));

						if(capacity == 560)
							FC = (float)(((22-IWB) * (-0.0167*OUT + 1.65467)) + ((IWB-21) * (-0.0175*OUT + 1.6995)));

						if(capacity == 615)
							FC = (float)(((22-IWB) * (-0.0167*OUT + 1.65467)) + ((IWB-21) * (-0.0175*OUT + 1.6995)));

						if(capacity == 670)
							FC = (float)(((22-IWB) * (-0.0167*OUT + 1.65467)) + ((IWB-21) * (-0.0175*OUT + 1.6995)));

						if(capacity == 735)
							FC = (float)(((22-IWB) * (-0.0125*OUT + 1.49464)) + ((IWB-21) * (-0.0133*OUT + 1.53948)));

						if(capacity == 800)
							FC = (float)(((22-IWB) * (-0.0153*OUT + 1.60762)) + ((IWB-21) * (-0.0161*OUT + 1.65246)));

						if(capacity == 850)
							FC = (float)(((22-IWB) * (-0.0167*OUT + 1.65467)) + ((IWB-21) * (-0.0175*OUT + 1.6995)));

						if(capacity == 900)
							FC = (float)(((22-IWB) * (-0.0167*OUT + 1.65467)) + ((IWB-21) * (-0.0175*OUT + 1.6995)));

						if(capacity == 950)
							FC = (float)(((22-IWB) * (-0.0167*OUT + 1.65467)) + ((IWB-21) * (-0.0175*OUT + 1.6995)));

						if(capacity == 1000)
							FC = (float)(((22-IWB) * (-0.0167*OUT + 1.65467)) + ((IWB-21) * (-0.0175*OUT + 1.6995)));
					}		

					else if(OUT >= 47 && OUT <= 52)
					{
						// For 800, IWB 21.5 and OUT 48: 0.5*(-0.0554*48 + 3.45222) +
						// 0.5*(-0.0558*48 + 3.47789) = 0.39651 + 0.399745 = 0.796255.
						if(capacity == 224)
							FC = (float)(((22-IWB) * (-0.06083*OUT + 3.73533)) + ((IWB-21) * (-0.06125*OUT + 3.761)));

						if(capacity == 280)
							FC = (float)(((22-IWB) * (-0.05266*OUT + 3.31067)) + ((IWB-21) * (-0.05308*OUT + 3.33633)));

						if(capacity == 335)
							FC = (float)(((22-IWB) * (-0.05266*OUT + 3.31067)) + ((IWB-21) * (-0.05308*OUT + 3.33633)));

						if(capacity == 450)
							FC = (float)(((22-IWB) * (-0.06083*OUT + 3.73533)) + ((IWB-21) * (-0.06125*OUT + 3.761)));

						if(capacity == 500)
							FC = (float)(((22-IWB) * (-0.05675*OUT + 3.523)) + ((IWB-21) * (-0.0572*OUT + 3.54866)));

						if(capacity == 560)
							FC = (float)(((22-IWB) * (-0.0527*OUT + 3.31067)) + ((IWB-21) * (-0.053*OUT + 3.33633)));

						if(capacity == 615)
							FC = (float)(((22-IWB) * (-0.0527*OUT + 3.31067)) + ((IWB-21) * (-0.053*OUT + 3.33633)));

						if(capacity == 670)
							FC = (float)(((22-IWB) * (-0.0527*OUT + 3.31067)) + ((IWB-21) * (-0.053*OUT + 3.33633)));

						if(capacity == 735)
							FC = (float)(((22-IWB) * (-0.0581*OUT + 3.59378)) + ((IWB-21) * (-0.058527*OUT + 3.61944)));

						if(capacity == 800)
							FC = (float)(((22-IWB) * (-0.0554*OUT + 3.45222)) + ((IWB-21) * (-0.0558*OUT + 3.47789)));

						if(capacity == 850)
							FC = (float)(((22-IWB) * (-0.0527*OUT + 3.31067)) + ((IWB-21) * (-0.0531*OUT + 3.33633)));

						if(capacity == 900)
							FC = (float)(((22-IWB) * (-0.0527*OUT + 3.31067)) + ((IWB-21) * (-0.0531*OUT + 3.33633)));

						if(capacity == 950)
							FC = (float)(((22-IWB) * (-0.0527*OUT + 3.31067)) + ((IWB-21) * (-0.0531*OUT + 3.33633)));

						if(capacity == 1000)
							FC = (float)(((22-IWB) * (-0.0527*OUT + 3.31067)) + ((IWB-21) * (-0.0531*OUT + 3.33633)));
					}
				}

				else if (IWB == 22)
				{
					// Row 22 is the last single-degree step. The next rows are 24 and 26, with no
					// exact row at 23 or 25. For OUT 28: -0.0092375*28 + 1.4308 = 1.17215.
					if (OUT >= 0 && OUT <= 10)
						FC = (float)(-0.00067*OUT + 1.27);

					else if (OUT >= 12 && OUT <= 20)
						FC = (float)(-0.00229*OUT + 1.2862);

					else if (OUT >= 22 && OUT <= 24)
						FC = (float)(-0.007825*OUT + 1.3969);

					else if (OUT >= 25 && OUT <= 32)
						FC = (float)(-0.0092375*OUT + 1.4308);

					else if (OUT >= 34 && OUT <= 35)
						FC = (float)(-0.012*OUT + 1.5192);

					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(-0.019725*OUT + 1.789575);

					else if (OUT >= 39 && OUT <= 43)
					{
						// For 224 at OUT 40: -0.0113*40 + 1.4617 = 1.0097. Only values above 39
						// arrive, because 39 itself is taken by the 36–39 branch.
						if(capacity == 224)
							FC = (float)(-0.0113*OUT + 1.4617);
						
						if(capacity == 280)
							FC = (float)(-0.0183*OUT + 1.7347);
						
						if(capacity == 335)
							FC = (float)(-0.0183*OUT + 1.7347);

						if(capacity == 450)
							FC = (float)(-0.0113*OUT + 1.4617);

						if(capacity == 500)
							FC = (float)(-0.0148*OUT + 1.5982);

						if(capacity == 560)
							FC = (float)(-0.0183*OUT + 1.7347);
						
						if(capacity == 615)
							FC = (float)(-0.0183*OUT + 1.7347);

						if(capacity == 670)
							FC = (float)(-0.0183*OUT + 1.7347);

						if(capacity == 735)
							FC = (float)(-0.0133*OUT + 1.5387);

						if(capacity == 800)
							FC = (float)(-0.01527*OUT + 1.61574);

						if(capacity == 850)
							FC = (float)(-0.0183*OUT + 1.7347);

						if(capacity == 900)
							FC = (float)(-0.0183*OUT + 1.7347);

						if(capacity == 950)
							FC = (float)(-0.0183*OUT + 1.7347);

						if(capacity == 1000)
							FC = (float)(-0.0183*OUT + 1.7347);
					}
					else if(OUT >= 44 && OUT <= 46)
					{
						// This first if/else-if/else chain always assigns something: 224 gets its
						// own line, and every other capacity, listed or not, gets -0.0175*OUT +
						// 1.6995. The independent ifs that follow then replace that value for the
						// listed capacities other than 224. So a capacity such as 300 at OUT 45
						// ends with -0.7875 + 1.6995 = 0.912 instead of 1.0.
						if(capacity == 224)
							FC = (float)(-0.0105*OUT + 1.4265);
						
						else if(capacity == 280)
							FC = (float)(-0.0175*OUT + 1.6995);
						
						else if(capacity == 335)
							FC = (float)(-0.0175*OUT + 1.6995);
						
						else
							FC = (float)(-0.0175*OUT + 1.6995);
						
						
							
						// These later ifs run after the chain above and overwrite its value. For
						// 450 at OUT 45, the chain first sets 0.912, then this line resets it to
						// -0.0105*45 + 1.4265 = 0.954. Capacity 224 matches none of them, so it
						// keeps the chain's value.
						if(capacity == 450)
							FC = (float)(-0.0105*OUT + 1.4265);

						if(capacity == 500)
							FC = (float)(-0.014*OUT + 1.563);

						if(capacity == 560)
							FC = (float)(-0.0175*OUT + 1.6995);

						if(capacity == 615)
							FC = (float)(-0.0175*OUT + 1.6995);

						if(capacity == 670)
							FC = (float)(-0.0175*OUT + 1.6995);

						if(capacity == 735)
							FC = (float)(-0.0133*OUT + 1.53948);

						if(capacity == 800)
							FC = (float)(-0.0161*OUT + 1.65246);

						if(capacity == 850)
							FC = (float)(-0.0175*OUT + 1.6995);

						if(capacity == 900)
							FC = (float)(-0.0175*OUT + 1.6995);

						if(capacity == 950)
							FC = (float)(-0.0175*OUT + 1.6995);

						if(capacity == 1000)
							FC = (float)(-0.0175*OUT + 1.6995);
					}		

					else if(OUT >= 47 && OUT <= 52)
					{
						// For 735 at OUT 50: -0.058527*50 + 3.61944 = 0.69309. As in the other hot
						// bands, an unlisted capacity keeps 1.0.
						if(capacity == 224)
							FC = (float)(-0.06125*OUT + 3.761);

						if(capacity == 280)
							FC = (float)(-0.05308*OUT + 3.33633);

						if(capacity == 335)
							FC = (float)(-0.05308*OUT + 3.33633);

						if(capacity == 450)
							FC = (float)(-0.06125*OUT + 3.761);

						if(capacity == 500)
							FC = (float)(-0.0572*OUT + 3.54866);

						if(capacity == 560)
							FC = (float)(-0.053*OUT + 3.33633);

						if(capacity == 615)
							FC = (float)(-0.053*OUT + 3.33633);

						if(capacity == 670)
							FC = (float)(-0.053*OUT + 3.33633);

						if(capacity == 735)
							FC = (float)(-0.058527*OUT + 3.61944);

						if(capacity == 800)
							FC = (float)(-0.0558*OUT + 3.47789);

						if(capacity == 850)
							FC = (float)(-0.0531*OUT + 3.33633);

						if(capacity == 900)
							FC = (float)(-0.0531*OUT + 3.33633);

						if(capacity == 950)
							FC = (float)(-0.0531*OUT + 3.33633);

						if(capacity == 1000)
							FC = (float)(-0.0531*OUT + 3.33633);
					}
				}




				else if (IWB > 22 && IWB < 24)
				{
					// Blends row 22 with row 24 across a two-degree interval, so each weight is
					// divided by 2. Since IWB is a float, (24-IWB)/2 is float division and is not
					// truncated. IWB 23 has no exact row and lands here. For IWB 23 and OUT 10:
					// 0.5*1.2633 + 0.5*1.3117 = 1.2875.
					if (OUT >= 0 && OUT <= 10)
						FC = (float)(((24-IWB)/2 * (-0.00067*OUT + 1.27)) + ((IWB-22)/2 * (-0.00083*OUT + 1.32)));

					else if (OUT >= 12 && OUT <= 20)
						FC = (float)(((24-IWB)/2 * (-0.00229*OUT + 1.2862)) + ((IWB-22)/2 * (-0.00283*OUT + 1.34)));

					else if (OUT >= 22 && OUT <= 24)
						FC = (float)(((24-IWB)/2 * (-0.007825*OUT + 1.3969)) + ((IWB-22)/2 * (-0.009125*OUT + 1.4659)));

					else if (OUT >= 25 && OUT <= 32)
						FC = (float)(((24-IWB)/2 * (-0.0092375*OUT + 1.4308)) + ((IWB-22)/2 * (-0.009125*OUT + 1.4659)));

					else if (OUT >= 34 && OUT <= 35)
						FC = (float)(((24-IWB)/2 * (-0.012*OUT + 1.5192)) + ((IWB-22)/2 * (-0.0122*OUT + 1.5643)));

					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(((24-IWB)/2 * (-0.019725*OUT + 1.789575)) + ((IWB-22)/2 * (-0.02205*OUT + 1.90905)));

					else if (OUT >= 39 && OUT <= 43)
					{
						// For 224, IWB 22.5 and OUT 42, the weights are 1.5/2 = 0.75 and 0.5/2 =
						// 0.25: 0.75*(-0.0113*42 + 1.4617) + 0.25*(-0.01245*42 + 1.53464) =
						// 0.740325 + 0.252935 = 0.99326.
						if(capacity == 224)
							FC = (float)(((24-IWB)/2 * (-0.0113*OUT + 1.4617)) + ((IWB-22)/2 * (-0.01245*OUT + 1.53464)));
						
						if(capacity == 280)
							FC = (float)(((24-IWB)/2 * (-0.0183*OUT + 1.7347)) + ((IWB-22)/2 * (-0.01945*OUT + 1.8076)));
						
						if(capacity == 335)
							FC = (float)(((24-IWB)/2 * (-0.0183*OUT + 1.7347)) + ((IWB-22)/2 * (-0.01945*OUT + 1.8076)));

						if(capacity == 450)
							FC = (float)(((24-IWB)/2 * (-0.0113*OUT + 1.4617)) + ((IWB-22)/2 * (-0.01245*OUT + 1.53464)));
							
						if(capacity == 500)
							FC = (float)(((24-IWB)/2 * (-0.0148*OUT + 1.5982)) + ((IWB-22)/2 * (-0.0159*OUT + 1.6711)));

						if(capacity == 560)
							FC = (float)(((24-IWB)/2 * (-0.0183*OUT + 1.7347)) + ((IWB-22)/2 * (-0.01945*OUT + 1.8076)));
						
						if(capacity == 615)
							FC = (float)(((24-IWB)/2 * (-0.0183*OUT + 1.7347)) + ((IWB-22)/2 * (-0.01945*OUT + 1.8076)));

						if(capacity == 670)
							FC = (float)(((24-IWB)/2 * (-0.0183*OUT + 1.7347)) + ((IWB-22)/2 * (-0.01945*OUT + 1.8076)));

						if(capacity == 735)
							FC = (float)(((24-IWB)/2 * (-0.0133*OUT + 1.5387)) + ((IWB-22)/2 * (-0.01442*OUT + 1.6117)));

						if(capacity == 800)
							FC = (float)(((24-IWB)/2 * (-0.01527*OUT + 1.61574)) + ((IWB-22)/2 * (-0.01747*OUT + 1.7306)));

						if(capacity == 850)
							FC = (float)(((24-IWB)/2 * (-0.0183*OUT + 1.7347)) + ((IWB-22)/2 * (-0.01945*OUT + 1.8076)));

						if(capacity == 900)
							FC = (float)(((24-IWB)/2 * (-0.0183*OUT + 1.7347)) + ((IWB-22)/2 * (-0.01945*OUT + 1.8076)));

						if(capacity == 950)
							FC = (float)(((24-IWB)/2 * (-0.0183*OUT + 1.7347)) + ((IWB-22)/2 * (-0.01945*OUT + 1.8076)));

						if(capacity == 1000)
							FC = (float)(((24-IWB)/2 * (-0.0183*OUT + 1.7347)) + ((IWB-22)/2 * (-0.01945*OUT + 1.8076)));
					}
					else if(OUT >= 44 && OUT <= 46)
					{
						// For 800, IWB 23 and OUT 45: 0.5*(-0.0161*45 + 1.65246) + 0.5*(-0.017*45
						// + 1.71116) = 0.46398 + 0.47308 = 0.93706.
						if(capacity == 224)
							FC = (float)(((24-IWB)/2 * (-0.0105*OUT + 1.4265)) + ((IWB-22)/2 * (-0.0128*OUT + 1.5511)));
						
						if(capacity == 280)
							FC = (float)(((24-IWB)/2 * (-0.0175*OUT + 1.6995)) + ((IWB-22)/2 * (-0.0198*OUT + 1.82413)));
						
						if(capacity == 335)
							FC = (float)(((24-IWB)/2 * (-0.0175*OUT + 1.6995)) + ((IWB-22)/2 * (-0.0198*OUT + 1.82413)));

						if(capacity == 450)
							FC = (float)(((24-IWB)/2 * (-0.0105*OUT + 1.4265)) + ((IWB-22)/2 * (-0.0128*OUT + 1.55113)));

						if(capacity == 500)
							FC = (float)(((24-IWB)/2 * (-0.014*OUT + 1.563)) + ((IWB-22)/2 * (-0.0163*OUT + 1.6876)));

						if(capacity == 560)
							FC = (float)(((24-IWB)/2 * (-0.0175*OUT + 1.6995)) + ((IWB-22)/2 * (-0.0198*OUT + 1.82413)));

						if(capacity == 615)
							FC = (float)(((24-IWB)/2 * (-0.0175*OUT + 1.6995)) + ((IWB-22)/2 * (-0.0198*OUT + 1.82413)));

						if(capacity == 670)
							FC = (float)(((24-IWB)/2 * (-0.0175*OUT + 1.6995)) + ((IWB-22)/2 * (-0.0198*OUT + 1.82413)));

						if(capacity == 735)
							FC = (float)(((24-IWB)/2 * (-0.0133*OUT + 1.53948)) + ((IWB-22)/2 * (-0.0156*OUT + 1.66411)));

						if(capacity == 800)
							FC = (float)(((24-IWB)/2 * (-0.0161*OUT + 1.65246)) + ((IWB-22)/2 * (-0.017*OUT + 1.71116)));

						if(capacity == 850)
							FC = (float)(((24-IWB)/2 * (-0.0175*OUT + 1.6995)) + ((IWB-22)/2 * (-0.0198*OUT + 1.82413)));

						if(capacity == 900)
							FC = (float)(((24-IWB)/2 * (-0.0175*OUT + 1.6995)) + ((IWB-22)/2 * (-0.0198*OUT + 1.82413)));

						if(capacity == 950)
							FC = (float)(((24-IWB)/2 * (-0.0175*OUT + 1.6995)) + ((IWB-22)/2 * (-0.0198*OUT + 1.82413)));

						if(capacity == 1000)
							FC = (float)(((24-IWB)/2 * (-0.0175*OUT + 1.6995)) + ((IWB-22)/2 * (-0.0198*OUT + 1.82413)));
					}		

					else if(OUT >= 47 && OUT <= 52)
					{
						// For 500, IWB 23 and OUT 50: 0.5*(-0.0572*50 + 3.54866) +
						// 0.5*(-0.05821*50 + 3.61427) = 0.34433 + 0.351885 = 0.696215.
						if(capacity == 224)
							FC = (float)(((24-IWB)/2 * (-0.06125*OUT + 3.761)) + ((IWB-22)/2 * (-0.0623*OUT + 3.8266)));

						if(capacity == 280)
							FC = (float)(((24-IWB)/2 * (-0.05308*OUT + 3.33633)) + ((IWB-22)/2 * (-0.05413*OUT + 3.40193)));

						if(capacity == 335)
							FC = (float)(((24-IWB)/2 * (-0.05308*OUT + 3.33633)) + ((IWB-22)/2 * (-0.05413*OUT + 3.40193)));

						if(capacity == 450)
							FC = (float)(((24-IWB)/2 * (-0.06125*OUT + 3.761)) + ((IWB-22)/2 * (-0.0623*OUT + 3.8266)));

						if(capacity == 500)
							FC = (float)(((24-IWB)/2 * (-0.0572*OUT + 3.54866)) + ((IWB-22)/2 * (-0.05821*OUT + 3.61427)));

						if(capacity == 560)
							FC = (float)(((24-IWB)/2 * (-0.053*OUT + 3.33633)) + ((IWB-22)/2 * (-0.05413*OUT + 3.40193)));

						if(capacity == 615)
							FC = (float)(((24-IWB)/2 * (-0.053*OUT + 3.33633)) + ((IWB-22)/2 * (-0.05413*OUT + 3.40193)));

						if(capacity == 670)
							FC = (float)(((24-IWB)/2 * (-0.053*OUT + 3.33633)) + ((IWB-22)/2 * (-0.05413*OUT + 3.40193)));

						if(capacity == 735)
							FC = (float)(((24-IWB)/2 * (-0.058527*OUT + 3.61944)) + ((IWB-22)/2 * (-0.059577*OUT + 3.68504)));

						if(capacity == 800)
							FC = (float)(((24-IWB)/2 * (-0.0558*OUT + 3.47789)) + ((IWB-22)/2 * (-0.0569*OUT + 3.54349)));

						if(capacity == 850)
							FC = (float)(((24-IWB)/2 * (-0.0531*OUT + 3.33633)) + ((IWB-22)/2 * (-0.05413*OUT + 3.40193)));

						if(capacity == 900)
							FC = (float)(((24-IWB)/2 * (-0.0531*OUT + 3.33633)) + ((IWB-22)/2 * (-0.05413*OUT + 3.40193)));

						if(capacity == 950)
							FC = (float)(((24-IWB)/2 * (-0.0531*OUT + 3.33633)) + ((IWB-22)/2 * (-0.05413*OUT + 3.40193)));

						if(capacity == 1000)
							FC = (float)(((24-IWB)/2 * (-0.0531*OUT + 3.33633)) + ((IWB-22)/2 * (-0.05413*OUT + 3.40193)));
					}
				}

				else if (IWB == 24)
				{
					// Row 24 merges 22–32 into one line, so OUT 24.5 is covered here but not in
					// rows 19 to 22. For OUT 30: -0.009125*30 + 1.4659 = 1.19215. For OUT 38:
					// -0.02205*38 + 1.90905 = 1.07115. OUT 33 is still a gap.
					if (OUT >= 0 && OUT <= 10)
						FC = (float)(-0.00083*OUT + 1.32);

					else if (OUT >= 12 && OUT <= 20)
						FC = (float)(-0.00283*OUT + 1.34);

					else if (OUT >= 22 && OUT <= 32)
						FC = (float)(-0.009125*OUT + 1.4659);

					else if (OUT >= 34 && OUT <= 35)
						FC = (float)(-0.0122*OUT + 1.5643);

					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(-0.02205*OUT + 1.90905);

					else if (OUT >= 39 && OUT <= 43)
					{
						// For 850 at OUT 42: -0.01945*42 + 1.8076 = 0.9907. Only 39 < OUT ≤ 43
						// reaches this block.
						if(capacity == 224)
							FC = (float)(-0.01245*OUT + 1.53464);
						
						if(capacity == 280)
							FC = (float)(-0.01945*OUT + 1.8076);
						
						if(capacity == 335)
							FC = (float)(-0.01945*OUT + 1.8076);

						if(capacity == 450)
							FC = (float)(-0.01245*OUT + 1.53464);

						if(capacity == 500)
							FC = (float)(-0.0159*OUT + 1.6711);

						if(capacity == 560)
							FC = (float)(-0.01945*OUT + 1.8076);
						
						if(capacity == 615)
							FC = (float)(-0.01945*OUT + 1.8076);

						if(capacity == 670)
							FC = (float)(-0.01945*OUT + 1.8076);

						if(capacity == 735)
							FC = (float)(-0.01442*OUT + 1.6117);

						if(capacity == 800)
							FC = (float)(-0.01747*OUT + 1.7306);

						if(capacity == 850)
							FC = (float)(-0.01945*OUT + 1.8076);

						if(capacity == 900)
							FC = (float)(-0.01945*OUT + 1.8076);

						if(capacity == 950)
							FC = (float)(-0.01945*OUT + 1.8076);

						if(capacity == 1000)
							FC = (float)(-0.01945*OUT + 1.8076);
					}
					else if(OUT >= 44 && OUT <= 46)
					{
						// For 735 at OUT 45: -0.0156*45 + 1.66411 = 0.96211. Capacity 450 uses the
						// same slope as 224 with a slightly different intercept (1.55113 against
						// 1.5511).
						if(capacity == 224)
							FC = (float)(-0.0128*OUT + 1.5511);
						
						if(capacity == 280)
							FC = (float)(-0.0198*OUT + 1.82413);
						
						if(capacity == 335)
							FC = (float)(-0.0198*OUT + 1.82413);

						if(capacity == 450)
							FC = (float)(-0.0128*OUT + 1.55113);

						if(capacity == 500)
							FC = (float)(-0.0163*OUT + 1.6876);

						if(capacity == 560)
							FC = (float)(-0.0198*OUT + 1.82413);

						if(capacity == 615)
							FC = (float)(-0.0198*OUT + 1.82413);

						if(capacity == 670)
							FC = (float)(-0.0198*OUT + 1.82413);

						if(capacity == 735)
							FC = (float)(-0.0156*OUT + 1.66411);

						if(capacity == 800)
							FC = (float)(-0.017*OUT + 1.71116);

						if(capacity == 850)
							FC = (float)(-0.0198*OUT + 1.82413);

						if(capacity == 900)
							FC = (float)(-0.0198*OUT + 1.82413);

						if(capacity == 950)
							FC = (float)(-0.0198*OUT + 1.82413);

						if(capacity == 1000)
							FC = (float)(-0.0198*OUT + 1.82413);
					}		

					else if(OUT >= 47 && OUT <= 52)
					{
						// For 224 at OUT 50: -0.0623*50 + 3.8266 = 0.7116. Capacities 224 and 450
						// share this line, as do all the other listed capacities except 500, 735
						// and 800.
						if(capacity == 224)
							FC = (float)(-0.0623*OUT + 3.8266);

						if(capacity == 280)
							FC = (float)(-0.05413*OUT + 3.40193);

						if(capacity == 335)
							FC = (float)(-0.05413*OUT + 3.40193);

						if(capacity == 450)
							FC = (float)(-0.0623*OUT + 3.8266);

						if(capacity == 500)
							FC = (float)(-0.05821*OUT + 3.61427);

						if(capacity == 560)
							FC = (float)(-0.05413*OUT + 3.40193);

						if(capacity == 615)
							FC = (float)(-0.05413*OUT + 3.40193);

						if(capacity == 670)
							FC = (float)(-0.05413*OUT + 3.40193);

						if(capacity == 735)
							FC = (float)(-0.059577*OUT + 3.68504);

						if(capacity == 800)
							FC = (float)(-0.0569*OUT + 3.54349);

						if(capacity == 850)
							FC = (float)(-0.05413*OUT + 3.40193);

						if(capacity == 900)
							FC = (float)(-0.05413*OUT + 3.40193);

						if(capacity == 950)
							FC = (float)(-0.05413*OUT + 3.40193);

						if(capacity == 1000)
							FC = (float)(-0.05413*OUT + 3.40193);
					}
				}

				else if (IWB > 24 && IWB < 26)
				{
					// Blends row 24 with row 26, again halving the weights for the two-degree
					// span. IWB 25 has no exact row and lands here. For IWB 25 and OUT 15:
					// 0.5*(-0.00283*15 + 1.34) + 0.5*(-0.00338*15 + 1.3939) = 0.648775 + 0.6716 =
					// 1.320375.
					if (OUT >= 0 && OUT <= 10)
						FC = (float)(((26-IWB)/2 * (-0.00083*OUT + 1.32)) + ((IWB-24)/2 * (-0.00099*OUT + 1.37)));

					else if (OUT >= 12 && OUT <= 20)
						FC = (float)(((26-IWB)/2 * (-0.00283*OUT + 1.34)) + ((IWB-24)/2 * (-0.00338*OUT + 1.3939)));

					else if (OUT >= 22 && OUT <= 32)
						FC = (float)(((26-IWB)/2 * (-0.009125*OUT + 1.4659)) + ((IWB-24)/2 * (-0.0095*OUT + 1.5163)));

					else if (OUT >= 34 && OUT <= 35)
						FC = (float)(((26-IWB)/2 * (-0.0122*OUT + 1.5643)) + ((IWB-24)/2 * (-0.0122*OUT + 1.6027)));

					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(((26-IWB)/2 * (-0.02205*OUT + 1.90905)) + ((IWB-24)/2 * (-0.0254875*OUT + 2.0677626)));

					else if (OUT >= 39 && OUT <= 43)
					{
						// For 500, IWB 25 and OUT 42: 0.5*(-0.0159*42 + 1.6711) + 0.5*(-0.0182*42
						// + 1.7869) = 0.50165 + 0.51125 = 1.0129.
						if(capacity == 224)
							FC = (float)(((26-IWB)/2 * (-0.01245*OUT + 1.53464)) + ((IWB-24)/2 * (-0.01468*OUT + 1.6505)));
						
						if(capacity == 280)
							FC = (float)(((26-IWB)/2 * (-0.01945*OUT + 1.8076)) + ((IWB-24)/2 * (-0.02168*OUT + 1.9235)));
						
						if(capacity == 335)
							FC = (float)(((26-IWB)/2 * (-0.01945*OUT + 1.8076)) + ((IWB-24)/2 * (-0.02168*OUT + 1.9235)));

						if(capacity == 450)
							FC = (float)(((26-IWB)/2 * (-0.01245*OUT + 1.53464)) + ((IWB-24)/2 * (-0.01468*OUT + 1.6505)));

						if(capacity == 500)
							FC = (float)(((26-IWB)/2 * (-0.0159*OUT + 1.6711)) + ((IWB-24)/2 * (-0.0182*OUT + 1.7869)));

						if(capacity == 560)
							FC = (float)(((26-IWB)/2 * (-0.01945*OUT + 1.8076)) + ((IWB-24)/2 * (-0.02168*OUT + 1.9235)));
						
						if(capacity == 615)
							FC = (float)(((26-IWB)/2 * (-0.01945*OUT + 1.8076)) + ((IWB-24)/2 * (-0.02168*OUT + 1.9235)));

						if(capacity == 670)
							FC = (float)(((26-IWB)/2 * (-0.01945*OUT + 1.8076)) + ((IWB-24)/2 * (-0.02168*OUT + 1.9235)));

						if(capacity == 735)
							FC = (float)(((26-IWB)/2 * (-0.01442*OUT + 1.6117)) + ((IWB-24)/2 * (-0.01665*OUT + 1.7275)));

						if(capacity == 800)
							FC = (float)(((26-IWB)/2 * (-0.01747*OUT + 1.7306)) + ((IWB-24)/2 * (-0.01863*OUT + 1.8045)));

						if(capacity == 850)
							FC = (float)(((26-IWB)/2 * (-0.01945*OUT + 1.8076)) + ((IWB-24)/2 * (-0.02168*OUT + 1.9235)));

						if(capacity == 900)
							FC = (float)(((26-IWB)/2 * (-0.01945*OUT + 1.8076)) + ((IWB-24)/2 * (-0.02168*OUT + 1.9235)));

						if(capacity == 950)
							FC = (float)(((26-IWB)/2 * (-0.01945*OUT + 1.8076)) + ((IWB-24)/2 * (-0.02168*OUT + 1.9235)));

						if(capacity == 1000)
							FC = (float)(((26-IWB)/2 * (-0.01945*OUT + 1.8076)) + ((IWB-24)/2 * (-0.02168*OUT + 1.9235)));
					}
					else if(OUT >= 44 && OUT <= 46)
					{
						// For 280, IWB 24.5 and OUT 45, the weights are 0.75 and 0.25:
						// 0.75*(-0.0198*45 + 1.82413) + 0.25*(-0.0207*45 + 1.8813) = 0.6998475 +
						// 0.23745 = 0.9372975.
						if(capacity == 224)
							FC = (float)(((26-IWB)/2 * (-0.0128*OUT + 1.5511)) + ((IWB-24)/2 * (-0.0137*OUT + 1.6083)));
						
						if(capacity == 280)
							FC = (float)(((26-IWB)/2 * (-0.0198*OUT + 1.82413)) + ((IWB-24)/2 * (-0.0207*OUT + 1.8813)));
						
						if(capacity == 335)
							FC = (float)(((26-IWB)/2 * (-0.0198*OUT + 1.82413)) + ((IWB-24)/2 * (-0.0207*OUT + 1.8813)));

						if(capacity == 450)
							FC = (float)(((26-IWB)/2 * (-0.0128*OUT + 1.55113)) + ((IWB-24)/2 * (-0.0137*OUT + 1.6083)));

						if(capacity == 500)
							FC = (float)(((26-IWB)/2 * (-0.0163*OUT + 1.6876)) + ((IWB-24)/2 * (-0.0172*OUT + 1.7448)));

						if(capacity == 560)
							FC = (float)(((26-IWB)/2 * (-0.0198*OUT + 1.82413)) + ((IWB-24)/2 * (-0.0207*OUT + 1.8813)));

						if(capacity == 615)
							FC = (float)(((26-IWB)/2 * (-0.0198*OUT + 1.82413)) + ((IWB-24)/2 * (-0.0207*OUT + 1.8813)));

						if(capacity == 670)
							FC = (float)(((26-IWB)/2 * (-0.0198*OUT + 1.82413)) + ((IWB-24)/2 * (-0.0207*OUT + 1.8813)));

						if(capacity == 735)
							FC = (float)(((26-IWB)/2 * (-0.0156*OUT + 1.66411)) + ((IWB-24)/2 * (-0.0165*OUT + 1.72128)));

						if(capacity == 800)
							FC = (float)(((26-IWB)/2 * (-0.017*OUT + 1.71116)) + ((IWB-24)/2 * (-0.0193*OUT + 1.83426)));

						if(capacity == 850)
							FC = (float)(((26-IWB)/2 * (-0.0198*OUT + 1.82413)) + ((IWB-24)/2 * (-0.0207*OUT + 1.8813)));

						if(capacity == 900)
							FC = (float)(((26-IWB)/2 * (-0.0198*OUT + 1.82413)) + ((IWB-24)/2 * (-0.0207*OUT + 1.8813)));

						if(capacity == 950)
							FC = (float)(((26-IWB)/2 * (-0.0198*OUT + 1.82413)) + ((IWB-24)/2 * (-0.0207*OUT + 1.8813)));

						if(capacity == 1000)
							FC = (float)(((26-IWB)/2 * (-0.0198*OUT + 1.82413)) + ((IWB-24)/2 * (-0.0207*OUT + 1.8813)));
					}		

					else if(OUT >= 47 && OUT <= 52)
					{
						// For 735, IWB 25 and OUT 48: 0.5*(-0.059577*48 + 3.68504) +
						// 0.5*(-0.06046*48 + 3.74298) = 0.412672 + 0.42045 = 0.833122.
						if(capacity == 224)
							FC = (float)(((26-IWB)/2 * (-0.0623*OUT + 3.8266)) + ((IWB-24)/2 * (-0.0623*OUT + 3.88453)));

						if(capacity == 280)
							FC = (float)(((26-IWB)/2 * (-0.05413*OUT + 3.40193)) + ((IWB-24)/2 * (-0.055*OUT + 3.459867)));

						if(capacity == 335)
							FC = (float)(((26-IWB)/2 * (-0.05413*OUT + 3.40193)) + ((IWB-24)/2 * (-0.055*OUT + 3.459867)));

						if(capacity == 450)
							FC = (float)(((26-IWB)/2 * (-0.0623*OUT + 3.8266)) + ((IWB-24)/2 * (-0.0623*OUT + 3.88453)));

						if(capacity == 500)
							FC = (float)(((26-IWB)/2 * (-0.05821*OUT + 3.61427)) + ((IWB-24)/2 * (-0.0591*OUT + 3.6722)));

						if(capacity == 560)
							FC = (float)(((26-IWB)/2 * (-0.05413*OUT + 3.40193)) + ((IWB-24)/2 * (-0.055*OUT + 3.459867)));

						if(capacity == 615)
							FC = (float)(((26-IWB)/2 * (-0.05413*OUT + 3.40193)) + ((IWB-24)/2 * (-0.055*OUT + 3.459867)));

						if(capacity == 670)
							FC = (float)(((26-IWB)/2 * (-0.05413*OUT + 3.40193)) + ((IWB-24)/2 * (-0.055*OUT + 3.459867)));

						if(capacity == 735)
							FC = (float)(((26-IWB)/2 * (-0.059577*OUT + 3.68504)) + ((IWB-24)/2 * (-0.06046*OUT + 3.74298)));

						if(capacity == 800)
							FC = (float)(((26-IWB)/2 * (-0.0569*OUT + 3.54349)) + ((IWB-24)/2 * (-0.0577*OUT + 3.60142)));

						if(capacity == 850)
							FC = (float)(((26-IWB)/2 * (-0.05413*OUT + 3.40193)) + ((IWB-24)/2 * (-0.055*OUT + 3.459867)));

						if(capacity == 900)
							FC = (float)(((26-IWB)/2 * (-0.05413*OUT + 3.40193)) + ((IWB-24)/2 * (-0.055*OUT + 3.459867)));

						if(capacity == 950)
							FC = (float)(((26-IWB)/2 * (-0.05413*OUT + 3.40193)) + ((IWB-24)/2 * (-0.055*OUT + 3.459867)));

						if(capacity == 1000)
							FC = (float)(((26-IWB)/2 * (-0.05413*OUT + 3.40193)) + ((IWB-24)/2 * (-0.055*OUT + 3.459867)));
					}
				}


				else if (IWB == 26)
				{
					// Row 26 is the top of the table; any IWB above 26 matches no branch and
					// returns 1.0. For OUT 30: -0.0095*30 + 1.5163 = 1.2313. For OUT 37:
					// -0.0254875*37 + 2.0677626 ≈ 1.1247251.
					if (OUT >= 0 && OUT <= 10)
						FC = (float)(-0.00099*OUT + 1.37);

					else if (OUT >= 12 && OUT <= 20)
						FC = (float)(-0.00338*OUT + 1.3939);

					else if (OUT >= 22 && OUT <= 32)
						FC = (float)(-0.0095*OUT + 1.5163);

					else if (OUT >= 34 && OUT <= 35)
						FC = (float)(-0.0122*OUT + 1.6027);

					else if (OUT >= 36 && OUT <= 39)
						FC = (float)(-0.0254875*OUT + 2.0677626);

					else if (OUT >= 39 && OUT <= 43)
					{
						// For 800 at OUT 42: -0.01863*42 + 1.8045 = 1.02204. In this row several
						// capacities give factors above 1 even at the upper end of this band.
						if(capacity == 224)
							FC = (float)(-0.01468*OUT + 1.6505);
						
						if(capacity == 280)
							FC = (float)(-0.02168*OUT + 1.9235);
						
						if(capacity == 335)
							FC = (float)(-0.02168*OUT + 1.9235);

						if(capacity == 450)
							FC = (float)(-0.01468*OUT + 1.6505);

						if(capacity == 500)
							FC = (float)(-0.0182*OUT + 1.7869);

						if(capacity == 560)
							FC = (float)(-0.02168*OUT + 1.9235);
						
						if(capacity == 615)
							FC = (float)(-0.02168*OUT + 1.9235);

						if(capacity == 670)
							FC = (float)(-0.02168*OUT + 1.9235);

						if(capacity == 735)
							FC = (float)(-0.01665*OUT + 1.7275);

						if(capacity == 800)
							FC = (float)(-0.01863*OUT + 1.8045);

						if(capacity == 850)
							FC = (float)(-0.02168*OUT + 1.9235);

						if(capacity == 900)
							FC = (float)(-0.02168*OUT + 1.9235);

						if(capacity == 950)
							FC = (float)(-0.02168*OUT + 1.9235);

						if(capacity == 1000)
							FC = (float)(-0.02168*OUT + 1.9235);
					}
					else if(OUT >= 44 && OUT <= 46)
					{
						// For 500 at OUT 45: -0.0172*45 + 1.7448 = 0.9708. The capacities that
						// share 280's line here are the same set as in the neighbouring rows.
						if(capacity == 224)
							FC = (float)(-0.0137*OUT + 1.6083);
						
						if(capacity == 280)
							FC = (float)(-0.0207*OUT + 1.8813);
						
						if(capacity == 335)
							FC = (float)(-0.0207*OUT + 1.8813);

						if(capacity == 450)
							FC = (float)(-0.0137*OUT + 1.6083);

						if(capacity == 500)
							FC = (float)(-0.0172*OUT + 1.7448);

						if(capacity == 560)
							FC = (float)(-0.0207*OUT + 1.8813);

						if(capacity == 615)
							FC = (float)(-0.0207*OUT + 1.8813);

						if(capacity == 670)
							FC = (float)(-0.0207*OUT + 1.8813);

						if(capacity == 735)
							FC = (float)(-0.0165*OUT + 1.72128);

						if(capacity == 800)
							FC = (float)(-0.0193*OUT + 1.83426);

						if(capacity == 850)
							FC = (float)(-0.0207*OUT + 1.8813);

						if(capacity == 900)
							FC = (float)(-0.0207*OUT + 1.8813);

						if(capacity == 950)
							FC = (float)(-0.0207*OUT + 1.8813);

						if(capacity == 1000)
							FC = (float)(-0.0207*OUT + 1.8813);
					}		

					else if(OUT >= 47 && OUT <= 52)
					{
						// For 1000 at OUT 50: -0.055*50 + 3.459867 = 0.709867. An OUT above 52 at
						// any IWB matches no band and returns 1.0.
						if(capacity == 224)
							FC = (float)(-0.0623*OUT + 3.88453);

						if(capacity == 280)
							FC = (float)(-0.055*OUT + 3.459867);

						if(capacity == 335)
							FC = (float)(-0.055*OUT + 3.459867);

						if(capacity == 450)
							FC = (float)(-0.0623*OUT + 3.88453);

						if(capacity == 500)
							FC = (float)(-0.0591*OUT + 3.6722);

						if(capacity == 560)
							FC = (float)(-0.055*OUT + 3.459867);

						if(capacity == 615)
							FC = (float)(-0.055*OUT + 3.459867);

						if(capacity == 670)
							FC = (float)(-0.055*OUT + 3.459867);

						if(capacity == 735)
							FC = (float)(-0.06046*OUT + 3.74298);

						if(capacity == 800)
							FC = (float)(-0.0577*OUT + 3.60142);

						if(capacity == 850)
							FC = (float)(-0.055*OUT + 3.459867);

						if(capacity == 900)
							FC = (float)(-0.055*OUT + 3.459867);

						if(capacity == 950)
							FC = (float)(-0.055*OUT + 3.459867);

						if(capacity == 1000)
							FC = (float)(-0.055*OUT + 3.459867);
					}
				}
				// FC is either the value from the one branch that matched or the 1.0 set at the
				// start. It is computed in double arithmetic, because float operands are widened
				// against the double literals, and then cast back to float.
				return FC;
			}

		}
		#endregion
		
	}
}
