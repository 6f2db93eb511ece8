using System;
using System.Collections;

namespace Agilent.TMFramework
{
    ///--------------------------------------------------------------------------
    /// <summary>
    /// Provides a way to compare two Complex values by their imaginary parts.
    /// </summary>
    /// <remarks>
    /// If the imaginary parts are equal then the real parts are compared.
    /// </remarks>
    ///--------------------------------------------------------------------------
    public class ImaginaryComparer : IComparer
    {
        /// <summary>
        /// Orders by imaginary part, then by real part. For example, 1+2i sorts before 3+2i because
        /// the imaginary parts tie at 2 and 1 &lt; 3.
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

            // Compare imaginary parts
            int result = c1.Imaginary.CompareTo(c2.Imaginary);

            // If imaginary parts are equal then compare real parts
            if (result == 0)
            {
                result = c1.Real.CompareTo(c2.Real);
            }

            return result;
        }

        /// <summary>
        /// Shared instance; the comparer holds no state.
        /// </summary>
        public static readonly ImaginaryComparer Default = new ImaginaryComparer();

    }
}
