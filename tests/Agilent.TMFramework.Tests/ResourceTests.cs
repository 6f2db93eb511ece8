/*
 * Checks that the library assembly embeds exactly two manifest resources, the string table and the
 * generator's bitmap; the names are sorted ordinally first so that neither the listing order nor
 * the culture affects the comparison.
 */
using System;
using Xunit;

namespace Agilent.TMFramework.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void ShipsTheStringTableAndTheToolboxBitmap()
        {
            string[] names = typeof(EngMath).Assembly.GetManifestResourceNames();
            Array.Sort(names, StringComparer.Ordinal);
            Assert.Equal(new[] { "Agilent.TMFramework.FunctionWaveformGenerator.bmp", "Agilent.TMFramework.Res.resources" }, names);
        }
    }
}
