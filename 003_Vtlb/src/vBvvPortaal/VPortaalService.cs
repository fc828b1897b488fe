#pragma warning disable 1591

namespace Vtlb.vBvvPortaal {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/001")]
    public enum Woonsituatie {
        
        u_woont_in_nederland,
        
        uw_woonadres_is_niet_bekend,
        
        u_woont_buiten_nederland,
        
        u_verblijft_in_een_inrichting,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/001")]
    public enum Leefsituatie {
        
        gehuwd_met_kinderen,
        
        gehuwd_zonder_kinderen,
        
        alleenstaand_met_kinderen,
        
        alleenstaand_zonder_kinderen,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/001")]
    public enum DuurPeriodeInkomen {
        
        vier_weken,
        
        maand,
        
        kwartaal,
        
        half_jaar,
        
        jaar,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/001")]
    public enum InclusiefExclusief {
        
        inclusief,
        
        exclusief,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/001")]
    public class VBVVRekenmoduleRequest {
        
        private BeslagobjectRequest beslagobjectField;
        
        private SchuldenaarRequest schuldenaarField;
        
        private InkomstenverhoudingRequest[] partnerField;
        
        public BeslagobjectRequest Beslagobject {
            get {
                return this.beslagobjectField;
            }
            set {
                this.beslagobjectField = value;
            }
        }
        
        public SchuldenaarRequest Schuldenaar {
            get {
                return this.schuldenaarField;
            }
            set {
                this.schuldenaarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Inkomstenverhouding", IsNullable=false)]
        public InkomstenverhoudingRequest[] Partner {
            get {
                return this.partnerField;
            }
            set {
                this.partnerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/001")]
    public class BeslagobjectRequest {
        
        private object itemField;

        [System.Xml.Serialization.XmlElementAttribute("BeslagOpToeslagOfVtib", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("InkomenId", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.sng.nl/shared/basistypes/001")]
    public enum MeldingNiveau {
        
        informatie,
        
        waarschuwing,
        
        fout,
    }
}
#pragma warning restore 1591
