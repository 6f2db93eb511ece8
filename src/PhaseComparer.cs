using System;
using System.Collections;

namespace Agilent.TMFramework 
{
    ///--------------------------------------------------------------------------
    /// <summary>
    /// Provides a way to compare two Complex values by their phases.
    /// </summary>
    /// <remarks>
    /// If the phases are equal then the magnitudes are compared.
    /// </remarks>
    ///--------------------------------------------------------------------------
    public class PhaseComparer : IComparer
    {
        /// <summary>
        /// Orders by phase first and breaks ties by magnitude, the reverse of MagnitudeComparer's
        /// key order.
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

            // Compare phases
            int result = EngMath.Phase(c1).CompareTo(EngMath.Phase(c2));

            // If phases are equal then compare magnitudes
            if (result == 0)
            {
                // Magnitude only decides between values at the same angle, such as 1+1i and 2+2i.
                result = EngMath.Magnitude(c1).CompareTo(EngMath.Magnitude(c2));
            }

            return result;
        }

        /// <summary>
        /// Shared instance; the comparer holds no state.
        /// </summary>
        public static readonly PhaseComparer Default = new PhaseComparer();

    }
}
