using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using C4Importer.Enumerations;
using C4Importer.Mapping;
using C4Importer.Models;
using C4Importer.Models.Devices;

namespace C4Importer
{
    /// <summary>
    /// Runs the import and holds the imported tree, whose bus controller the device constructors
    /// read while it is built.
    /// </summary>
    public static class Configurator
    {
        public static BusController BusController { get; private set; }

        /// <summary>
        /// Builds the tree from the chosen source. Inputs and outputs are read only when every
        /// panel has its lines, because their checks look into other panels, and outputs after
        /// inputs, so that an output on a zone device keeps that device as its parent.
        /// </summary>
        public static void Import(Source source)
        {
            Comparator.InitializeMappingConfiguration();
            BusController = new BusController();
            BusController.GetPanels(source);

            foreach (var panel in BusController.Panels)
            {
                panel.GetPanelType(source);
                panel.GetLines(source);
                panel.GetZones(source);
            }

            foreach (var panel in BusController.Panels)
            {
                if (source == Source.Planner)
                {
                    panel.GetInputsFromPlanner();
                    panel.GetOutputsFromPlanner();
                }
                panel.SetLinksToDevices();
            }
        }

        /// <summary>
        /// Every node of the tree once, each under the node whose Id is its Parent, in tree order
        /// from the bus controller down. An input added to several zones is listed once.
        /// </summary>
        public static List<Node> GetNodes()
        {
            var held = new List<Node>();
            foreach (var panel in BusController.Panels)
            {
                held.Add(panel);
                held.AddRange(panel.Lines);
                panel.Lines.ForEach(line => held.AddRange(line.Devices));
                panel.Zones.ForEach(zone => { held.Add(zone); held.AddRange(zone.Devices); });
                held.AddRange(panel.InputDevices);
                held.AddRange(panel.OutputDevices);
            }

            var children = held.Distinct().ToLookup(node => node.Parent);
            var nodes = new List<Node>();
            void Visit(Node node)
            {
                nodes.Add(node);
                foreach (var child in children[node.Id])
                {
                    Visit(child);
                }
            }
            Visit(BusController);
            return nodes;
        }

        /// <summary>
        /// Writes the tree as a device import file, leaving out invalid inputs and outputs, and
        /// gives the number of devices written.
        /// </summary>
        public static int Export(string fileName)
        {
            var nodes = GetNodes().FindAll(node => !(node is InputDevice input && !input.isValid)
                                                   && !(node is OutputDevice output && !output.isValid));
            using (var writer = new StreamWriter(fileName))
            {
                new XmlSerializer(typeof(ImpExpEnvelope)).Serialize(writer, new ImpExpEnvelope(nodes));
            }
            return nodes.Count;
        }
    }
}
