using System;
using System.Collections;

namespace Agilent.TMFramework
{
    ///--------------------------------------------------------------------------
    /// <summary>
    /// Provides a way to compare two Complex values by their magnitudes.
    /// </summary>
    /// <remarks>
    /// If the magnitudes are equal then the phases are compared.
    /// </remarks>
    ///--------------------------------------------------------------------------
    public class MagnitudeComparer : IComparer
    {
        /// <summary>
        /// Orders by magnitude first and breaks ties by phase.
        /// </summary>
        public int Compare(object x, object y)
        {
            // Null sorts before every non-null value and equals only null, so nulls never reach
            // the type checks.
            if (x == null && y == null) return 0;
            if (x == null) return -1;
            if (y == null) return 1;

            // Type check argument x  (throw an exception if it's not valid)
            if (!(x is Complex))
            {
                // x is checked before y, so when both are invalid the exception names x.
                throw new ArgumentException(ResMgr.GetString("Arg_ArgNotComplex"), "x");
            }
            Complex c1 = (Complex)x;

            // Type check argument y  (throw an exception if it's not valid)
            if (!(y is Complex))
            {
                throw new ArgumentException(ResMgr.GetString("Arg_ArgNotComplex"), "y");
            }
            Complex c2 = (Complex)y;

            // Compare magnitudes
            int result = EngMath.Magnitude(c1).CompareTo(EngMath.Magnitude(c2));

            // If magnitudes are equal then compare phases
            if (result == 0)
            {
                // Phase only decides between values of equal magnitude, such as 1 and -1, which
                // both have magnitude 1.
                result = EngMath.Phase(c1).CompareTo(EngMath.Phase(c2));
            }
            
            return result;
        }

        /// <summary>
        /// Shared instance; the comparer holds no state.
        /// </summary>
        public static readonly MagnitudeComparer Default = new MagnitudeComparer();

    }
}
