/*
 * Nests an attribute, allowed only on classes, that carries no data.
 */
namespace com.dev.iron.elements
{
    public class Persistence
    {
        [System.AttributeUsage(System.AttributeTargets.Class)]
        public class PersistClassAttribute : System.Attribute
        {
        }
    }
}
