/*
 * Checks the EngMath.AlmostEquals overloads for double, float, Complex, Waveform and Spectrum. The
 * default tolerance accepts a difference of about 1e-6 near 1.0 and rejects 1e-4, and an explicit
 * tolerance widens that band. NaN and infinity never compare equal, and values near
 * double.MaxValue compare without overflowing. Waveforms and spectra are compared point by point
 * after null and compatibility checks, and their expected messages are read from the library's
 * string table through Res.
 */
using System;
using Xunit;

namespace Agilent.TMFramework.Tests
{
    public class AlmostEqualsTests
    {
        [Fact]
        public void ValuesWithinEpsilonAreEqual()
        {
            Assert.True(EngMath.AlmostEquals(1.0, 1.000001));
            Assert.False(EngMath.AlmostEquals(1.0, 1.0001));
            // The third argument is a tolerance: a 0.1 difference fails by default but passes
            // within 0.2.
            Assert.True(EngMath.AlmostEquals(1.0, 1.1, 0.2));
            Assert.True(EngMath.AlmostEquals(1.0f, 1.000001f));
            Assert.False(EngMath.AlmostEquals(1.0f, 1.0001f));
            // Each part of a Complex is checked on its own, so a 1e-4 difference in only the real
            // part or only the imaginary part is enough to fail.
            Assert.True(EngMath.AlmostEquals(new Complex(1, 1), new Complex(1.000001, 1)));
            Assert.False(EngMath.AlmostEquals(new Complex(1, 1), new Complex(1.0001, 1)));
            Assert.False(EngMath.AlmostEquals(new Complex(1, 1), new Complex(1, 1.0001)));
            // Two tolerances, both 0.2 here, cover the real difference of 0.1 and the imaginary
            // difference of -0.1.
            Assert.True(EngMath.AlmostEquals(new Complex(1, 1), new Complex(1.1, 0.9), 0.2, 0.2));
        }

        [Fact]
        public void NaNAndInfinityAreNeverEqual()
        {
            // Unlike ==, which is true for equal infinities, AlmostEquals returns false even when
            // both sides hold the same NaN or the same infinity.
            Assert.False(EngMath.AlmostEquals(double.NaN, double.NaN));
            Assert.False(EngMath.AlmostEquals(double.PositiveInfinity, double.PositiveInfinity));
            Assert.False(EngMath.AlmostEquals(float.NaN, float.NaN));
            Assert.False(EngMath.AlmostEquals(1.0f, float.NegativeInfinity));
            // A single NaN or infinite part makes the Complex comparison false.
            Assert.False(EngMath.AlmostEquals(new Complex(1, double.NaN), new Complex(1, double.NaN)));
            Assert.False(EngMath.AlmostEquals(new Complex(0, double.PositiveInfinity), new Complex(0, double.PositiveInfinity)));
        }

        [Fact]
        public void ValuesNearMaxValueDoNotOverflow()
        {
            Assert.True(EngMath.AlmostEquals(double.MaxValue, double.MaxValue));
            Assert.True(EngMath.AlmostEquals(-double.MaxValue, -double.MaxValue));
            // The difference MaxValue - (-MaxValue) would overflow to infinity, yet the result
            // must still be a plain false, in either argument order.
            Assert.False(EngMath.AlmostEquals(double.MaxValue, -double.MaxValue));
            Assert.False(EngMath.AlmostEquals(-double.MaxValue, double.MaxValue));
            Assert.False(EngMath.AlmostEquals(0.0, double.MaxValue));
            // A tolerance of 2e307 accepts a gap of 1e307 whatever its sign and whichever argument
            // is larger.
            Assert.True(EngMath.AlmostEquals(0.0, 1e307, 2e307));
            Assert.True(EngMath.AlmostEquals(0.0, -1e307, 2e307));
            Assert.True(EngMath.AlmostEquals(-1e307, 0.0, 2e307));
        }

        [Fact]
        public void WaveformsAreComparedPointByPoint()
        {
            // Every other waveform here shares this x axis, start 0 and increment 0.1, so only the
            // y values decide the result.
            Waveform waveform = new Waveform(new double[] { 1, 2, 3 }, 0, 0.1);
            Assert.True(EngMath.AlmostEquals(waveform, new Waveform(new double[] { 1, 2, 3.000001 }, 0, 0.1)));
            Assert.False(EngMath.AlmostEquals(waveform, new Waveform(new double[] { 1, 2, 3.1 }, 0, 0.1)));
            // Waveforms take a single tolerance, which applies at every point.
            Assert.True(EngMath.AlmostEquals(waveform, new Waveform(new double[] { 1, 2, 3.1 }, 0, 0.1), 0.2));
            // The exception names the null parameter, both with and without a tolerance.
            Assert.Throws<ArgumentNullException>("waveform1", () => EngMath.AlmostEquals(null, waveform));
            Assert.Throws<ArgumentNullException>("waveform2", () => EngMath.AlmostEquals(waveform, null, 0.1));
        }

        [Fact]
        public void SpectraAreComparedPointByPoint()
        {
            Spectrum spectrum = new Spectrum(new Complex[] { new Complex(1, 1), new Complex(2, -2) }, 0, 10);
            Assert.True(EngMath.AlmostEquals(spectrum,
                new Spectrum(new Complex[] { new Complex(1, 1), new Complex(2, -2.000001) }, 0, 10)));
            Assert.False(EngMath.AlmostEquals(spectrum,
                new Spectrum(new Complex[] { new Complex(1, 1), new Complex(2, -2.1) }, 0, 10)));
            // The real parts match exactly, so only the second tolerance is wide enough for the
            // 0.1 change in the second point's imaginary part.
            Assert.True(EngMath.AlmostEquals(spectrum,
                new Spectrum(new Complex[] { new Complex(1, 1), new Complex(2, -2.1) }, 0, 10), 0, 0.2));
            Assert.Throws<ArgumentNullException>("spectrum1", () => EngMath.AlmostEquals(null, spectrum));
            Assert.Throws<ArgumentNullException>("spectrum2", () => EngMath.AlmostEquals(spectrum, null, 0, 0));
        }

        [Fact]
        public void IncompatibleWaveformsAndSpectraThrow()
        {
            // Lengths of 2 and 3 make the waveforms incompatible, and the message must match the
            // resource text exactly.
            Exception ex = Assert.Throws<ArgumentException>(() => EngMath.AlmostEquals(
                new Waveform(new double[] { 1, 2 }, 0, 0.1), new Waveform(new double[] { 1, 2, 3 }, 0, 0.1)));
            Assert.Equal(Res.GetString("ArgEx_WaveformsNotCompatible"), ex.Message);
            // These spectra have the same length but x increments of 10 and 20, which is also
            // incompatible.
            ex = Assert.Throws<ArgumentException>(() => EngMath.AlmostEquals(
                new Spectrum(new Complex[2], 0, 10), new Spectrum(new Complex[2], 0, 20)));
            Assert.Equal(Res.GetString("ArgEx_SpectrumsNotCompatible"), ex.Message);
        }
    }
}
