/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace ElreMex
{
    public class Utilis
    {
        // Konstruktor
        public Utilis()
        {
        }
    }
}
