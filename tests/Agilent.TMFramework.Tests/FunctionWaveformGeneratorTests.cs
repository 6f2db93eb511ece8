/*
 * Checks FunctionWaveformGenerator by sampling each FunctionType at nine points over one period
 * and comparing the results to six decimals. It also checks that the x data and the built Waveform
 * agree with the same settings. Further tests cover range checks on settings, a zero time span,
 * and aliasing detection that ExceptionOnAliasing can switch off.
 */
using System;
using Xunit;

namespace Agilent.TMFramework.Tests
{
    public class FunctionWaveformGeneratorTests
    {
        private static FunctionWaveformGenerator Generator(FunctionType functionType, double phase)
        {
            // The expected data fit frequency 1, amplitude 2, DC offset 0.5 and 9 points from time
            // 0 to 1; for example, Sine at t = 0.125 gives 0.5 + 2·sin(π/4) ≈ 1.9142136.
            return new FunctionWaveformGenerator(functionType, 1, phase, 2, 0.5, 9, 0, 1);
        }

        /// <summary>
        /// Square stays high at 2.5 through t = 0.5 and low from 0.625 to 0.875. A phase of -π/2
        /// moves Triangle to start at its minimum -1.5. The ramps start mid-range at 0.5 and jump
        /// at half the period.
        /// </summary>
        [Theory]
        [InlineData(FunctionType.Sine, 0, new[] { 0.5, 1.9142136, 2.5, 1.9142136, 0.5, -0.9142136, -1.5, -0.9142136, 0.5 })]
        [InlineData(FunctionType.Cosine, 0, new[] { 2.5, 1.9142136, 0.5, -0.9142136, -1.5, -0.9142136, 0.5, 1.9142136, 2.5 })]
        [InlineData(FunctionType.Square, 0, new[] { 2.5, 2.5, 2.5, 2.5, 2.5, -1.5, -1.5, -1.5, 2.5 })]
        [InlineData(FunctionType.Triangle, 0, new[] { 0.5, 1.5, 2.5, 1.5, 0.5, -0.5, -1.5, -0.5, 0.5 })]
        [InlineData(FunctionType.Triangle, -Math.PI / 2, new[] { -1.5, -0.5, 0.5, 1.5, 2.5, 1.5, 0.5, -0.5, -1.5 })]
        [InlineData(FunctionType.PositiveRamp, 0, new[] { 0.5, 1.0, 1.5, 2.0, -1.5, -1.0, -0.5, 0.0, 0.5 })]
        [InlineData(FunctionType.NegativeRamp, 0, new[] { 0.5, 0.0, -0.5, -1.0, 2.5, 2.0, 1.5, 1.0, 0.5 })]
        public void GeneratesEachFunctionAtKnownPoints(FunctionType functionType, double phase, double[] expected)
        {
            double[] yData = Generator(functionType, phase).GenerateYData();
            Assert.Equal(expected.Length, yData.Length);
            for (int index = 0; index < expected.Length; index++)
            {
                // Six decimals leave room for the rounding in the listed values.
                Assert.Equal(expected[index], yData[index], 6);
            }
        }

        [Fact]
        public void GenerateWaveformMatchesTheXAndYData()
        {
            FunctionWaveformGenerator generator = Generator(FunctionType.Sine, 0);
            // The step is (1 - 0) / (9 - 1) = 0.125, so both the start and the stop time are
            // included.
            Assert.Equal(new[] { 0, 0.125, 0.25, 0.375, 0.5, 0.625, 0.75, 0.875, 1 }, generator.GenerateXData());
            Waveform waveform = generator.GenerateWaveform();
            Assert.Equal(9, waveform.Length);
            Assert.Equal(generator.GenerateYData(), waveform.GetYData());
            // The waveform's axis starts at 0 with increment 0.125, matching the x data.
            Assert.True(waveform.IsCompatible(new Waveform(new double[9], 0, 0.125)));
        }

        [Fact]
        public void InvalidSettingsThrowWithTheirResourceMessages()
        {
            FunctionWaveformGenerator generator = new FunctionWaveformGenerator();
            // The setters check their values at once; Contains is used because an
            // ArgumentOutOfRangeException adds the parameter name to its message.
            Exception ex = Assert.Throws<ArgumentOutOfRangeException>(() => generator.Frequency = 0);
            Assert.Contains(Res.GetString("ArgEx_FrequencyInvalid"), ex.Message);
            ex = Assert.Throws<ArgumentOutOfRangeException>(() => generator.NumberOfPoints = 0);
            Assert.Contains(Res.GetString("ArgEx_NumberOfPointsInvalid"), ex.Message);
            ex = Assert.Throws<ArgumentOutOfRangeException>(() => generator.NumberOfPoints = 1000001);
            Assert.Contains(Res.GetString("ArgEx_NumberOfPointsInvalid"), ex.Message);

            // Setting stop equal to start does not throw; the zero span is rejected only when data
            // is generated.
            generator.StopTime = generator.StartTime;
            ex = Assert.Throws<InvalidOperationException>(() => generator.GenerateYData());
            Assert.Equal(Res.GetString("ArgEx_TimeSpanNegative"), ex.Message);
        }

        [Fact]
        public void AliasingThrowsUnlessExceptionOnAliasingIsOff()
        {
            // Frequency 5 sampled at 0.125 s intervals (8 samples per second) is reported as
            // aliasing.
            FunctionWaveformGenerator generator = new FunctionWaveformGenerator(FunctionType.Sine, 5, 0, 2, 0.5, 9, 0, 1);
            Exception ex = Assert.Throws<InvalidOperationException>(() => generator.GenerateWaveform());
            Assert.Equal(Res.GetString("ArgEx_Aliasing"), ex.Message);

            // With the check off, the same settings produce all 9 points.
            generator.ExceptionOnAliasing = false;
            Assert.Equal(9, generator.GenerateWaveform().Length);
        }
    }
}
