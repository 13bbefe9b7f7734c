/*
 * Models a panel's system point using input and output flags from the caller. The input flag takes
 * precedence over the output flag, and when neither is set the device is generic. The same choice
 * sets the Comparator category and type and the name prefix: panel 1, hardware "PSU", address 3,
 * flagged as output, gives "Output: Panel 1 PSU 003".
 */
using C4Importer.Enumerations;
using C4Importer.Mapping;
using System;
using System.Windows.Forms;

namespace C4Importer.Models.Devices
{
    public class SystemDevice : Node
    {
        public int PanelNumber { get; set; }
        public int Address { get; set; }
        public int SystemGroup { get; set; }
        public string HardwareName { get; set; }
        public bool isValid { get; set; }

        public SystemDevice(int panelNumber, int hardwareAddress, int group, string hardwareName, string description, bool isInput, bool isOutput)
        {
            isValid = true;
            PanelNumber = panelNumber;
            // The address is stored in Address, not in the inherited HardwareAddress, which stays
            // 0. The full address text joins group and address, for example "9.3".
            Address = hardwareAddress;
            SystemGroup = group;
            HardwareName = hardwareName;
            Id = Guid.NewGuid();
            // Category and name use the same flag order, so an entry flagged as both input and
            // output is named and classified as an input.
            SetCategoryAndType(isInput, isOutput);
            InitializeName(isInput, isOutput);
            TreeNode = new TreeNode(DeviceName);
            Description = description;
            FullHardwareAddress = group + "." + hardwareAddress;
        }

        private void SetCategoryAndType(bool isInput, bool isOutput)
        {
            if (isInput)
            {
                Category = Comparator.GetCategory(nameof(Enumerations.Category.Input));
                Type = Comparator.GetTypeGuid(nameof(Enumerations.DeviceType.Input));
            }
            else if (isOutput)
            {
                Category = Comparator.GetCategory(nameof(Enumerations.Category.Relay));
                Type = Comparator.GetTypeGuid(nameof(Enumerations.DeviceType.Relay));
            }
            else
            {
                Category = Comparator.GetCategory(nameof(Enumerations.Category.Generic));
                Type = Comparator.GetTypeGuid(nameof(Enumerations.DeviceType.Generic));
            }
        }

        private void InitializeName(bool isInput, bool isOutput)
        {
            if (isInput) DeviceName = "Input: Panel " + PanelNumber + " " + HardwareName + " " + Address.ToString("000");
            else if (isOutput) DeviceName = "Output: Panel " + PanelNumber + " " + HardwareName + " " + Address.ToString("000");
            else DeviceName = "Generic: Panel " + PanelNumber + " " + HardwareName + " " + Address.ToString("000");
        }
    }
}
