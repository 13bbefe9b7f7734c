/*
 * Base class holding what every device tree entry shares: identity, parent link, Comparator
 * category and type, addresses, display name, description, output group, link, zone, and the
 * WinForms tree node that shows it.
 */
using System;
using System.Windows.Forms;

namespace C4Importer.Models.Devices
{
    public class Node
    {
        public Guid Id { get; set; }
        public Guid Parent { get; set; }
        public Guid Type { get; set; }
        public Guid Category { get; set; }
        public int LoopAddress { get; set; }
        public int HardwareAddress { get; set; }
        public string FullHardwareAddress { get; set; }
        public string DeviceName { get; set; }
        public string Description { get; set; }
        public int OutputGroup { get; set; }
        public Guid Link { get; set; }
        public TreeNode TreeNode { get; set; }
        public int ZoneNumber { get; set; }
    }
}
