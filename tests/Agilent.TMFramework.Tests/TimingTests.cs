/*
 * Checks Timing's counter helpers. Delay(150000) must take at least 0.15 s, measured both through
 * the counter and with an independent Stopwatch. Negative spans and negative delays must throw
 * with their resource messages.
 */
using System;
using System.Diagnostics;
using Xunit;

namespace Agilent.TMFramework.Tests
{
    public class TimingTests
    {
        [Fact]
        public void DelayLastsAtLeastTheGivenTime()
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            long start = Timing.CounterValue;
            Timing.Delay(150000);
            long stop = Timing.CounterValue;
            // Both measures must agree, so the test does not rely only on Timing's own
            // elapsed-time arithmetic.
            Assert.True(Timing.CalculateElapsedSeconds(start, stop) >= 0.15);
            Assert.True(stopwatch.Elapsed.TotalSeconds >= 0.15);
        }

        [Fact]
        public void NegativeSpansThrowWithTheirResourceMessages()
        {
            // A stop count below the start count is rejected, as is a negative delay.
            Exception ex = Assert.Throws<ArgumentOutOfRangeException>(() => Timing.CalculateElapsedSeconds(10, 5));
            Assert.Contains(Res.GetString("TmgUtil_StopCountLessThanStartCount"), ex.Message);
            ex = Assert.Throws<ArgumentOutOfRangeException>(() => Timing.Delay(-1));
            Assert.Contains(Res.GetString("TmgUtil_MicroSecsLessThanZero"), ex.Message);
        }
    }
}
