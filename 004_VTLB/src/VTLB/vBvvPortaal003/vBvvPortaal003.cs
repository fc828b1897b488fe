namespace Vtlb.vBvvPortaal003 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.quarevan.nl/shared/basistypes/001")]
    public partial class Resultaat {
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("Melding", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.quarevan.nl/shared/basistypes/001")]
    public partial class Melding {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.quarevan.nl/shared/header/001")]
    public partial class Metadata {
        
        private string conversatieIdField;
        
        private string berichtIdField;
        
        private System.DateTime tijdstipField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ConversatieId {
            get {
                return this.conversatieIdField;
            }
            set {
                this.conversatieIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BerichtId {
            get {
                return this.berichtIdField;
            }
            set {
                this.berichtIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime Tijdstip {
            get {
                return this.tijdstipField;
            }
            set {
                this.tijdstipField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.quarevan.nl/bvvPortaal/003")]
    public partial class VBVVRekenmoduleResponse {
        
        private Resultaat resultaatField;
        
        private BVVBerekening berekendeBvvField;
        
        private OverigeInformatieResponse overigeInformatieField;
        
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
        
        /// <remarks/>
        public OverigeInformatieResponse OverigeInformatie {
            get {
                return this.overigeInformatieField;
            }
            set {
                this.overigeInformatieField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.quarevan.nl/bvvPortaal/003")]
    public partial class BVVBerekening {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.quarevan.nl/bvvPortaal/003")]
    public partial class OverigeInformatieResponse {
        
        private SoortWoonkostenVerhoging woonkostenVerhogingDuurField;
        
        private bool woonkostenVerhogingDuurFieldSpecified;
        
        private bool maxBvvVoorLeefsituatieField;
        
        private bool maxBvvVoorLeefsituatieFieldSpecified;
        
        private bool belastbaarJaarinkomenLaagGenoegVoorKoopwoningVerhogingField;
        
        private bool belastbaarJaarinkomenLaagGenoegVoorKoopwoningVerhogingFieldSpecified;
        
        private decimal koopwoningGrensbedragWoonkostenMMField;
        
        private bool koopwoningGrensbedragWoonkostenMMFieldSpecified;
        
        private decimal ondergrensWoonkostenMMField;
        
        private bool ondergrensWoonkostenMMFieldSpecified;
        
        /// <remarks/>
        public SoortWoonkostenVerhoging WoonkostenVerhogingDuur {
            get {
                return this.woonkostenVerhogingDuurField;
            }
            set {
                this.woonkostenVerhogingDuurField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WoonkostenVerhogingDuurSpecified {
            get {
                return this.woonkostenVerhogingDuurFieldSpecified;
            }
            set {
                this.woonkostenVerhogingDuurFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool MaxBvvVoorLeefsituatie {
            get {
                return this.maxBvvVoorLeefsituatieField;
            }
            set {
                this.maxBvvVoorLeefsituatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxBvvVoorLeefsituatieSpecified {
            get {
                return this.maxBvvVoorLeefsituatieFieldSpecified;
            }
            set {
                this.maxBvvVoorLeefsituatieFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool BelastbaarJaarinkomenLaagGenoegVoorKoopwoningVerhoging {
            get {
                return this.belastbaarJaarinkomenLaagGenoegVoorKoopwoningVerhogingField;
            }
            set {
                this.belastbaarJaarinkomenLaagGenoegVoorKoopwoningVerhogingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BelastbaarJaarinkomenLaagGenoegVoorKoopwoningVerhogingSpecified {
            get {
                return this.belastbaarJaarinkomenLaagGenoegVoorKoopwoningVerhogingFieldSpecified;
            }
            set {
                this.belastbaarJaarinkomenLaagGenoegVoorKoopwoningVerhogingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal KoopwoningGrensbedragWoonkostenMM {
            get {
                return this.koopwoningGrensbedragWoonkostenMMField;
            }
            set {
                this.koopwoningGrensbedragWoonkostenMMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KoopwoningGrensbedragWoonkostenMMSpecified {
            get {
                return this.koopwoningGrensbedragWoonkostenMMFieldSpecified;
            }
            set {
                this.koopwoningGrensbedragWoonkostenMMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal OndergrensWoonkostenMM {
            get {
                return this.ondergrensWoonkostenMMField;
            }
            set {
                this.ondergrensWoonkostenMMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OndergrensWoonkostenMMSpecified {
            get {
                return this.ondergrensWoonkostenMMFieldSpecified;
            }
            set {
                this.ondergrensWoonkostenMMFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.quarevan.nl/bvvPortaal/003")]
    public partial class BVVToegepast {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.quarevan.nl/bvvPortaal/003")]
    public partial class BVVToegepastRegulierInkomen {
        
        private decimal toegepastDeelVanDeBvvMaandbedragField;
        
        private bool toegepastDeelVanDeBvvMaandbedragFieldSpecified;
        
        private decimal toegepastDeelVanDeBvvPeriodebedragField;
        
        private bool toegepastDeelVanDeBvvPeriodebedragFieldSpecified;
        
        private DuurPeriodeInkomen duurPeriodeField;
        
        private bool duurPeriodeFieldSpecified;
        
        /// <remarks/>
        public decimal ToegepastDeelVanDeBvvMaandbedrag {
            get {
                return this.toegepastDeelVanDeBvvMaandbedragField;
            }
            set {
                this.toegepastDeelVanDeBvvMaandbedragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToegepastDeelVanDeBvvMaandbedragSpecified {
            get {
                return this.toegepastDeelVanDeBvvMaandbedragFieldSpecified;
            }
            set {
                this.toegepastDeelVanDeBvvMaandbedragFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal ToegepastDeelVanDeBvvPeriodebedrag {
            get {
                return this.toegepastDeelVanDeBvvPeriodebedragField;
            }
            set {
                this.toegepastDeelVanDeBvvPeriodebedragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToegepastDeelVanDeBvvPeriodebedragSpecified {
            get {
                return this.toegepastDeelVanDeBvvPeriodebedragFieldSpecified;
            }
            set {
                this.toegepastDeelVanDeBvvPeriodebedragFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DuurPeriodeSpecified {
            get {
                return this.duurPeriodeFieldSpecified;
            }
            set {
                this.duurPeriodeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.quarevan.nl/bvvPortaal/003")]
    public partial class BVVSchuldenaar {
        
        private bool bvvIndicatie95ProcentUitkeringMetNormField;
        
        private bool bvvIndicatie95ProcentUitkeringMetNormFieldSpecified;
        
        private decimal bvvGecorrigeerd95ProcentField;
        
        private bool bvvGecorrigeerd95ProcentFieldSpecified;
        
        /// <remarks/>
        public bool BvvIndicatie95ProcentUitkeringMetNorm {
            get {
                return this.bvvIndicatie95ProcentUitkeringMetNormField;
            }
            set {
                this.bvvIndicatie95ProcentUitkeringMetNormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvIndicatie95ProcentUitkeringMetNormSpecified {
            get {
                return this.bvvIndicatie95ProcentUitkeringMetNormFieldSpecified;
            }
            set {
                this.bvvIndicatie95ProcentUitkeringMetNormFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvGecorrigeerd95Procent {
            get {
                return this.bvvGecorrigeerd95ProcentField;
            }
            set {
                this.bvvGecorrigeerd95ProcentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvGecorrigeerd95ProcentSpecified {
            get {
                return this.bvvGecorrigeerd95ProcentFieldSpecified;
            }
            set {
                this.bvvGecorrigeerd95ProcentFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.quarevan.nl/bvvPortaal/003")]
    public partial class Tussenresultaten {
        
        private decimal totaalBelastbaarJaarinkomenFactorCField;
        
        private bool totaalBelastbaarJaarinkomenFactorCFieldSpecified;
        
        private decimal bvvBerekeningBijstandsnormField;
        
        private bool bvvBerekeningBijstandsnormFieldSpecified;
        
        private decimal bvvBerekeningCompensatiekopZorgtoeslagField;
        
        private bool bvvBerekeningCompensatiekopZorgtoeslagFieldSpecified;
        
        private decimal bvvBerekeningCompensatiekopHuurtoeslagField;
        
        private bool bvvBerekeningCompensatiekopHuurtoeslagFieldSpecified;
        
        private decimal bvvBerekeningCompensatiekopKindgebondenBudgetField;
        
        private bool bvvBerekeningCompensatiekopKindgebondenBudgetFieldSpecified;
        
        private decimal bvvFormuleField;
        
        private bool bvvFormuleFieldSpecified;
        
        private decimal bvvWoonlastenField;
        
        private bool bvvWoonlastenFieldSpecified;
        
        private decimal bvvBasisField;
        
        private bool bvvBasisFieldSpecified;
        
        private decimal bvvPartnerinkomenField;
        
        private bool bvvPartnerinkomenFieldSpecified;
        
        private decimal bvvAutoField;
        
        private bool bvvAutoFieldSpecified;
        
        private decimal bvv95ProcentField;
        
        private bool bvv95ProcentFieldSpecified;
        
        private decimal bvvHardheidField;
        
        private bool bvvHardheidFieldSpecified;
        
        private decimal bvvAfloscapaciteitField;
        
        private bool bvvAfloscapaciteitFieldSpecified;
        
        private decimal bvvAfgestemdField;
        
        private bool bvvAfgestemdFieldSpecified;
        
        private decimal bvvToegepastField;
        
        private bool bvvToegepastFieldSpecified;
        
        /// <remarks/>
        public decimal TotaalBelastbaarJaarinkomenFactorC {
            get {
                return this.totaalBelastbaarJaarinkomenFactorCField;
            }
            set {
                this.totaalBelastbaarJaarinkomenFactorCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotaalBelastbaarJaarinkomenFactorCSpecified {
            get {
                return this.totaalBelastbaarJaarinkomenFactorCFieldSpecified;
            }
            set {
                this.totaalBelastbaarJaarinkomenFactorCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvBerekeningBijstandsnorm {
            get {
                return this.bvvBerekeningBijstandsnormField;
            }
            set {
                this.bvvBerekeningBijstandsnormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBerekeningBijstandsnormSpecified {
            get {
                return this.bvvBerekeningBijstandsnormFieldSpecified;
            }
            set {
                this.bvvBerekeningBijstandsnormFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvBerekeningCompensatiekopZorgtoeslag {
            get {
                return this.bvvBerekeningCompensatiekopZorgtoeslagField;
            }
            set {
                this.bvvBerekeningCompensatiekopZorgtoeslagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBerekeningCompensatiekopZorgtoeslagSpecified {
            get {
                return this.bvvBerekeningCompensatiekopZorgtoeslagFieldSpecified;
            }
            set {
                this.bvvBerekeningCompensatiekopZorgtoeslagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvBerekeningCompensatiekopHuurtoeslag {
            get {
                return this.bvvBerekeningCompensatiekopHuurtoeslagField;
            }
            set {
                this.bvvBerekeningCompensatiekopHuurtoeslagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBerekeningCompensatiekopHuurtoeslagSpecified {
            get {
                return this.bvvBerekeningCompensatiekopHuurtoeslagFieldSpecified;
            }
            set {
                this.bvvBerekeningCompensatiekopHuurtoeslagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvBerekeningCompensatiekopKindgebondenBudget {
            get {
                return this.bvvBerekeningCompensatiekopKindgebondenBudgetField;
            }
            set {
                this.bvvBerekeningCompensatiekopKindgebondenBudgetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBerekeningCompensatiekopKindgebondenBudgetSpecified {
            get {
                return this.bvvBerekeningCompensatiekopKindgebondenBudgetFieldSpecified;
            }
            set {
                this.bvvBerekeningCompensatiekopKindgebondenBudgetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvFormule {
            get {
                return this.bvvFormuleField;
            }
            set {
                this.bvvFormuleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvFormuleSpecified {
            get {
                return this.bvvFormuleFieldSpecified;
            }
            set {
                this.bvvFormuleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvWoonlasten {
            get {
                return this.bvvWoonlastenField;
            }
            set {
                this.bvvWoonlastenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvWoonlastenSpecified {
            get {
                return this.bvvWoonlastenFieldSpecified;
            }
            set {
                this.bvvWoonlastenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvBasis {
            get {
                return this.bvvBasisField;
            }
            set {
                this.bvvBasisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBasisSpecified {
            get {
                return this.bvvBasisFieldSpecified;
            }
            set {
                this.bvvBasisFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvPartnerinkomen {
            get {
                return this.bvvPartnerinkomenField;
            }
            set {
                this.bvvPartnerinkomenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvPartnerinkomenSpecified {
            get {
                return this.bvvPartnerinkomenFieldSpecified;
            }
            set {
                this.bvvPartnerinkomenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvAuto {
            get {
                return this.bvvAutoField;
            }
            set {
                this.bvvAutoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvAutoSpecified {
            get {
                return this.bvvAutoFieldSpecified;
            }
            set {
                this.bvvAutoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Bvv95Procent {
            get {
                return this.bvv95ProcentField;
            }
            set {
                this.bvv95ProcentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Bvv95ProcentSpecified {
            get {
                return this.bvv95ProcentFieldSpecified;
            }
            set {
                this.bvv95ProcentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvHardheid {
            get {
                return this.bvvHardheidField;
            }
            set {
                this.bvvHardheidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvHardheidSpecified {
            get {
                return this.bvvHardheidFieldSpecified;
            }
            set {
                this.bvvHardheidFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvAfloscapaciteit {
            get {
                return this.bvvAfloscapaciteitField;
            }
            set {
                this.bvvAfloscapaciteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvAfloscapaciteitSpecified {
            get {
                return this.bvvAfloscapaciteitFieldSpecified;
            }
            set {
                this.bvvAfloscapaciteitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvAfgestemd {
            get {
                return this.bvvAfgestemdField;
            }
            set {
                this.bvvAfgestemdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvAfgestemdSpecified {
            get {
                return this.bvvAfgestemdFieldSpecified;
            }
            set {
                this.bvvAfgestemdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BvvToegepast {
            get {
                return this.bvvToegepastField;
            }
            set {
                this.bvvToegepastField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvToegepastSpecified {
            get {
                return this.bvvToegepastFieldSpecified;
            }
            set {
                this.bvvToegepastFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.quarevan.nl/bvvPortaal/003")]
    public partial class AflosCapaciteit {
        
        private decimal afloscapaciteitMaandField;
        
        private bool afloscapaciteitMaandFieldSpecified;
        
        /// <remarks/>
        public decimal AfloscapaciteitMaand {
            get {
                return this.afloscapaciteitMaandField;
            }
            set {
                this.afloscapaciteitMaandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AfloscapaciteitMaandSpecified {
            get {
                return this.afloscapaciteitMaandFieldSpecified;
            }
            set {
                this.afloscapaciteitMaandFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.quarevan.nl/bvvPortaal/003")]
    public partial class HardheidsClausule {
        
        private decimal hoogteHardheidsClausuleField;
        
        private System.DateTime einddatumHardheidsclausuleField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EinddatumHardheidsclausule {
            get {
                return this.einddatumHardheidsclausuleField;
            }
            set {
                this.einddatumHardheidsclausuleField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.quarevan.nl/bvvPortaal/003")]
    public partial class VerblijfInInrichting {
        
        private bool schuldenaarVerblijftInInrichtingField;
        
        private decimal kostenVerzorgingVerplegingField;
        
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
        public decimal KostenVerzorgingVerpleging {
            get {
                return this.kostenVerzorgingVerplegingField;
            }
            set {
                this.kostenVerzorgingVerplegingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.quarevan.nl/bvvPortaal/003")]
    public partial class WoningInformatieRequest {
        
        private bool eigendomswoningField;
        
        private decimal woonkostenField;
        
        private System.DateTime einddatumWoonkostenVerhogingField;
        
        private bool einddatumWoonkostenVerhogingFieldSpecified;
        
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
        public decimal Woonkosten {
            get {
                return this.woonkostenField;
            }
            set {
                this.woonkostenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EinddatumWoonkostenVerhoging {
            get {
                return this.einddatumWoonkostenVerhogingField;
            }
            set {
                this.einddatumWoonkostenVerhogingField = value;
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.quarevan.nl/bvvPortaal/003")]
    public partial class BedragInclusiefExclusief {
        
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
}
