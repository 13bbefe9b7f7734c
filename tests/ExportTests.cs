/*
 * Exports the Planner sample after setting the connection values and marking the first panel as a
 * gateway. The test then parses the XML. It checks the device count, which nodes are left out,
 * that the root comes first, each device's parent reference and required attributes, and the exact
 * property set of four devices.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using C4Importer.Enumerations;
using Xunit;

namespace C4Importer.Tests
{
    public class ExportTests
    {
        [Fact]
        public void WritesEveryValidNodeWithItsParentAndProperties()
        {
            Sample.Import(Source.Planner);
            Settings.Default.IPaddress = "127.0.0.1";
            Settings.Default.Port = "4001";
            Settings.Default.Password = "secret";
            Configurator.BusController.Panels[0].SetPanelAsGateway();
            string file = Path.GetTempFileName();

            // Export returns the number of devices it wrote, and the next assertions compare this
            // with the IEDevice elements.
            int count = Configurator.Export(file);

            var xml = XDocument.Load(file);
            var devices = xml.Descendants("IEDevice").ToList();
            // Maps each properties block's Id to its property names, each paired with the Val of
            // its first Value. A repeated Id or property name throws.
            var properties = xml.Descendants("IEDeviceProperties")
                .ToDictionary(p => (string)p.Attribute("Id"), p => p.Descendants("Prop").ToDictionary(x => (string)x.Attribute("Name"), x => (string)x.Element("Values").Element("Value").Attribute("Val")));
            // Single requires each device element to carry exactly one text node, which is its
            // display name.
            var names = devices.ToDictionary(d => (string)d.Attribute("Id"), d => d.Nodes().OfType<XText>().Single().Value);
            // Names must be unique for Single to succeed. The lookup also relies on a properties
            // block having the same Id as its device.
            Dictionary<string, string> Properties(string name) => properties[names.Single(n => n.Value == name).Key];

            Assert.Equal(32, count);
            Assert.Equal(count, devices.Count);
            // These two sample nodes must be left out of the export.
            Assert.DoesNotContain("Input: Panel 1 Point: 6002", names.Values);
            Assert.DoesNotContain("Output: Panel 9 Point: 1001", names.Values);
            Assert.Equal("BusController", names.Values.First());
            // Every non-root device must point at an Id that was exported, so no device hangs off
            // an omitted node.
            Assert.All(devices.Skip(1), d => Assert.Contains((string)d.Attribute("Parent"), names.Keys));
            Assert.All(devices, d => Assert.All(new[] { "Type", "Cat", "HWA" }, a => Assert.NotNull(d.Attribute(a))));
            // Dictionary equality is exact, so extra properties fail. The bus controller takes its
            // IP address and port from the settings.
            Assert.Equal(new Dictionary<string, string> { { "HardwareAddress", "0" }, { "Description", "Connection controller" }, { "IPAddress", "127.0.0.1" }, { "Port", "4001" } }, Properties("BusController"));
            // Only the panel marked as a gateway gets the password, along with its dotted hardware
            // address.
            Assert.Equal(new Dictionary<string, string> { { "HardwareAddress", "0.0.0.1" }, { "Description", "Panel" }, { "Password", "secret" } }, Properties("Main building"));
            // An unmarked panel has a plain address and no password.
            Assert.Equal(new Dictionary<string, string> { { "HardwareAddress", "2" }, { "Description", "Panel" } }, Properties("Unnamed Panel 2"));
            Assert.Equal(new Dictionary<string, string> { { "HardwareAddress", "2.15" }, { "Description", "Kitchen" } }, Properties("2015: Kitchen 2252"));
        }
    }
}
