using System.Linq;
using C4Importer.Enumerations;
using C4Importer.Models.Devices;

namespace C4Importer.Tests
{
    /// <summary>
    /// Points the settings at the sample data and runs the import as the tree page does.
    /// </summary>
    static class Sample
    {
        public static void Import(Source source)
        {
            Settings.Default.PlannerProjectPath = TestData.Out("project");
            Settings.Default.PlannerInstallationPath = TestData.Out("installation");
            Settings.Default.MappingConfigurationFile = TestData.MappingFile;
            Settings.Default.FbConnectionString = System.Environment.GetEnvironmentVariable("C4IMPORTER_FB");
            Configurator.Import(source);
        }

        /// <summary>
        /// The tree as indented lines of node names, each under the node whose Id is its Parent.
        /// </summary>
        public static string Tree()
        {
            var nodes = Configurator.GetNodes();
            return string.Join("\n", nodes.Select(node => new string(' ', Depth(nodes, node) * 2) + node.DeviceName));
        }

        private static int Depth(System.Collections.Generic.List<Node> nodes, Node node)
        {
            var parent = nodes.FirstOrDefault(x => x.Id == node.Parent);
            return parent == null ? 0 : Depth(nodes, parent) + 1;
        }
    }
}
