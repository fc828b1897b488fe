namespace Vtlb.vBvvPortaal004 {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.bvv-service.example/shared/basistypes/001")]
    public class Melding   {
        
        private string codeField;
        
        private MeldingNiveau niveauField;
        
        private string omschrijvingField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MeldingNiveau Niveau {
            get {
                return this.niveauField;
            }
            set {
                this.niveauField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.bvv-service.example/shared/basistypes/001")]
    public class Resultaat   {
        
        private bool succesField;
    
        private Melding[] meldingenField;
    
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Succes {
            get {
                return this.succesField;
            }
            set {
                this.succesField = value;
            }
        }
    
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public Melding[] Meldingen {
            get {
                return this.meldingenField;
            }
            set {
                this.meldingenField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.bvv-service.example/bvvPortaal/004")]
    public class VBVVRekenmoduleResponse   {
        
        private Resultaat resultaatField;
        
        private BVVBerekening berekendeBvvField;
        
        private OverigeInformatieResponse overigeInformatieField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Resultaat Resultaat {
            get {
                return this.resultaatField;
            }
            set {
                this.resultaatField = value;
            }
        }
    
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BVVBerekening BerekendeBvv {
            get {
                return this.berekendeBvvField;
            }
            set {
                this.berekendeBvvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OverigeInformatieResponse OverigeInformatie {
            get {
                return this.overigeInformatieField;
            }
            set {
                this.overigeInformatieField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.bvv-service.example/bvvPortaal/004")]
    public class HardheidsClausule   {
        
        private decimal hoogteHardheidsClausuleField;
        
        private System.DateTime einddatumHardheidsclausuleField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal HoogteHardheidsClausule {
            get {
                return this.hoogteHardheidsClausuleField;
            }
            set {
                this.hoogteHardheidsClausuleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime EinddatumHardheidsclausule {
            get {
                return this.einddatumHardheidsclausuleField;
            }
            set {
                this.einddatumHardheidsclausuleField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.bvv-service.example/bvvPortaal/004")]
    public class VerblijfInInrichting   {
        
        private bool schuldenaarVerblijftInInrichtingField;
        
        private decimal kostenVerzorgingVerplegingField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool SchuldenaarVerblijftInInrichting {
            get {
                return this.schuldenaarVerblijftInInrichtingField;
            }
            set {
                this.schuldenaarVerblijftInInrichtingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal KostenVerzorgingVerpleging {
            get {
                return this.kostenVerzorgingVerplegingField;
            }
            set {
                this.kostenVerzorgingVerplegingField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.bvv-service.example/bvvPortaal/004")]
    public class WoningInformatieRequest   {
        
        private bool rechtOpHuurtoeslagField;
        
        private decimal woonkostenField;
    
        private System.DateTime einddatumWoonkostenVerhogingField;
        
        private bool einddatumWoonkostenVerhogingFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool RechtOpHuurtoeslag {
            get {
                return this.rechtOpHuurtoeslagField;
            }
            set {
                this.rechtOpHuurtoeslagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Woonkosten {
            get {
                return this.woonkostenField;
            }
            set {
                this.woonkostenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime EinddatumWoonkostenVerhoging {
            get {
                return this.einddatumWoonkostenVerhogingField;
            }
            set {
                this.einddatumWoonkostenVerhogingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EinddatumWoonkostenVerhogingSpecified {
            get {
                return this.einddatumWoonkostenVerhogingFieldSpecified;
            }
            set {
                this.einddatumWoonkostenVerhogingFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.bvv-service.example/bvvPortaal/004")]
    public class BedragInclusiefExclusief   {
        
        private decimal bedragField;
        
        private InclusiefExclusief inclusiefExclusiefField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Bedrag {
            get {
                return this.bedragField;
            }
            set {
                this.bedragField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InclusiefExclusief InclusiefExclusief {
            get {
                return this.inclusiefExclusiefField;
            }
            set {
                this.inclusiefExclusiefField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.bvv-service.example/bvvPortaal/004")]
    public class HoogteInkomenRequest   {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BrutoPeriodeInkomen {
            get {
                return this.brutoPeriodeInkomenField;
            }
            set {
                this.brutoPeriodeInkomenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BedragInclusiefExclusief SchoonNettoPeriodeinkomen {
            get {
                return this.schoonNettoPeriodeinkomenField;
            }
            set {
                this.schoonNettoPeriodeinkomenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal VakantieGeldPeriodeBedrag {
            get {
                return this.vakantieGeldPeriodeBedragField;
            }
            set {
                this.vakantieGeldPeriodeBedragField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VakantieGeldPeriodeBedragSpecified {
            get {
                return this.vakantieGeldPeriodeBedragFieldSpecified;
            }
            set {
                this.vakantieGeldPeriodeBedragFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ArbeidsVoorWaardenPeriodeBedrag {
            get {
                return this.arbeidsVoorWaardenPeriodeBedragField;
            }
            set {
                this.arbeidsVoorWaardenPeriodeBedragField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArbeidsVoorWaardenPeriodeBedragSpecified {
            get {
                return this.arbeidsVoorWaardenPeriodeBedragFieldSpecified;
            }
            set {
                this.arbeidsVoorWaardenPeriodeBedragFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal LoonbelastingPrivegebruikVoertuig {
            get {
                return this.loonbelastingPrivegebruikVoertuigField;
            }
            set {
                this.loonbelastingPrivegebruikVoertuigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LoonbelastingPrivegebruikVoertuigSpecified {
            get {
                return this.loonbelastingPrivegebruikVoertuigFieldSpecified;
            }
            set {
                this.loonbelastingPrivegebruikVoertuigFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BeginjaarVerlagingPrivegebruikVoertuig {
            get {
                return this.beginjaarVerlagingPrivegebruikVoertuigField;
            }
            set {
                this.beginjaarVerlagingPrivegebruikVoertuigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DuurPeriodeInkomen DuurPeriode {
            get {
                return this.duurPeriodeField;
            }
            set {
                this.duurPeriodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvBijInkomen {
            get {
                return this.bvvBijInkomenField;
            }
            set {
                this.bvvBijInkomenField = value;
            }
        }
    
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.bvv-service.example/bvvPortaal/004")]
    public class InkomstenverhoudingRequest   {
        
        private string inkomenIdField;
        
        private bool inkomstenverhoudingIsUitkeringMetNormField;
        
        private bool inkomstenverhoudingIsUitkeringMetNormFieldSpecified;
        
        private HoogteInkomenRequest hoogteInkomenRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InkomenId {
            get {
                return this.inkomenIdField;
            }
            set {
                this.inkomenIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool InkomstenverhoudingIsUitkeringMetNorm {
            get {
                return this.inkomstenverhoudingIsUitkeringMetNormField;
            }
            set {
                this.inkomstenverhoudingIsUitkeringMetNormField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InkomstenverhoudingIsUitkeringMetNormSpecified {
            get {
                return this.inkomstenverhoudingIsUitkeringMetNormFieldSpecified;
            }
            set {
                this.inkomstenverhoudingIsUitkeringMetNormFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public HoogteInkomenRequest HoogteInkomenRequest {
            get {
                return this.hoogteInkomenRequestField;
            }
            set {
                this.hoogteInkomenRequestField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.bvv-service.example/bvvPortaal/004")]
    public class LeefsituatieRequest   {
        
        private Leefsituatie leefsituatieField;
        
        private LandIngeschreven landIngeschrevenField;
        
        private string woonlandField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Leefsituatie Leefsituatie {
            get {
                return this.leefsituatieField;
            }
            set {
                this.leefsituatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LandIngeschreven LandIngeschreven {
            get {
                return this.landIngeschrevenField;
            }
            set {
                this.landIngeschrevenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Woonland {
            get {
                return this.woonlandField;
            }
            set {
                this.woonlandField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.bvv-service.example/bvvPortaal/004")]
    public class SchuldenaarRequest   {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LeefsituatieRequest Leefsituatie {
            get {
                return this.leefsituatieField;
            }
            set {
                this.leefsituatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Inkomstenverhouding", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InkomstenverhoudingRequest[] Inkomstenverhouding {
            get {
                return this.inkomstenverhoudingField;
            }
            set {
                this.inkomstenverhoudingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool VoldoendeInzichtGegeven {
            get {
                return this.voldoendeInzichtGegevenField;
            }
            set {
                this.voldoendeInzichtGegevenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VoldoendeInzichtGegevenSpecified {
            get {
                return this.voldoendeInzichtGegevenFieldSpecified;
            }
            set {
                this.voldoendeInzichtGegevenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WoningInformatieRequest WoningInformatie {
            get {
                return this.woningInformatieField;
            }
            set {
                this.woningInformatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VerblijfInInrichting VerblijfInInrichting {
            get {
                return this.verblijfInInrichtingField;
            }
            set {
                this.verblijfInInrichtingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal InhoudingHuurtoeslag {
            get {
                return this.inhoudingHuurtoeslagField;
            }
            set {
                this.inhoudingHuurtoeslagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InhoudingHuurtoeslagSpecified {
            get {
                return this.inhoudingHuurtoeslagFieldSpecified;
            }
            set {
                this.inhoudingHuurtoeslagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal InhoudingZorgtoeslag {
            get {
                return this.inhoudingZorgtoeslagField;
            }
            set {
                this.inhoudingZorgtoeslagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InhoudingZorgtoeslagSpecified {
            get {
                return this.inhoudingZorgtoeslagFieldSpecified;
            }
            set {
                this.inhoudingZorgtoeslagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal InhoudingKindgebondenbudget {
            get {
                return this.inhoudingKindgebondenbudgetField;
            }
            set {
                this.inhoudingKindgebondenbudgetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InhoudingKindgebondenbudgetSpecified {
            get {
                return this.inhoudingKindgebondenbudgetFieldSpecified;
            }
            set {
                this.inhoudingKindgebondenbudgetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public HardheidsClausule HardheidsClausule {
            get {
                return this.hardheidsClausuleField;
            }
            set {
                this.hardheidsClausuleField = value;
            }
        }
    
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ToegekendeUitkeringsnorm {
            get {
                return this.toegekendeUitkeringsnormField;
            }
            set {
                this.toegekendeUitkeringsnormField = value;
            }
        }
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.bvv-service.example/bvvPortaal/004")]
    public class BeslagobjectRequest   {
        
        private object itemField;
        
        private ItemChoiceType itemElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("BankrekeningViaOverheidsvordering", typeof(bool), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("InkomenId", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("Toeslag", typeof(ToeslagSoort), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("VoorlopigeTeruggaveInkomstenBelasting", typeof(bool), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.bvv-service.example/bvvPortaal/004")]
    public class VBVVRekenmoduleRequest   {
        
        private BeslagobjectRequest beslagobjectField;
        
        private SoortDwanginvordering soortDwanginvorderingField;
        
        private bool soortDwanginvorderingFieldSpecified;
        
        private SchuldenaarRequest schuldenaarField;
    
        private InkomstenverhoudingRequest[] partnerField;
        
        private System.DateTime peildatumBerekeningField;
        
        private bool peildatumBerekeningFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BeslagobjectRequest Beslagobject {
            get {
                return this.beslagobjectField;
            }
            set {
                this.beslagobjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SoortDwanginvordering SoortDwanginvordering {
            get {
                return this.soortDwanginvorderingField;
            }
            set {
                this.soortDwanginvorderingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SoortDwanginvorderingSpecified {
            get {
                return this.soortDwanginvorderingFieldSpecified;
            }
            set {
                this.soortDwanginvorderingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SchuldenaarRequest Schuldenaar {
            get {
                return this.schuldenaarField;
            }
            set {
                this.schuldenaarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Inkomstenverhouding", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public InkomstenverhoudingRequest[] Partner {
            get {
                return this.partnerField;
            }
            set {
                this.partnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime PeildatumBerekening {
            get {
                return this.peildatumBerekeningField;
            }
            set {
                this.peildatumBerekeningField = value;
            }
        }
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.bvv-service.example/shared/header/001")]
    public class Afzender   {
        
        private string intermediairIdField;
        
        private string requestorIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IntermediairId {
            get {
                return this.intermediairIdField;
            }
            set {
                this.intermediairIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RequestorId {
            get {
                return this.requestorIdField;
            }
            set {
                this.requestorIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.bvv-service.example/shared/header/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.bvv-service.example/shared/header/001", IsNullable=false)]
    public class RequestHeader : System.Web.Services.Protocols.SoapHeader {
        
        private Metadata metadataField;
        
        private Afzender afzenderField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Metadata Metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Afzender Afzender {
            get {
                return this.afzenderField;
            }
            set {
                this.afzenderField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class submitBerekenBVVCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal submitBerekenBVVCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public VBVVRekenmoduleResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VBVVRekenmoduleResponse)(this.results[0]));
            }
        }
    }
}
