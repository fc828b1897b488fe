#pragma warning disable 1591

namespace Vtlb.vBvvPortaal002 {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/002")]
    public class BVVToegepast {
        
        private decimal bvvToegepastUitkeringMetNormField;
        
        private bool bvvToegepastUitkeringMetNormFieldSpecified;
        
        private BVVToegepastRegulierInkomen bvvToegepastRegulierInkomenField;
        
        /// <remarks/>
        public decimal BvvToegepastUitkeringMetNorm {
            get {
                return this.bvvToegepastUitkeringMetNormField;
            }
            set {
                this.bvvToegepastUitkeringMetNormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvToegepastUitkeringMetNormSpecified {
            get {
                return this.bvvToegepastUitkeringMetNormFieldSpecified;
            }
            set {
                this.bvvToegepastUitkeringMetNormFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BVVToegepastRegulierInkomen BvvToegepastRegulierInkomen {
            get {
                return this.bvvToegepastRegulierInkomenField;
            }
            set {
                this.bvvToegepastRegulierInkomenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/002")]
    public class BVVBerekening {
        
        private BVVToegepast bvvToegepastField;
        
        private BVVSchuldenaar bvvSchuldenaarField;
        
        private AflosCapaciteit aflosCapaciteitField;
        
        private Tussenresultaten tussenresultatenBerekeningField;
        
        /// <remarks/>
        public BVVToegepast BvvToegepast {
            get {
                return this.bvvToegepastField;
            }
            set {
                this.bvvToegepastField = value;
            }
        }
        
        /// <remarks/>
        public BVVSchuldenaar BvvSchuldenaar {
            get {
                return this.bvvSchuldenaarField;
            }
            set {
                this.bvvSchuldenaarField = value;
            }
        }
        
        /// <remarks/>
        public AflosCapaciteit AflosCapaciteit {
            get {
                return this.aflosCapaciteitField;
            }
            set {
                this.aflosCapaciteitField = value;
            }
        }
        
        /// <remarks/>
        public Tussenresultaten TussenresultatenBerekening {
            get {
                return this.tussenresultatenBerekeningField;
            }
            set {
                this.tussenresultatenBerekeningField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.sng.nl/shared/basistypes/001")]
    public class Melding {
        
        private string codeField;
        
        private MeldingNiveau niveauField;
        
        private string omschrijvingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MeldingNiveau Niveau {
            get {
                return this.niveauField;
            }
            set {
                this.niveauField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.sng.nl/shared/basistypes/001")]
    public class Resultaat {
        
        private bool succesField;
        
        private Melding[] meldingenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Succes {
            get {
                return this.succesField;
            }
            set {
                this.succesField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/002")]
    public class VBVVRekenmoduleResponse {
        
        private Resultaat resultaatField;
        
        private BVVBerekening berekendeBvvField;
        
        /// <remarks/>
        public Resultaat Resultaat {
            get {
                return this.resultaatField;
            }
            set {
                this.resultaatField = value;
            }
        }
        
        /// <remarks/>
        public BVVBerekening BerekendeBvv {
            get {
                return this.berekendeBvvField;
            }
            set {
                this.berekendeBvvField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/002")]
    public class BedragInclusiefExclusief {
        
        private decimal bedragField;
        
        private InclusiefExclusief inclusiefExclusiefField;
        
        /// <remarks/>
        public decimal Bedrag {
            get {
                return this.bedragField;
            }
            set {
                this.bedragField = value;
            }
        }
        
        /// <remarks/>
        public InclusiefExclusief InclusiefExclusief {
            get {
                return this.inclusiefExclusiefField;
            }
            set {
                this.inclusiefExclusiefField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/002")]
    public class InkomstenverhoudingRequest {
        
        private string inkomenIdField;
        
        private bool uitkeringMetNormField;
        
        private bool uitkeringMetNormFieldSpecified;
        
        private BedragInclusiefExclusief brutoPeriodeInkomenField;
        
        private BedragInclusiefExclusief schoonNettoPeriodeinkomenField;
        
        private decimal vakantieGeldPeriodeBedragField;
        
        private bool vakantieGeldPeriodeBedragFieldSpecified;
        
        private decimal arbeidsVoorWaardenBedragField;
        
        private bool arbeidsVoorWaardenBedragFieldSpecified;
        
        private decimal loonbelastingPrivegebruikVoertuigField;
        
        private bool loonbelastingPrivegebruikVoertuigFieldSpecified;
        
        private string beginjaarVerlagingPrivegebruikVoertuigField;
        
        private DuurPeriodeInkomen duurPeriodeField;
        
        private decimal bvvBijInkomenField;
        
        private bool bvvBijInkomenFieldSpecified;
        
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
        public bool UitkeringMetNorm {
            get {
                return this.uitkeringMetNormField;
            }
            set {
                this.uitkeringMetNormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UitkeringMetNormSpecified {
            get {
                return this.uitkeringMetNormFieldSpecified;
            }
            set {
                this.uitkeringMetNormFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BedragInclusiefExclusief BrutoPeriodeInkomen {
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
        public decimal ArbeidsVoorWaardenBedrag {
            get {
                return this.arbeidsVoorWaardenBedragField;
            }
            set {
                this.arbeidsVoorWaardenBedragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArbeidsVoorWaardenBedragSpecified {
            get {
                return this.arbeidsVoorWaardenBedragFieldSpecified;
            }
            set {
                this.arbeidsVoorWaardenBedragFieldSpecified = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/002")]
    public class LeefsituatieRequest {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/002")]
    public class SchuldenaarRequest {
        
        private LeefsituatieRequest leefsituatieField;
        
        private InkomstenverhoudingRequest[] inkomstenverhoudingField;
        
        private bool voldoendeInzichtGegevenField;
        
        private bool voldoendeInzichtGegevenFieldSpecified;
        
        private bool eigendomswoningField;
        
        private bool eigendomswoningFieldSpecified;
        
        private decimal woonkostenField;
        
        private bool woonkostenFieldSpecified;
        
        private bool schuldenaarVerblijftInInrichtingField;
        
        private bool schuldenaarVerblijftInInrichtingFieldSpecified;
        
        private decimal kostenVerzorgingVerplegingField;
        
        private bool kostenVerzorgingVerplegingFieldSpecified;
        
        private decimal inhoudingHuurtoeslagField;
        
        private bool inhoudingHuurtoeslagFieldSpecified;
        
        private decimal inhoudingZorgtoeslagField;
        
        private bool inhoudingZorgtoeslagFieldSpecified;
        
        private decimal inhoudingKindgebondenbudgetField;
        
        private bool inhoudingKindgebondenbudgetFieldSpecified;
        
        private decimal hoogteHardheidsClausuleField;
        
        private bool hoogteHardheidsClausuleFieldSpecified;
        
        private System.DateTime einddatumHardheidsclausuleField;
        
        private bool einddatumHardheidsclausuleFieldSpecified;
        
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
        public bool Eigendomswoning {
            get {
                return this.eigendomswoningField;
            }
            set {
                this.eigendomswoningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EigendomswoningSpecified {
            get {
                return this.eigendomswoningFieldSpecified;
            }
            set {
                this.eigendomswoningFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Woonkosten {
            get {
                return this.woonkostenField;
            }
            set {
                this.woonkostenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WoonkostenSpecified {
            get {
                return this.woonkostenFieldSpecified;
            }
            set {
                this.woonkostenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool SchuldenaarVerblijftInInrichting {
            get {
                return this.schuldenaarVerblijftInInrichtingField;
            }
            set {
                this.schuldenaarVerblijftInInrichtingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SchuldenaarVerblijftInInrichtingSpecified {
            get {
                return this.schuldenaarVerblijftInInrichtingFieldSpecified;
            }
            set {
                this.schuldenaarVerblijftInInrichtingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal KostenVerzorgingVerpleging {
            get {
                return this.kostenVerzorgingVerplegingField;
            }
            set {
                this.kostenVerzorgingVerplegingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KostenVerzorgingVerplegingSpecified {
            get {
                return this.kostenVerzorgingVerplegingFieldSpecified;
            }
            set {
                this.kostenVerzorgingVerplegingFieldSpecified = value;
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
        public decimal HoogteHardheidsClausule {
            get {
                return this.hoogteHardheidsClausuleField;
            }
            set {
                this.hoogteHardheidsClausuleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoogteHardheidsClausuleSpecified {
            get {
                return this.hoogteHardheidsClausuleFieldSpecified;
            }
            set {
                this.hoogteHardheidsClausuleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EinddatumHardheidsclausule {
            get {
                return this.einddatumHardheidsclausuleField;
            }
            set {
                this.einddatumHardheidsclausuleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EinddatumHardheidsclausuleSpecified {
            get {
                return this.einddatumHardheidsclausuleFieldSpecified;
            }
            set {
                this.einddatumHardheidsclausuleFieldSpecified = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/002")]
    public class BeslagobjectRequest {
        
        private object itemField;
        
        private ItemChoiceType itemElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BeslagOpToeslagOfVtib", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("Overheidsvordering", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("InkomenId", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/002")]
    public class VBVVRekenmoduleRequest {
        
        private BeslagobjectRequest beslagobjectField;
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.sng.nl/shared/header/001")]
    public class Afzender {
        
        private string intermediairIdField;
        
        private string requestorIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IntermediairId {
            get {
                return this.intermediairIdField;
            }
            set {
                this.intermediairIdField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.sng.nl/shared/header/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.sng.nl/shared/header/001", IsNullable=false)]
    public class RequestHeader : System.Web.Services.Protocols.SoapHeader {
        
        private Metadata metadataField;
        
        private Afzender afzenderField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Metadata Metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
        
        /// <remarks/>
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
}

#pragma warning restore 1591
