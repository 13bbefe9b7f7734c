namespace C4Importer.Mapping.XmlModels {
    using System.Xml.Serialization;


    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ConfigC4Device {
        
        private string nameField;
        
        private string c4DeviceGuidField;
        
        private string driverGuidField;



        [System.Xml.Serialization.XmlElementAttribute("UTCDevice")]
        public System.Collections.Generic.List<ConfigC4DeviceItem> UTCDevice { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string C4DeviceGuid {
            get {
                return this.c4DeviceGuidField;
            }
            set {
                this.c4DeviceGuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DriverGuid {
            get {
                return this.driverGuidField;
            }
            set {
                this.driverGuidField = value;
            }
        }
    }
}
