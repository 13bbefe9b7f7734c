using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace C4Importer.Tests
{
    /// <summary>
    /// Paths of the sample data that tests/run.sh generates under tests/data/out.
    /// </summary>
    static class TestData
    {
        public static readonly string Folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "data"));

        public static readonly string MappingFile = Path.Combine(Folder, "mapping.xml");

        public static string Out(string name)
        {
            return Path.Combine(Folder, "out", name);
        }
    }
}
