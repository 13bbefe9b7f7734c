/*
 * Holds one property value for XML serialization, written as the Val attribute. The parameterless
 * constructor lets XmlSerializer create instances.
 */
using System.Xml.Serialization;

namespace C4Importer.Models
{
    public class ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesPropValuesValue
    {
        public ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesPropValuesValue()
        {
        }

        public ImpExpEnvelopeDataDeviceImportExportIEDevicePropertiesPropertiesPropValuesValue(object property)
        {
            Val = property.ToString();
        }

        [XmlAttribute("Val")]
        public string Val { get; set; }
    }
}
