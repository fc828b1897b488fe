#pragma warning disable 1591

namespace Vtlb.vBvvPortaal006 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.sng.nl/shared/header/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.sng.nl/shared/header/001", IsNullable=false)]
    public class ResponseHeader : System.Web.Services.Protocols.SoapHeader {
        
        private Metadata metadataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Metadata Metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.sng.nl/shared/header/001")]
    public class Metadata {
        
        private string conversatieIdField;
        
        private string berichtIdField;
        
        private System.DateTime tijdstipField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ConversatieId {
            get {
                return this.conversatieIdField;
            }
            set {
                this.conversatieIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BerichtId {
            get {
                return this.berichtIdField;
            }
            set {
                this.berichtIdField = value;
            }
        }
        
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/006")]
    public class OverigeInformatieResponse {
        
        private SoortWoonkostenVerhoging woonkostenVerhogingDuurField;
        
        private bool woonkostenVerhogingDuurFieldSpecified;
        
        private bool belastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhogingField;
        
        private bool belastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhogingFieldSpecified;
        
        private decimal grensbedragWoonkostenGeenRechtOpHuurtoeslagMMField;
        
        private bool grensbedragWoonkostenGeenRechtOpHuurtoeslagMMFieldSpecified;
        
        private decimal ondergrensWoonkostenMMField;
        
        private bool ondergrensWoonkostenMMFieldSpecified;
        
        private decimal verhogingBvvVanwegeWoonkostenTijdelijkField;
        
        private bool verhogingBvvVanwegeWoonkostenTijdelijkFieldSpecified;
        
        private decimal verhogingBvvVanwegeWoonkostenPermanentField;
        
        private bool verhogingBvvVanwegeWoonkostenPermanentFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SoortWoonkostenVerhoging WoonkostenVerhogingDuur {
            get {
                return this.woonkostenVerhogingDuurField;
            }
            set {
                this.woonkostenVerhogingDuurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WoonkostenVerhogingDuurSpecified {
            get {
                return this.woonkostenVerhogingDuurFieldSpecified;
            }
            set {
                this.woonkostenVerhogingDuurFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool BelastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhoging {
            get {
                return this.belastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhogingField;
            }
            set {
                this.belastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhogingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BelastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhogingSpecified {
            get {
                return this.belastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhogingFieldSpecified;
            }
            set {
                this.belastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhogingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal GrensbedragWoonkostenGeenRechtOpHuurtoeslagMM {
            get {
                return this.grensbedragWoonkostenGeenRechtOpHuurtoeslagMMField;
            }
            set {
                this.grensbedragWoonkostenGeenRechtOpHuurtoeslagMMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrensbedragWoonkostenGeenRechtOpHuurtoeslagMMSpecified {
            get {
                return this.grensbedragWoonkostenGeenRechtOpHuurtoeslagMMFieldSpecified;
            }
            set {
                this.grensbedragWoonkostenGeenRechtOpHuurtoeslagMMFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal OndergrensWoonkostenMM {
            get {
                return this.ondergrensWoonkostenMMField;
            }
            set {
                this.ondergrensWoonkostenMMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OndergrensWoonkostenMMSpecified {
            get {
                return this.ondergrensWoonkostenMMFieldSpecified;
            }
            set {
                this.ondergrensWoonkostenMMFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal VerhogingBvvVanwegeWoonkostenTijdelijk {
            get {
                return this.verhogingBvvVanwegeWoonkostenTijdelijkField;
            }
            set {
                this.verhogingBvvVanwegeWoonkostenTijdelijkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VerhogingBvvVanwegeWoonkostenTijdelijkSpecified {
            get {
                return this.verhogingBvvVanwegeWoonkostenTijdelijkFieldSpecified;
            }
            set {
                this.verhogingBvvVanwegeWoonkostenTijdelijkFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal VerhogingBvvVanwegeWoonkostenPermanent {
            get {
                return this.verhogingBvvVanwegeWoonkostenPermanentField;
            }
            set {
                this.verhogingBvvVanwegeWoonkostenPermanentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VerhogingBvvVanwegeWoonkostenPermanentSpecified {
            get {
                return this.verhogingBvvVanwegeWoonkostenPermanentFieldSpecified;
            }
            set {
                this.verhogingBvvVanwegeWoonkostenPermanentFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/006")]
    public class Tussenresultaten {
        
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
        
        private decimal totaleAfloscapaciteitField;
        
        private bool totaleAfloscapaciteitFieldSpecified;
        
        private decimal bvvAfgestemdField;
        
        private bool bvvAfgestemdFieldSpecified;
        
        private decimal bvvToegepastField;
        
        private bool bvvToegepastFieldSpecified;
        
        private decimal resterendeAfloscapaciteitField;
        
        private bool resterendeAfloscapaciteitFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TotaalBelastbaarJaarinkomenFactorC {
            get {
                return this.totaalBelastbaarJaarinkomenFactorCField;
            }
            set {
                this.totaalBelastbaarJaarinkomenFactorCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotaalBelastbaarJaarinkomenFactorCSpecified {
            get {
                return this.totaalBelastbaarJaarinkomenFactorCFieldSpecified;
            }
            set {
                this.totaalBelastbaarJaarinkomenFactorCFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvBerekeningBijstandsnorm {
            get {
                return this.bvvBerekeningBijstandsnormField;
            }
            set {
                this.bvvBerekeningBijstandsnormField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBerekeningBijstandsnormSpecified {
            get {
                return this.bvvBerekeningBijstandsnormFieldSpecified;
            }
            set {
                this.bvvBerekeningBijstandsnormFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvBerekeningCompensatiekopZorgtoeslag {
            get {
                return this.bvvBerekeningCompensatiekopZorgtoeslagField;
            }
            set {
                this.bvvBerekeningCompensatiekopZorgtoeslagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBerekeningCompensatiekopZorgtoeslagSpecified {
            get {
                return this.bvvBerekeningCompensatiekopZorgtoeslagFieldSpecified;
            }
            set {
                this.bvvBerekeningCompensatiekopZorgtoeslagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvBerekeningCompensatiekopHuurtoeslag {
            get {
                return this.bvvBerekeningCompensatiekopHuurtoeslagField;
            }
            set {
                this.bvvBerekeningCompensatiekopHuurtoeslagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBerekeningCompensatiekopHuurtoeslagSpecified {
            get {
                return this.bvvBerekeningCompensatiekopHuurtoeslagFieldSpecified;
            }
            set {
                this.bvvBerekeningCompensatiekopHuurtoeslagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvBerekeningCompensatiekopKindgebondenBudget {
            get {
                return this.bvvBerekeningCompensatiekopKindgebondenBudgetField;
            }
            set {
                this.bvvBerekeningCompensatiekopKindgebondenBudgetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBerekeningCompensatiekopKindgebondenBudgetSpecified {
            get {
                return this.bvvBerekeningCompensatiekopKindgebondenBudgetFieldSpecified;
            }
            set {
                this.bvvBerekeningCompensatiekopKindgebondenBudgetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvFormule {
            get {
                return this.bvvFormuleField;
            }
            set {
                this.bvvFormuleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvFormuleSpecified {
            get {
                return this.bvvFormuleFieldSpecified;
            }
            set {
                this.bvvFormuleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvWoonlasten {
            get {
                return this.bvvWoonlastenField;
            }
            set {
                this.bvvWoonlastenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvWoonlastenSpecified {
            get {
                return this.bvvWoonlastenFieldSpecified;
            }
            set {
                this.bvvWoonlastenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvBasis {
            get {
                return this.bvvBasisField;
            }
            set {
                this.bvvBasisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBasisSpecified {
            get {
                return this.bvvBasisFieldSpecified;
            }
            set {
                this.bvvBasisFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvPartnerinkomen {
            get {
                return this.bvvPartnerinkomenField;
            }
            set {
                this.bvvPartnerinkomenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvPartnerinkomenSpecified {
            get {
                return this.bvvPartnerinkomenFieldSpecified;
            }
            set {
                this.bvvPartnerinkomenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvAuto {
            get {
                return this.bvvAutoField;
            }
            set {
                this.bvvAutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvAutoSpecified {
            get {
                return this.bvvAutoFieldSpecified;
            }
            set {
                this.bvvAutoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Bvv95Procent {
            get {
                return this.bvv95ProcentField;
            }
            set {
                this.bvv95ProcentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Bvv95ProcentSpecified {
            get {
                return this.bvv95ProcentFieldSpecified;
            }
            set {
                this.bvv95ProcentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvHardheid {
            get {
                return this.bvvHardheidField;
            }
            set {
                this.bvvHardheidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvHardheidSpecified {
            get {
                return this.bvvHardheidFieldSpecified;
            }
            set {
                this.bvvHardheidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TotaleAfloscapaciteit {
            get {
                return this.totaleAfloscapaciteitField;
            }
            set {
                this.totaleAfloscapaciteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotaleAfloscapaciteitSpecified {
            get {
                return this.totaleAfloscapaciteitFieldSpecified;
            }
            set {
                this.totaleAfloscapaciteitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvAfgestemd {
            get {
                return this.bvvAfgestemdField;
            }
            set {
                this.bvvAfgestemdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvAfgestemdSpecified {
            get {
                return this.bvvAfgestemdFieldSpecified;
            }
            set {
                this.bvvAfgestemdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvToegepast {
            get {
                return this.bvvToegepastField;
            }
            set {
                this.bvvToegepastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvToegepastSpecified {
            get {
                return this.bvvToegepastFieldSpecified;
            }
            set {
                this.bvvToegepastFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ResterendeAfloscapaciteit {
            get {
                return this.resterendeAfloscapaciteitField;
            }
            set {
                this.resterendeAfloscapaciteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResterendeAfloscapaciteitSpecified {
            get {
                return this.resterendeAfloscapaciteitFieldSpecified;
            }
            set {
                this.resterendeAfloscapaciteitFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/006")]
    public class BVVSchuldenaar {
        
        private bool bvvIndicatie95ProcentUitkeringMetNormField;
        
        private bool bvvIndicatie95ProcentUitkeringMetNormFieldSpecified;
        
        private decimal bvvSchuldenaarField;
        
        private bool bvvSchuldenaarFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool BvvIndicatie95ProcentUitkeringMetNorm {
            get {
                return this.bvvIndicatie95ProcentUitkeringMetNormField;
            }
            set {
                this.bvvIndicatie95ProcentUitkeringMetNormField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvIndicatie95ProcentUitkeringMetNormSpecified {
            get {
                return this.bvvIndicatie95ProcentUitkeringMetNormFieldSpecified;
            }
            set {
                this.bvvIndicatie95ProcentUitkeringMetNormFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvSchuldenaar {
            get {
                return this.bvvSchuldenaarField;
            }
            set {
                this.bvvSchuldenaarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvSchuldenaarSpecified {
            get {
                return this.bvvSchuldenaarFieldSpecified;
            }
            set {
                this.bvvSchuldenaarFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/006")]
    public class BVVToegepastRegulierInkomen {
        
        private decimal toegepastDeelVanDeBvvMaandbedragField;
        
        private bool toegepastDeelVanDeBvvMaandbedragFieldSpecified;
        
        private decimal toegepastDeelVanDeBvvPeriodebedragField;
        
        private bool toegepastDeelVanDeBvvPeriodebedragFieldSpecified;
        
        private DuurPeriodeInkomen duurPeriodeField;
        
        private bool duurPeriodeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ToegepastDeelVanDeBvvMaandbedrag {
            get {
                return this.toegepastDeelVanDeBvvMaandbedragField;
            }
            set {
                this.toegepastDeelVanDeBvvMaandbedragField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToegepastDeelVanDeBvvMaandbedragSpecified {
            get {
                return this.toegepastDeelVanDeBvvMaandbedragFieldSpecified;
            }
            set {
                this.toegepastDeelVanDeBvvMaandbedragFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ToegepastDeelVanDeBvvPeriodebedrag {
            get {
                return this.toegepastDeelVanDeBvvPeriodebedragField;
            }
            set {
                this.toegepastDeelVanDeBvvPeriodebedragField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToegepastDeelVanDeBvvPeriodebedragSpecified {
            get {
                return this.toegepastDeelVanDeBvvPeriodebedragFieldSpecified;
            }
            set {
                this.toegepastDeelVanDeBvvPeriodebedragFieldSpecified = value;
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/006")]
    public class BVVToegepast {
        
        private decimal bvvToegepastUitkeringMetNormField;
        
        private bool bvvToegepastUitkeringMetNormFieldSpecified;
        
        private BVVToegepastRegulierInkomen bvvToegepastRegulierInkomenField;
        
        private decimal toegepasteAflosCapaciteitField;
        
        private bool toegepasteAflosCapaciteitFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvToegepastUitkeringMetNorm {
            get {
                return this.bvvToegepastUitkeringMetNormField;
            }
            set {
                this.bvvToegepastUitkeringMetNormField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvToegepastUitkeringMetNormSpecified {
            get {
                return this.bvvToegepastUitkeringMetNormFieldSpecified;
            }
            set {
                this.bvvToegepastUitkeringMetNormFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BVVToegepastRegulierInkomen BvvToegepastRegulierInkomen {
            get {
                return this.bvvToegepastRegulierInkomenField;
            }
            set {
                this.bvvToegepastRegulierInkomenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ToegepasteAflosCapaciteit {
            get {
                return this.toegepasteAflosCapaciteitField;
            }
            set {
                this.toegepasteAflosCapaciteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToegepasteAflosCapaciteitSpecified {
            get {
                return this.toegepasteAflosCapaciteitFieldSpecified;
            }
            set {
                this.toegepasteAflosCapaciteitFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
