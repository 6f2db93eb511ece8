/*
 * Sorts five fixed complex values with each of the three comparers and checks the order it
 * produces. It also checks that nulls sort first and that arguments which are not Complex throw
 * ArgumentException naming x or y. Sorted builds a new array on every call, so no test sees
 * another test's sorted state.
 */
using System;
using System.Collections;
using Xunit;

namespace Agilent.TMFramework.Tests
{
    public class ComparerTests
    {
        private static readonly Complex s_a = new Complex(1, 0);
        private static readonly Complex s_b = new Complex(0, 1);
        private static readonly Complex s_c = new Complex(-2, 0);
        private static readonly Complex s_d = new Complex(0.5, -0.5);
        private static readonly Complex s_e = new Complex(2, 0);
        private static readonly IComparer[] s_comparers =
            { MagnitudeComparer.Default, PhaseComparer.Default, ImaginaryComparer.Default };

        private static Complex[] Sorted(IComparer comparer)
        {
            Complex[] values = { s_a, s_b, s_c, s_d, s_e };
            Array.Sort(values, comparer);
            return values;
        }

        [Fact]
        public void MagnitudeComparerSortsByMagnitudeThenPhase()
        {
            // The magnitudes are d ≈ 0.707, a = b = 1 and e = c = 2. Ties go by phase, so a (phase
            // 0) comes before b (π/2), and e (0) comes before c (π).
            Assert.Equal(new[] { s_d, s_a, s_b, s_e, s_c }, Sorted(MagnitudeComparer.Default));
        }

        [Fact]
        public void PhaseComparerSortsByPhaseThenMagnitude()
        {
            // The phases are d = -π/4, a = e = 0, b = π/2 and c = π. The tie between a and e goes
            // by magnitude, 1 before 2.
            Assert.Equal(new[] { s_d, s_a, s_e, s_b, s_c }, Sorted(PhaseComparer.Default));
        }

        [Fact]
        public void ImaginaryComparerSortsByImaginaryThenReal()
        {
            // The imaginary parts are d = -0.5, then c, a and e at 0 ordered by real part -2, 1,
            // 2, then b = 1.
            Assert.Equal(new[] { s_d, s_c, s_a, s_e, s_b }, Sorted(ImaginaryComparer.Default));
        }

        [Fact]
        public void NullsSortFirst()
        {
            foreach (IComparer comparer in s_comparers)
            {
                // The values are boxed in an object array so that nulls can be mixed in with them.
                object[] values = { s_e, null, s_a, null };
                Array.Sort(values, comparer);
                Assert.Equal(new object[] { null, null, s_a, s_e }, values);
            }
        }

        [Fact]
        public void ArgumentsThatAreNotComplexThrow()
        {
            foreach (IComparer comparer in s_comparers)
            {
                // StartsWith is used because an ArgumentException built with a parameter name adds
                // that name to its message.
                Exception ex = Assert.Throws<ArgumentException>("x", () => comparer.Compare(1.0, s_a));
                Assert.StartsWith(Res.GetString("Arg_ArgNotComplex"), ex.Message);
                ex = Assert.Throws<ArgumentException>("y", () => comparer.Compare(s_a, "1"));
                Assert.StartsWith(Res.GetString("Arg_ArgNotComplex"), ex.Message);
            }
        }
    }
}
