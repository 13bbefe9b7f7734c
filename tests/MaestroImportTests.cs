using C4Importer.Enumerations;
using Xunit;

namespace C4Importer.Tests
{
    public class MaestroImportTests
    {
        [Fact]
        public void BuildsTheTreeOfTheSampleDatabase()
        {
            Sample.Import(Source.Maestro);

            // The row with an empty type number gives no device; D5 has no description and is
            // named from the Device table; zone 6 has no group 11 row; the device with no tag is
            // named by its description.
            Assert.Equal(string.Join("\n",
                "BusController",
                "  P1: Main building",
                "    Line 001",
                "    Line 002",
                "    Zone 000",
                "      D1: Corridor 2251",
                "    Zone 005: Ground floor",
                "      D3: Office 2251",
                "      D4: Kitchen 2252",
                "    Zone 006",
                "      D5: Manual call point 2253",
                "  P2: Warehouse",
                "    Line 001",
                "    Zone 000",
                "      S1: Hall sounder 2260",
                "    Zone 007",
                "      D6: Store 2251",
                "      Back door 2253"), Sample.Tree());
            Assert.Equal("Ground floor", Configurator.BusController.Panels[0].Zones[1].Description);
        }
    }
}
