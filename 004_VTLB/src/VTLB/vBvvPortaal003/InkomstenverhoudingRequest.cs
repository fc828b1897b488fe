namespace Vtlb.vBvvPortaal003 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/003")]
    public partial class InkomstenverhoudingRequest {
        
        private string inkomenIdField;
        
        private bool inkomstenverhoudingIsUitkeringMetNormField;
        
        private bool inkomstenverhoudingIsUitkeringMetNormFieldSpecified;
        
        private HoogteInkomenRequest hoogteInkomenRequestField;
        
        /// <remarks/>
        public string InkomenId {
            get {
                return this.inkomenIdField;
            }
            set {
                this.inkomenIdField = value;
            }
        }
        
        /// <remarks/>
        public bool InkomstenverhoudingIsUitkeringMetNorm {
            get {
                return this.inkomstenverhoudingIsUitkeringMetNormField;
            }
            set {
                this.inkomstenverhoudingIsUitkeringMetNormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InkomstenverhoudingIsUitkeringMetNormSpecified {
            get {
                return this.inkomstenverhoudingIsUitkeringMetNormFieldSpecified;
            }
            set {
                this.inkomstenverhoudingIsUitkeringMetNormFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public HoogteInkomenRequest HoogteInkomenRequest {
            get {
                return this.hoogteInkomenRequestField;
            }
            set {
                this.hoogteInkomenRequestField = value;
            }
        }
    }
}
