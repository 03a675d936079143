/*
 * Adds phasVolts, a cable length and a breaker count to the id and name every wiring object
 * carries.
 */
namespace Melvirix
{
    public class TPowerSource: TWiringObject
    {
        public float phasVolts;
        public float cableLength;
        public int breakers;
    }
}
