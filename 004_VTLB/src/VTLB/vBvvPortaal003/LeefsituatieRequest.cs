namespace Vtlb.vBvvPortaal003 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/003")]
    public partial class LeefsituatieRequest {
        
        private Leefsituatie leefsituatieField;
        
        private LandIngeschreven landIngeschrevenField;
        
        private string woonlandField;
        
        /// <remarks/>
        public Leefsituatie Leefsituatie {
            get {
                return this.leefsituatieField;
            }
            set {
                this.leefsituatieField = value;
            }
        }
        
        /// <remarks/>
        public LandIngeschreven LandIngeschreven {
            get {
                return this.landIngeschrevenField;
            }
            set {
                this.landIngeschrevenField = value;
            }
        }
        
        /// <remarks/>
        public string Woonland {
            get {
                return this.woonlandField;
            }
            set {
                this.woonlandField = value;
            }
        }
    }
}
