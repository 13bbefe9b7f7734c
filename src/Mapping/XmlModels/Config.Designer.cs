namespace C4Importer.Mapping.XmlModels {
    using System.Xml.Serialization;


    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Config {

        [System.Xml.Serialization.XmlElementAttribute("C4Device")]
        public System.Collections.Generic.List<ConfigC4Device> C4Device { get; set; }
    }


    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ConfigC4DeviceItem {
        
        private string nameField;
        
        private string productCodeField;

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
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
    }
}
