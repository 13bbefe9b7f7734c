/*
 * Checks Comparator's lookups against the test mapping file. Known names, product codes and device
 * names give their category and type GUIDs. Unknown or empty keys give two fixed fallback GUIDs,
 * or an empty name. xUnit builds a new instance for each test, so the constructor loads the
 * mapping again before every test.
 */
using System;
using C4Importer.Mapping;
using Xunit;

namespace C4Importer.Tests
{
    public class ComparatorTests
    {
        /// <summary>
        /// These are the values the lookups must return when a key matches no entry: one for
        /// categories and one for types.
        /// </summary>
        private static readonly Guid UnknownCategory = Guid.Parse("e0d60eeb-2e71-4a4e-a645-853b279d43e8");
        private static readonly Guid UnknownDriver = Guid.Parse("248D590A-10DE-411F-B3B5-2D9EBF6AB178");

        public ComparatorTests()
        {
            // Settings.Default is shared by the whole process. The path is assigned before the
            // mapping is loaded so that the test file's entries are the ones read.
            Settings.Default.MappingConfigurationFile = TestData.MappingFile;
            Comparator.InitializeMappingConfiguration();
        }

        [Fact]
        public void LooksUpByNameProductCodeAndDeviceName()
        {
            // In the test file, the category and type GUIDs of the same entry end in the same
            // digits: 0005, 0013 and 0014. A mismatch shows the lookup took the wrong entry.
            Assert.Equal(Guid.Parse("10000000-0000-0000-0000-000000000005"), Comparator.GetCategory("Zone"));
            Assert.Equal(Guid.Parse("20000000-0000-0000-0000-000000000005"), Comparator.GetTypeGuid("Zone"));
            Assert.Equal(Guid.Parse("10000000-0000-0000-0000-000000000013"), Comparator.GetC4CategoryByTypeCode("2252"));
            Assert.Equal(Guid.Parse("20000000-0000-0000-0000-000000000013"), Comparator.GetTypeGuidByTypeCode("2252"));
            Assert.Equal("Sounder", Comparator.GetC4DeviceNameByTypeCode("2260"));
            Assert.Equal(Guid.Parse("10000000-0000-0000-0000-000000000014"), Comparator.GetC4CategoryByDeviceName("Manual call point"));
            Assert.Equal(Guid.Parse("20000000-0000-0000-0000-000000000014"), Comparator.GetTypeGuidByDeviceName("Manual call point"));
        }

        [Fact]
        public void AnUnknownOrEmptyCodeGetsTheFallbacks()
        {
            // A name lookup and a device-name lookup both fall back without throwing.
            Assert.Equal(UnknownCategory, Comparator.GetCategory("NoSuchDevice"));
            Assert.Equal(UnknownDriver, Comparator.GetTypeGuid("NoSuchDevice"));
            Assert.Equal(UnknownCategory, Comparator.GetC4CategoryByDeviceName("No such device"));
            Assert.Equal(UnknownDriver, Comparator.GetTypeGuidByDeviceName("No such device"));
            // An unknown code and an empty code give the same fallback category.
            Assert.Equal(UnknownCategory, Comparator.GetC4CategoryByTypeCode("9999"));
            Assert.Equal(UnknownCategory, Comparator.GetC4CategoryByTypeCode(string.Empty));
            Assert.Equal(UnknownDriver, Comparator.GetTypeGuidByTypeCode(string.Empty));
            // The name lookup falls back to an empty string, not null.
            Assert.Equal(string.Empty, Comparator.GetC4DeviceNameByTypeCode(string.Empty));
        }
    }
}
