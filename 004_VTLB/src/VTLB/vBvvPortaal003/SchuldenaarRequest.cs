namespace Vtlb.vBvvPortaal003 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/003")]
    public partial class SchuldenaarRequest {
        
        private LeefsituatieRequest leefsituatieField;
        
        private InkomstenverhoudingRequest[] inkomstenverhoudingField;
        
        private bool voldoendeInzichtGegevenField;
        
        private bool voldoendeInzichtGegevenFieldSpecified;
        
        private WoningInformatieRequest woningInformatieField;
        
        private VerblijfInInrichting verblijfInInrichtingField;
        
        private decimal inhoudingHuurtoeslagField;
        
        private bool inhoudingHuurtoeslagFieldSpecified;
        
        private decimal inhoudingZorgtoeslagField;
        
        private bool inhoudingZorgtoeslagFieldSpecified;
        
        private decimal inhoudingKindgebondenbudgetField;
        
        private bool inhoudingKindgebondenbudgetFieldSpecified;
        
        private HardheidsClausule hardheidsClausuleField;
        
        private decimal toegekendeUitkeringsnormField;
        
        private bool toegekendeUitkeringsnormFieldSpecified;
        
        /// <remarks/>
        public LeefsituatieRequest Leefsituatie {
            get {
                return this.leefsituatieField;
            }
            set {
                this.leefsituatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Inkomstenverhouding")]
        public InkomstenverhoudingRequest[] Inkomstenverhouding {
            get {
                return this.inkomstenverhoudingField;
            }
            set {
                this.inkomstenverhoudingField = value;
            }
        }
        
        /// <remarks/>
        public bool VoldoendeInzichtGegeven {
            get {
                return this.voldoendeInzichtGegevenField;
            }
            set {
                this.voldoendeInzichtGegevenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VoldoendeInzichtGegevenSpecified {
            get {
                return this.voldoendeInzichtGegevenFieldSpecified;
            }
            set {
                this.voldoendeInzichtGegevenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public WoningInformatieRequest WoningInformatie {
            get {
                return this.woningInformatieField;
            }
            set {
                this.woningInformatieField = value;
            }
        }
        
        /// <remarks/>
        public VerblijfInInrichting VerblijfInInrichting {
            get {
                return this.verblijfInInrichtingField;
            }
            set {
                this.verblijfInInrichtingField = value;
            }
        }
        
        /// <remarks/>
        public decimal InhoudingHuurtoeslag {
            get {
                return this.inhoudingHuurtoeslagField;
            }
            set {
                this.inhoudingHuurtoeslagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InhoudingHuurtoeslagSpecified {
            get {
                return this.inhoudingHuurtoeslagFieldSpecified;
            }
            set {
                this.inhoudingHuurtoeslagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal InhoudingZorgtoeslag {
            get {
                return this.inhoudingZorgtoeslagField;
            }
            set {
                this.inhoudingZorgtoeslagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InhoudingZorgtoeslagSpecified {
            get {
                return this.inhoudingZorgtoeslagFieldSpecified;
            }
            set {
                this.inhoudingZorgtoeslagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal InhoudingKindgebondenbudget {
            get {
                return this.inhoudingKindgebondenbudgetField;
            }
            set {
                this.inhoudingKindgebondenbudgetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InhoudingKindgebondenbudgetSpecified {
            get {
                return this.inhoudingKindgebondenbudgetFieldSpecified;
            }
            set {
                this.inhoudingKindgebondenbudgetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public HardheidsClausule HardheidsClausule {
            get {
                return this.hardheidsClausuleField;
            }
            set {
                this.hardheidsClausuleField = value;
            }
        }
        
        /// <remarks/>
        public decimal ToegekendeUitkeringsnorm {
            get {
                return this.toegekendeUitkeringsnormField;
            }
            set {
                this.toegekendeUitkeringsnormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToegekendeUitkeringsnormSpecified {
            get {
                return this.toegekendeUitkeringsnormFieldSpecified;
            }
            set {
                this.toegekendeUitkeringsnormFieldSpecified = value;
            }
        }
    }
}
