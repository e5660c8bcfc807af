/*
 * Bundles seven public arrays and a year count into one mutable object, with arrays starting null.
 */
namespace Possible.Ixnezo.Engine
{
    public class RetunData
    {

        public int[] D;

        public decimal[] E;

        public decimal[] F;

        public decimal[] G;

        public decimal[] H;

        public decimal[] I;

        public decimal[] J;
        public int years;
    }
}
