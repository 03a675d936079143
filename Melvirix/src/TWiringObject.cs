/*
 * Abstract base that gives every wiring object an integer id and a name.
 */
namespace Melvirix
{
    public abstract class TWiringObject
    {
        public int id;
        public string name;
    }
}
