/*
 * Turns a sequence of device nodes into an XML-serializable import/export envelope. The envelope
 * constructor wraps each node in one DeviceImportExport entry. That entry's constructor in turn
 * builds exactly one IEDevice, holding identity, parent, type, category and hardware address
 * attributes plus an optional link. It also builds one IEDeviceProperties block of named Prop
 * values. The parameterless constructors let XmlSerializer create these types when reading a file
 * back; they set no node data.
 */
using System;
using System.Collections.Generic;

namespace C4Importer.Models
{
    public class ImpExpEnvelope 
    {

        public ImpExpEnvelope(IEnumerable<C4Importer.Models.Devices.Node> model)
        {
            // Entries keep the order of the input sequence; an empty sequence gives an empty Data
            // list rather than null.
            Data = new  List<ImpExpEnvelopeDataDeviceImportExport>();
            foreach (C4Importer.Models.Devices.Node node in model)
            {
                Data.Add(new ImpExpEnvelopeDataDeviceImportExport(node));
            }
            // Version and ImpExpType are fixed for every envelope built from nodes; TimeStamp
            // holds only the local date in the current culture's short format, with no time of
            // day.
            Version = "2";
            ImpExpType = "Devices";
            TimeStamp = DateTime.Now.ToShortDateString();
        }

        public ImpExpEnvelope() { }

        public string Version { get; set; }

        public string ImpExpType { get; set; }

        public string TimeStamp { get; set; }

        /// <summary>
        /// Serialized as a Data wrapper element containing one unqualified DeviceImportExport
        /// element per list item.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DeviceImportExport", typeof(ImpExpEnvelopeDataDeviceImportExport), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public System.Collections.Generic.List<ImpExpEnvelopeDataDeviceImportExport> Data { get; set; }
    }



    public class ImpExpEnvelopeDataDeviceImportExport
    { 
        public ImpExpEnvelopeDataDeviceImportExport() {
            IEDeviceProperties = new System.Collections.Generic.List<ImpExpEnvelopeDataDeviceImportExportIEDeviceProperties>();
            IEDevice = new System.Collections.Generic.List<ImpExpEnvelopeDataDeviceImportExportIEDevice>();
        }

        public ImpExpEnvelopeDataDeviceImportExport(C4Importer.Models.Devices.Node node) {
            IEDevice = new System.Collections.Generic.List<ImpExpEnvelopeDataDeviceImportExportIEDevice>() { new ImpExpEnvelopeDataDeviceImportExportIEDevice(node) };
            IEDeviceProperties = new System.Collections.Generic.List<ImpExpEnvelopeDataDeviceImportExportIEDeviceProperties>() { new ImpExpEnvelopeDataDeviceImportExportIEDeviceProperties(node) };
        }

        /// <summary>
        /// XmlElement on a list writes each item as a repeated IEDevice element directly inside
        /// DeviceImportExport, with no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IEDevice", typeof(ImpExpEnvelopeDataDeviceImportExportIEDevice), IsNullable = false)]
        public System.Collections.Generic.List<ImpExpEnvelopeDataDeviceImportExportIEDevice> IEDevice { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("IEDeviceProperties", typeof(ImpExpEnvelopeDataDeviceImportExportIEDeviceProperties), IsNullable = false)]
        public System.Collections.Generic.List<ImpExpEnvelopeDataDeviceImportExportIEDeviceProperties> IEDeviceProperties { get; set; }
    }

    public class ImpExpEnvelopeDataDeviceImportExportIEDevice
    {

        public ImpExpEnvelopeDataDeviceImportExportIEDevice() {
            Links = new List<ImpExpEnvelopeDataDeviceImportExportIEDeviceLinks>() ;
        }

        public ImpExpEnvelopeDataDeviceImportExportIEDevice(C4Importer.Models.Devices.Node node) {

            // A node whose Link is Guid.Empty leaves Links null, so XmlSerializer writes no Links
            // element for it; otherwise the list holds that single link.
            if (node.Link != Guid.Empty)
            {
                Links = new List<ImpExpEnvelopeDataDeviceImportExportIEDeviceLinks>();
                Links.Add(new ImpExpEnvelopeDataDeviceImportExportIEDeviceLinks(node));
            }

            Text = node.DeviceName;
            // Both this Id and the Id on IEDeviceProperties come from node.Id, so the two elements
            // built for one node carry the same Id.
            Id = node.Id.ToString();
            Parent = node.Parent.ToString();
            Type = node.Type.ToString();
            Cat = node.Category.ToString();
            HWA = node.FullHardwareAddress.ToString();
            CamRef = (new Guid()).ToString(); //There is no camera to connected with a controller, no need  for  a link
        }

        /// <summary>
        /// XmlText puts DeviceName as the text content of the IEDevice element, next to its Links
        /// and CamRef child elements, while Id, Parent, Type, Cat and HWA become attributes.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Links")]
        public System.Collections.Generic.List<ImpExpEnvelopeDataDeviceImportExportIEDeviceLinks> Links { get; set; }


        [System.Xml.Serialization.XmlElementAttribute("CamRef")]
        public string CamRef { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("Id")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("Parent")]
        public string Parent { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("Type")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("Cat")]
        public string Cat { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("HWA")]
        public string HWA { get; set; }
    }

    public class ImpExpEnvelopeDataDeviceImportExportIEDeviceLinks {
        public string Link { get; set; }

        public ImpExpEnvelopeDataDeviceImportExportIEDeviceLinks() { }

        /// <summary>
        /// Stores the link GUID as text; in this code it is only called when node.Link is not
        /// Guid.Empty.
        /// </summary>
        public ImpExpEnvelopeDataDeviceImportExportIEDeviceLinks(C4Importer.Models.Devices.Node node)
        {
            Link = node.Link.ToString();
        }
    }

    public class ImpExpEnvelopeDataDeviceImportExportIEDeviceProperties
    {
            public ImpExpEnvelopeDataDeviceImportExportIEDeviceProperties() {
                this.Properties = new List<ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesProp>();
            }

            public ImpExpEnvelopeDataDeviceImportExportIEDeviceProperties(C4Importer.Models.Devices.Node node) 
            {
                
                this.Properties = new List<ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesProp>();
                // Properties are appended in a fixed order: HardwareAddress always, then
                // Description, IPAddress and Port, then Password, each only when its condition
                // holds. For example, a gateway Panel with a description that is not a
                // BusController gets three Props: HardwareAddress, Description and Password.
                this.Properties.Add(new ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesProp(node.FullHardwareAddress, "HardwareAddress"));
                // Both checks together skip null and empty descriptions; a description of only
                // spaces is still written.
                if (node.Description != string.Empty && node.Description != null) {
                    this.Properties.Add(new ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesProp(node.Description, "Description"));
                }

                if (node is C4Importer.Models.Devices.BusController) { //Only BC should get the Ip Address.
                    // IP address and port come from application settings, so every bus controller
                    // in one export gets the same values.
                    this.Properties.Add(new ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesProp(Settings.Default.IPaddress, "IPAddress"));
                    this.Properties.Add(new ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesProp(Settings.Default.Port, "Port"));
                }

                if(node is C4Importer.Models.Devices.Panel){
                    // Non-gateway panels get no Password property at all, not an empty one.
                    if (((C4Importer.Models.Devices.Panel)node).IsGateway)
                        this.Properties.Add(new ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesProp(((C4Importer.Models.Devices.Panel)node).Password, "Password"));
                }
                
                Id = node.Id.ToString();
            }

        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Prop", typeof(ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesProp), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public System.Collections.Generic.List<ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesProp> Properties { get; set; }


        [System.Xml.Serialization.XmlAttributeAttribute("Id")]
        public string Id { get; set; }
    }


    public class ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesProp
    {

        public ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesProp() {
            Values = new List<ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesPropValuesValue>();
        }
        public ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesProp(object value, string PropName)
        {
            // The early return needs both a null value and an empty name, and leaves Values and
            // Name null; a null value with a name such as "Description" still builds a one-item
            // Values list from the null value.
            if(value== null && PropName== string.Empty)
                return;

            Values =  new List<ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesPropValuesValue>() { new ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesPropValuesValue(value) };
            Name = PropName;
        }


        /// <summary>
        /// Serialized as a Values wrapper with one unqualified Value element per item; the node
        /// constructor path always passes a non-empty name, so it puts exactly one item here.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Value", typeof(ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesPropValuesValue), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public System.Collections.Generic.List<ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesPropValuesValue> Values { get; set; }


        [System.Xml.Serialization.XmlAttributeAttribute("Name")]
        public string Name { get; set; }
    }

}
