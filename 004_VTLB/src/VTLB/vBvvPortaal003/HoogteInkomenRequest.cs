namespace Vtlb.vBvvPortaal003 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/003")]
    public partial class HoogteInkomenRequest {
        
        private decimal brutoPeriodeInkomenField;
        
        private BedragInclusiefExclusief schoonNettoPeriodeinkomenField;
        
        private decimal vakantieGeldPeriodeBedragField;
        
        private bool vakantieGeldPeriodeBedragFieldSpecified;
        
        private decimal arbeidsVoorWaardenPeriodeBedragField;
        
        private bool arbeidsVoorWaardenPeriodeBedragFieldSpecified;
        
        private decimal loonbelastingPrivegebruikVoertuigField;
        
        private bool loonbelastingPrivegebruikVoertuigFieldSpecified;
        
        private string beginjaarVerlagingPrivegebruikVoertuigField;
        
        private DuurPeriodeInkomen duurPeriodeField;
        
        private decimal bvvBijInkomenField;
        
        private bool bvvBijInkomenFieldSpecified;
        
        /// <remarks/>
        public decimal BrutoPeriodeInkomen {
            get {
                return this.brutoPeriodeInkomenField;
            }
            set {
                this.brutoPeriodeInkomenField = value;
            }
        }
        
        /// <remarks/>
        public BedragInclusiefExclusief SchoonNettoPeriodeinkomen {
            get {
                return this.schoonNettoPeriodeinkomenField;
            }
            set {
                this.schoonNettoPeriodeinkomenField = value;
            }
        }
        
        /// <remarks/>
        public decimal VakantieGeldPeriodeBedrag {
            get {
                return this.vakantieGeldPeriodeBedragField;
            }
            set {
                this.vakantieGeldPeriodeBedragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VakantieGeldPeriodeBedragSpecified {
            get {
                return this.vakantieGeldPeriodeBedragFieldSpecified;
            }
            set {
                this.vakantieGeldPeriodeBedragFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal ArbeidsVoorWaardenPeriodeBedrag {
            get {
                return this.arbeidsVoorWaardenPeriodeBedragField;
            }
            set {
                this.arbeidsVoorWaardenPeriodeBedragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArbeidsVoorWaardenPeriodeBedragSpecified {
            get {
                return this.arbeidsVoorWaardenPeriodeBedragFieldSpecified;
            }
            set {
                this.arbeidsVoorWaardenPeriodeBedragFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal LoonbelastingPrivegebruikVoertuig {
            get {
                return this.loonbelastingPrivegebruikVoertuigField;
            }
            set {
                this.loonbelastingPrivegebruikVoertuigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LoonbelastingPrivegebruikVoertuigSpecified {
            get {
                return this.loonbelastingPrivegebruikVoertuigFieldSpecified;
            }
            set {
                this.loonbelastingPrivegebruikVoertuigFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string BeginjaarVerlagingPrivegebruikVoertuig {
            get {
                return this.beginjaarVerlagingPrivegebruikVoertuigField;
            }
            set {
                this.beginjaarVerlagingPrivegebruikVoertuigField = value;
            }
        }
        
        /// <remarks/>
        public DuurPeriodeInkomen DuurPeriode {
            get {
                return this.duurPeriodeField;
            }
            set {
                this.duurPeriodeField = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvBijInkomen {
            get {
                return this.bvvBijInkomenField;
            }
            set {
                this.bvvBijInkomenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBijInkomenSpecified {
            get {
                return this.bvvBijInkomenFieldSpecified;
            }
            set {
                this.bvvBijInkomenFieldSpecified = value;
            }
        }
    }
}
