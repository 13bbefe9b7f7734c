/*
 * Runs the Planner import of the sample project before each test and then checks the node tree
 * that Configurator holds. The checks cover the tree's shape and names, which inputs and outputs
 * are marked invalid and drawn dark red, the category given to devices missing from the device
 * table, and what a panel takes when set as a gateway. The tests share the static Settings and
 * Configurator, and test parallelization is disabled for the assembly, so they run one at a time.
 */
using System;
using System.Drawing;
using System.Linq;
using C4Importer.Enumerations;
using C4Importer.Models.Devices;
using Xunit;

namespace C4Importer.Tests
{
    public class PlannerImportTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a fresh import.
        /// </summary>
        public PlannerImportTests()
        {
            Sample.Import(Source.Planner);
        }

        /// <summary>
        /// Each expected line is a node name indented two spaces per ancestor, as Sample.Tree
        /// builds it, so the text fixes both the order and the nesting of the nodes.
        /// </summary>
        [Fact]
        public void BuildsTheTreeOfTheSampleProject()
        {
            // Zone 0 keeps one of the two inputs at address 1, the output onto the sounder 1003 is
            // left out of zone 3, and the input 2015, held by zones 4 and 5, stands once. An input
            // or output of a group with no LineText row keeps its SysNames name.
            Assert.Equal(string.Join("\n",
                "BusController",
                "  Main building",
                "    Line 001",
                "    Line 002",
                "    Line 003",
                "    Zone 000",
                "      1001: Corridor 2251",
                "        Output: Panel 9 Point: 1001",
                "      2016: Hall 2251",
                "      2017: Spare ",
                "      Input: Panel 1 Fault inputs 001: Door contact",
                "      Input: Panel 1 Point: 6002",
                "      Input: Unnamed InputDevice 003",
                "      Input: Unnamed InputDevice 004: Key switch",
                "    Output: Panel 1 Relay outputs 001: Fire brigade relay",
                "    Zone 003: Staircase",
                "      1002: Stairs 2253",
                "        Output: Panel 1 Point: 1002",
                "      1003: Stairs sounder 2260",
                "      1004: Spare ",
                "      3002: Stairs call point 2253",
                "        Output: OutputDevice 002: Door holder",
                "      Input: Panel 1 Point: 1002",
                "    Zone 004: Kitchen area",
                "      2015: Kitchen 2252",
                "    Zone 005: Ground floor",
                "      Input: Panel 1 Point: 2015",
                "      2015: Kitchen annex 2252",
                "    Panel 1 Control Node 001",
                "  Unnamed Panel 2",
                "    Line 001",
                "    Zone 000",
                "      1002: Entrance 2251",
                "    Zone 001: Store room",
                "      1001: Store 2251"), Sample.Tree());
        }

        [Fact]
        public void AnInputOrOutputOnALoopOrPanelThatDoesNotExistIsDarkRed()
        {
            var inputs = Configurator.GetNodes().OfType<InputDevice>().ToList();
            // Single fails unless exactly one output is invalid.
            var output = Configurator.GetNodes().OfType<OutputDevice>().Single(x => !x.isValid);

            // The invalid inputs are compared in the order GetNodes returns them.
            Assert.Equal(new[] { "Input: Panel 1 Point: 6002", "Input: Unnamed InputDevice 003" }, inputs.Where(x => !x.isValid).Select(x => x.DeviceName));
            Assert.All(inputs.Where(x => !x.isValid), x => Assert.Equal(Color.DarkRed, x.TreeNode.ForeColor));
            // Valid inputs must have some other colour, so dark red marks only the invalid nodes.
            Assert.All(inputs.Where(x => x.isValid), x => Assert.NotEqual(Color.DarkRed, x.TreeNode.ForeColor));
            Assert.Equal("Output: Panel 9 Point: 1001", output.DeviceName);
            Assert.Equal(Color.DarkRed, output.TreeNode.ForeColor);
        }

        [Fact]
        public void ADeviceMissingFromTheDeviceTableIsClassifiedByItsNameOrGetsTheFallback()
        {
            var devices = Configurator.GetNodes().OfType<Device>().ToList();

            // Both devices carry the name text Spare and are told apart only by their full names,
            // trailing space included.
            Assert.Equal(Guid.Parse("10000000-0000-0000-0000-000000000013"), devices.Single(x => x.DeviceName == "2017: Spare ").Category);
            Assert.Equal(Guid.Parse("e0d60eeb-2e71-4a4e-a645-853b279d43e8"), devices.Single(x => x.DeviceName == "1004: Spare ").Category);
        }

        [Fact]
        public void AGatewayPanelGetsItsCategoryTypeAddressAndPassword()
        {
            // The password is stored in Settings before the call, and the panel is expected to
            // hold it afterward.
            Settings.Default.Password = "secret";
            var panel = Configurator.BusController.Panels[0];

            panel.SetPanelAsGateway();

            Assert.Equal(Guid.Parse("10000000-0000-0000-0000-000000000003"), panel.Category);
            Assert.Equal(Guid.Parse("20000000-0000-0000-0000-000000000003"), panel.Type);
            // The gateway panel's full hardware address becomes 0.0.0.1.
            Assert.Equal("0.0.0.1", panel.FullHardwareAddress);
            Assert.Equal("secret", panel.Password);
        }
    }
}
