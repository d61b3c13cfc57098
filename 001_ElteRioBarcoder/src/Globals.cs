/*
 * Declares an empty class whose constructor does nothing and holds no state.
 */
namespace ElteRio.Barcoder
{
    public class Globals
    {
        public Globals()
        {
            
        }


    }
} 
