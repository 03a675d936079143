/*
 * Adds a cable length and an amps value to the id and name every wiring object carries.
 */
namespace Melvirix
{
    public class TCircuitBreaker : TWiringObject
    {
        public float cableLength;
        public float amps;
    }
}
