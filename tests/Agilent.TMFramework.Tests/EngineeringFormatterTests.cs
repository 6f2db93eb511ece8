/*
 * Formats doubles with string.Format through EngineeringFormatter.Default and compares each result
 * with an exact string. The format strings cover mantissa and exponent forms (M, m), SI prefix
 * forms with full names (S) or symbols (A), a significant digit count, and a t flag. Formats the
 * formatter does not know fall back to ordinary formatting. Further tests cover a culture with
 * multi-character signs, zero digits and a null argument.
 */
using System;
using System.Globalization;
using Xunit;

namespace Agilent.TMFramework.Tests
{
    public class EngineeringFormatterTests
    {
        /// <summary>
        /// The examples pin down the rules. Exponents are multiples of three, so 23456.5 becomes
        /// 23.5e+003. With t, "E+000" becomes "E3" and the space before the prefix is dropped. 0
        /// keeps its trailing space as "0.00 ". 1e30 falls back to 1.00E+030, and NaN prints as
        /// NaN.
        /// </summary>
        [Theory]
        [InlineData("C: {0:M2}", 2.3561546334, "C: 2.4E+000")]
        [InlineData("C: {0:S2}", 2.3561546334, "C: 2.4 ")]
        [InlineData("C: {0:St}", 2.3561546334, "C: 2.356")]
        [InlineData("C: {0:St4}", 2.3561546334, "C: 2.356")]
        [InlineData("C: {0:St4}", 2.345E-08, "C: 23.45nano")]
        [InlineData("C: {0:At4}", 2.345E-08, "C: 23.45n")]
        [InlineData("C: {0:S:3}", 23456.546334, "C: 23.5 kilo")]
        [InlineData("{0:M3}", 0.00123, "1.23E-003")]
        [InlineData("{0:m3}", 23456.546334, "23.5e+003")]
        [InlineData("{0:Mt3}", 23456.546334, "23.5E3")]
        [InlineData("{0:mt3}", 0.00123, "1.23e-3")]
        [InlineData("{0:A}", -23456.546334, "-23.46 k")]
        [InlineData("{0:S1}", 1e5, "100 kilo")]
        [InlineData("{0:S3}", 0.0, "0.00 ")]
        [InlineData("{0:S3}", 1e30, "1.00E+030")]
        [InlineData("{0:S3}", double.NaN, "NaN")]
        [InlineData("{0:F2}", 1.5, "1.50")]
        [InlineData("{0}", 1.5, "1.5")]
        public void FormatsAsTheDocumentationTableSays(string format, double value, string expected)
        {
            Assert.Equal(expected, string.Format(EngineeringFormatter.Default, format, value));
        }

        [Fact]
        public void FormatsInACultureWhoseSignsHaveMoreThanOneCharacter()
        {
            // The current culture is saved and restored in finally, so a failure here cannot leave
            // other tests running under he-IL.
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("he-IL");
                Assert.Equal("500 milli 23.5E3", string.Format(EngineeringFormatter.Default, "{0:S2} {1:Mt3}", 0.5, 23456.5));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void UnknownFormatOfAnObjectThatIsNotFormattableUsesToString()
        {
            // A string is not IFormattable, so the unknown format Q ends up as its ToString text.
            Assert.Equal("text", string.Format(EngineeringFormatter.Default, "{0:Q}", "text"));
        }

        [Fact]
        public void ZeroSignificantDigitsThrows()
        {
            // S0 asks for zero significant digits and must throw FormatException carrying the
            // resource message.
            Exception ex = Assert.Throws<FormatException>(() => string.Format(EngineeringFormatter.Default, "{0:S0}", 1.0));
            Assert.Equal(Res.GetString("EngFrmtFormat_SigDigitsOutOfRange"), ex.Message);
        }

        [Fact]
        public void NullArgumentThrows()
        {
            Assert.Throws<ArgumentNullException>("arg", () => string.Format(EngineeringFormatter.Default, "{0:M}", (object)null));
        }
    }
}
