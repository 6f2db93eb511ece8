/*
 * Times the generation of a sine waveform with counter readings, prints its first four points
 * beside their x values, sorts three Complex values by magnitude and prints them, then prints the
 * generation time.
 */
using System;

namespace Agilent.TMFramework.Example
{
    /// <summary>
    /// Shows how a caller joins the library's parts.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // Generate one period of a 1 kHz sine wave, and time the generation.
            FunctionWaveformGenerator generator = new FunctionWaveformGenerator(
                FunctionType.Sine, 1000, 0, 2.5, 0, 11, 0, 0.001);
            // The counter is read just before and just after GenerateWaveform, so only generation
            // falls in the interval; the elapsed seconds are computed later, from these two
            // readings alone.
            long start = Timing.CounterValue;
            Waveform waveform = generator.GenerateWaveform();
            long stop = Timing.CounterValue;

            double[] times = generator.GenerateXData();
            double[] values = waveform.GetYData();
            Console.WriteLine("The first points of a 1 kHz sine wave:");
            // Reads indexes 0 to 3, so both arrays need at least four points.
            for (int index = 0; index < 4; index++)
            {
                Console.WriteLine(string.Format(EngineeringFormatter.Default,
                    "  {0:S3}seconds: {1:S3}volts", times[index], values[index]));
            }

            // Sort a few Complex values by their magnitudes.
            Complex[] complexValues = { new Complex(3, 4), new Complex(0, -1), new Complex(-2, 0) };
            // These values have magnitudes 5, 1 and 2, so the printed order shows how the comparer
            // ranks them.
            Array.Sort(complexValues, MagnitudeComparer.Default);
            Console.WriteLine("Complex values sorted by magnitude:");
            foreach (Complex c in complexValues)
            {
                Console.WriteLine("  ({0}, {1}) magnitude {2}", c.Real, c.Imaginary, EngMath.Magnitude(c));
            }

            Console.WriteLine(string.Format(EngineeringFormatter.Default,
                "Generating the waveform took {0:S3}seconds.", Timing.CalculateElapsedSeconds(start, stop)));
        }
    }
}
