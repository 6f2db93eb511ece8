/*
 * Checks EngMath's complex and real math functions against known values to nine decimal places. It
 * covers principal values, round trips through each function and its inverse at 0.5 + 0.3i, the
 * branches of Sqrt and Log, and quadrant handling in Atan2. It also covers complex results of
 * inverse hyperbolic functions for real inputs outside their domain, and the polar and angle
 * helpers.
 */
using System;
using Xunit;

namespace Agilent.TMFramework.Tests
{
    public class ComplexMathTests
    {
        /// <summary>
        /// xUnit rounds both values to 9 decimal places before comparing, and the two parts are
        /// checked separately.
        /// </summary>
        private static void AssertComplex(double real, double imaginary, Complex actual)
        {
            Assert.Equal(real, actual.Real, 9);
            Assert.Equal(imaginary, actual.Imaginary, 9);
        }

        [Fact]
        public void ComplexFunctionsGiveTheirPrincipalValues()
        {
            // The principal square root of -4 is 2i, not -2i.
            AssertComplex(0, 2, EngMath.Sqrt(new Complex(-4)));
            AssertComplex(-1, 0, EngMath.Exp(EngMath.I * Math.PI));
            // The expected value e^(-π/2) is the principal value of i raised to the power i.
            AssertComplex(Math.Exp(-Math.PI / 2), 0, EngMath.Pow(EngMath.I, EngMath.J));
            Complex z = new Complex(0.5, 0.3);
            // Each round trip returns z because 0.5 + 0.3i lies inside the principal range of
            // every inverse function tested.
            AssertComplex(0.5, 0.3, EngMath.Asin(EngMath.Sin(z)));
            AssertComplex(0.5, 0.3, EngMath.Acos(EngMath.Cos(z)));
            AssertComplex(0.5, 0.3, EngMath.Atan(EngMath.Tan(z)));
            AssertComplex(0.5, 0.3, EngMath.Acot(EngMath.Cot(z)));
            AssertComplex(0.5, 0.3, EngMath.Asinh(EngMath.Sinh(z)));
            AssertComplex(0.5, 0.3, EngMath.Acosh(EngMath.Cosh(z)));
            AssertComplex(0.5, 0.3, EngMath.Atanh(EngMath.Tanh(z)));
            AssertComplex(0.5, 0.3, EngMath.Acoth(EngMath.Coth(z)));
            AssertComplex(0.5, 0.3, EngMath.Log(EngMath.Exp(z)));
            // A real argument of -1e7, far beyond ±1, gives a complex arcsine: real part -π/2 and
            // imaginary part acosh(1e7).
            AssertComplex(-Math.PI / 2, Math.Acosh(1e7), EngMath.Asin(new Complex(-1e7)));
            AssertComplex(-Math.Asinh(1e7), 0, EngMath.Asinh(new Complex(-1e7)));
            // Sign divides z by its magnitude: (3 + 4i) / 5 = 0.6 + 0.8i.
            AssertComplex(0.6, 0.8, EngMath.Sign(new Complex(3, 4)));
            // Ceiling, Floor and Round work on each part separately, so 1.5 - 1.5i has ceiling 2 -
            // i and floor 1 - 2i.
            AssertComplex(2, -1, EngMath.Ceiling(new Complex(1.5, -1.5)));
            AssertComplex(1, -2, EngMath.Floor(new Complex(1.5, -1.5)));
            AssertComplex(2, -2, EngMath.Round(new Complex(1.6, -1.6)));
        }

        [Fact]
        public void RealFunctionsWithTheirOwnFormulas()
        {
            Assert.Equal(1, EngMath.Cot(Math.PI / 4), 9);
            Assert.Equal(Math.PI / 4, EngMath.Acot(1.0), 9);
            // Acot(0) must give π/2 rather than fail on the division 1/0.
            Assert.Equal(Math.PI / 2, EngMath.Acot(0.0), 9);
            Assert.Equal(Math.Cosh(1) / Math.Sinh(1), EngMath.Coth(1.0), 9);
            Assert.Equal(Math.Log(1 + Math.Sqrt(2)), EngMath.Asinh(1.0), 9);
            // For a large negative input the sign is kept, and the result must match -asinh(1e7)
            // to nine places.
            Assert.Equal(-Math.Asinh(1e7), EngMath.Asinh(-1e7), 9);
        }

        [Fact]
        public void SqrtAndLogBranches()
        {
            // The principal root has a non-negative real part: (2 + i)² = 3 + 4i and (1 - 2i)² =
            // -3 - 4i.
            AssertComplex(2, 1, EngMath.Sqrt(new Complex(3, 4)));
            AssertComplex(1, -2, EngMath.Sqrt(new Complex(-3, -4)));
            AssertComplex(0, 0, EngMath.Sqrt(new Complex(0)));
            // The logarithm of zero yields a NaN part instead of an infinity.
            Assert.True(Complex.IsNaN(EngMath.Log(new Complex(0))));
            // log10(-2) is ln(-2) / ln 10, which is log10(2) + iπ·log10(e).
            AssertComplex(Math.Log10(2), Math.PI * Math.Log10(Math.E), EngMath.Log10(new Complex(-2)));
        }

        [Fact]
        public void Atan2FollowsTheSignOfTheDivisor()
        {
            // The quadrant follows the signs of both arguments: (1, -1) gives 3π/4, (-1, -1) gives
            // -3π/4, (-2, 0) gives -π/2 and (0, 0) gives 0.
            AssertComplex(Math.PI / 4, 0, EngMath.Atan2(1.0, new Complex(1)));
            AssertComplex(3 * Math.PI / 4, 0, EngMath.Atan2(1.0, new Complex(-1)));
            AssertComplex(-3 * Math.PI / 4, 0, EngMath.Atan2(-1.0, new Complex(-1)));
            AssertComplex(-Math.PI / 2, 0, EngMath.Atan2(-2.0, new Complex(0)));
            AssertComplex(0, 0, EngMath.Atan2(0.0, new Complex(0)));
        }

        [Fact]
        public void InverseHyperbolicsOfRealsOutsideTheirDomainAreComplex()
        {
            // acosh(2) is real. acosh(0.5) is iπ/3 because cos(π/3) = 0.5. acosh(-2) adds iπ to
            // ln(2 + √3).
            AssertComplex(Math.Log(2 + Math.Sqrt(3)), 0, EngMath.Acosh(2.0));
            AssertComplex(0, Math.PI / 3, EngMath.Acosh(0.5));
            AssertComplex(Math.Log(2 + Math.Sqrt(3)), Math.PI, EngMath.Acosh(-2.0));
            AssertComplex(0.5 * Math.Log(3), 0, EngMath.Atanh(0.5));
            // atanh(2) and acoth(0.5) fall outside the real domain and are complex, but applying
            // tanh and coth recovers 2 and 0.5.
            AssertComplex(2, 0, EngMath.Tanh(EngMath.Atanh(2.0)));
            AssertComplex(0.5, 0, EngMath.Coth(EngMath.Acoth(0.5)));
            AssertComplex(0, Math.PI / 2, EngMath.Acoth(0.0));
        }

        [Fact]
        public void ComplexPartsAndAngles()
        {
            // Real and Imaginary turn magnitude and angle into parts: 2·cos(π/3) = 1 and
            // 2·sin(π/3) = √3, and a negative magnitude flips both signs.
            Assert.Equal(1, EngMath.Real(2, Math.PI / 3), 9);
            Assert.Equal(Math.Sqrt(3), EngMath.Imaginary(2, Math.PI / 3), 9);
            Assert.Equal(-1, EngMath.Real(-2, Math.PI / 3), 9);
            Assert.Equal(-Math.Sqrt(3), EngMath.Imaginary(-2, Math.PI / 3), 9);
            Assert.Equal(5, EngMath.Magnitude(new Complex(3, -4)), 9);
            // Phase of -i is -π/2, so angles below the real axis come out negative.
            Assert.Equal(-Math.PI / 2, EngMath.Phase(new Complex(0, -1)), 9);
            AssertComplex(3, 2, EngMath.Conjugate(new Complex(3, -2)));
            Assert.Equal(Math.PI, EngMath.ToRadians(180), 9);
            Assert.Equal(90, EngMath.ToDegrees(Math.PI / 2), 9);
        }
    }
}
