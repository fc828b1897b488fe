namespace Vtlb.vBvvPortaal003 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/003")]
    public partial class VBVVRekenmoduleRequest {
        
        private BeslagobjectRequest beslagobjectField;
        
        private SoortDwanginvordering soortDwanginvorderingField;
        
        private SchuldenaarRequest schuldenaarField;
        
        private InkomstenverhoudingRequest[] partnerField;
        
        private System.DateTime peildatumBerekeningField;
        
        private bool peildatumBerekeningFieldSpecified;
        
        /// <remarks/>
        public BeslagobjectRequest Beslagobject {
            get {
                return this.beslagobjectField;
            }
            set {
                this.beslagobjectField = value;
            }
        }
        
        /// <remarks/>
        public SoortDwanginvordering SoortDwanginvordering {
            get {
                return this.soortDwanginvorderingField;
            }
            set {
                this.soortDwanginvorderingField = value;
            }
        }
        
        /// <remarks/>
        public SchuldenaarRequest Schuldenaar {
            get {
                return this.schuldenaarField;
            }
            set {
                this.schuldenaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Inkomstenverhouding", IsNullable=false)]
        public InkomstenverhoudingRequest[] Partner {
            get {
                return this.partnerField;
            }
            set {
                this.partnerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeildatumBerekening {
            get {
                return this.peildatumBerekeningField;
            }
            set {
                this.peildatumBerekeningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PeildatumBerekeningSpecified {
            get {
                return this.peildatumBerekeningFieldSpecified;
            }
            set {
                this.peildatumBerekeningFieldSpecified = value;
            }
        }
    }
}
