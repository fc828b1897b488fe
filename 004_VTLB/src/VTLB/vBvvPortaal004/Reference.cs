namespace Vtlb.vBvvPortaal004 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.Net;
    using Vtlb.vBVV;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BVVBinding", Namespace="http://api.sng.nl/bvvPortaal/004")]
    public partial class BVVService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private RequestHeader requestHeaderValueField;

        private ResponseHeader responseHeaderValueField;

        private System.Threading.SendOrPostCallback submitBerekenBVVOperationCompleted;

        protected override WebRequest GetWebRequest(Uri uri) {
            WebRequest request = base.GetWebRequest(uri);

            csvBVVAlg.Log("   >[vBvvPortaal004]HTTP header ocp-apim-subscription-key ", false);

            //CRUCIAAL!!!

            request.Headers.Add(csvBVVAlg.DEF_AzureSubscriptionName, csvBVVAlg.DEF_AzureSubscriptionValue004);

            return request;
        }
        
        /// <remarks/>
        public BVVService() {
            this.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            this.Url = "https://api.acc.sng.nl/opentunnel/sng/burgerportaal/004";
        }
        /// <remarks/>
        public RequestHeader RequestHeaderValue {
            get {
                return this.requestHeaderValueField;
            }
            set {
                this.requestHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        public ResponseHeader ResponseHeaderValue {
            get {
                return this.responseHeaderValueField;
            }
            set {
                this.responseHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        public event submitBerekenBVVCompletedEventHandler submitBerekenBVVCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResponseHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("submitBerekenBVV", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("VBVVRekenmoduleResponse", Namespace="http://api.sng.nl/bvvPortaal/004")]
        public VBVVRekenmoduleResponse submitBerekenBVV([System.Xml.Serialization.XmlElementAttribute(Namespace="http://api.sng.nl/bvvPortaal/004")] VBVVRekenmoduleRequest VBVVRekenmoduleRequest) {
            object[] results = this.Invoke("submitBerekenBVV", new object[] {
                        VBVVRekenmoduleRequest});
            return ((VBVVRekenmoduleResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsubmitBerekenBVV(VBVVRekenmoduleRequest VBVVRekenmoduleRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("submitBerekenBVV", new object[] {
                        VBVVRekenmoduleRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public VBVVRekenmoduleResponse EndsubmitBerekenBVV(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VBVVRekenmoduleResponse)(results[0]));
        }
        
        /// <remarks/>
        public void submitBerekenBVVAsync(VBVVRekenmoduleRequest VBVVRekenmoduleRequest) {
            this.submitBerekenBVVAsync(VBVVRekenmoduleRequest, null);
        }
        
        /// <remarks/>
        public void submitBerekenBVVAsync(VBVVRekenmoduleRequest VBVVRekenmoduleRequest, object userState) {
            if ((this.submitBerekenBVVOperationCompleted == null)) {
                this.submitBerekenBVVOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubmitBerekenBVVOperationCompleted);
            }
            this.InvokeAsync("submitBerekenBVV", new object[] {
                        VBVVRekenmoduleRequest}, this.submitBerekenBVVOperationCompleted, userState);
        }
        
        private void OnsubmitBerekenBVVOperationCompleted(object arg) {
            if ((this.submitBerekenBVVCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.submitBerekenBVVCompleted(this, new submitBerekenBVVCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.sng.nl/shared/header/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.sng.nl/shared/header/001", IsNullable=false)]
    public partial class ResponseHeader : System.Web.Services.Protocols.SoapHeader {
        
        private Metadata metadataField;
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.sng.nl/shared/header/001")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/004")]
    public partial class OverigeInformatieResponse {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool BelastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhoging {
            get {
                return this.belastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhogingField;
            }
            set {
                this.belastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhogingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BelastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhogingSpecified {
            get {
                return this.belastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhogingFieldSpecified;
            }
            set {
                this.belastbaarJaarinkomenLaagGenoegVoorGeenRechtOpHuurtoeslagVerhogingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal GrensbedragWoonkostenGeenRechtOpHuurtoeslagMM {
            get {
                return this.grensbedragWoonkostenGeenRechtOpHuurtoeslagMMField;
            }
            set {
                this.grensbedragWoonkostenGeenRechtOpHuurtoeslagMMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrensbedragWoonkostenGeenRechtOpHuurtoeslagMMSpecified {
            get {
                return this.grensbedragWoonkostenGeenRechtOpHuurtoeslagMMFieldSpecified;
            }
            set {
                this.grensbedragWoonkostenGeenRechtOpHuurtoeslagMMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal VerhogingBvvVanwegeWoonkostenTijdelijk {
            get {
                return this.verhogingBvvVanwegeWoonkostenTijdelijkField;
            }
            set {
                this.verhogingBvvVanwegeWoonkostenTijdelijkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VerhogingBvvVanwegeWoonkostenTijdelijkSpecified {
            get {
                return this.verhogingBvvVanwegeWoonkostenTijdelijkFieldSpecified;
            }
            set {
                this.verhogingBvvVanwegeWoonkostenTijdelijkFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal VerhogingBvvVanwegeWoonkostenPermanent {
            get {
                return this.verhogingBvvVanwegeWoonkostenPermanentField;
            }
            set {
                this.verhogingBvvVanwegeWoonkostenPermanentField = value;
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/004")]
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
        
        private decimal bvvAfgestemdField;
        
        private bool bvvAfgestemdFieldSpecified;
        
        private decimal bvvAfloscapaciteitField;
        
        private bool bvvAfloscapaciteitFieldSpecified;
        
        private decimal bvvToegepastField;
        
        private bool bvvToegepastFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/004")]
    public partial class BVVSchuldenaar {
        
        private bool bvvIndicatie95ProcentUitkeringMetNormField;
        
        private bool bvvIndicatie95ProcentUitkeringMetNormFieldSpecified;
        
        private decimal bvvSchuldenaarField;
        
        private bool bvvSchuldenaarFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BvvSchuldenaar {
            get {
                return this.bvvSchuldenaarField;
            }
            set {
                this.bvvSchuldenaarField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/004")]
    public partial class BVVToegepastRegulierInkomen {
        
        private decimal toegepastDeelVanDeBvvMaandbedragField;
        
        private bool toegepastDeelVanDeBvvMaandbedragFieldSpecified;
        
        private decimal toegepastDeelVanDeBvvPeriodebedragField;
        
        private bool toegepastDeelVanDeBvvPeriodebedragFieldSpecified;
        
        private DuurPeriodeInkomen duurPeriodeField;
        
        private bool duurPeriodeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/004")]
    public partial class BVVToegepast {
        
        private decimal bvvToegepastUitkeringMetNormField;
        
        private bool bvvToegepastUitkeringMetNormFieldSpecified;
        
        private BVVToegepastRegulierInkomen bvvToegepastRegulierInkomenField;
        
        private decimal toegepasteAflosCapaciteitField;
        
        private bool toegepasteAflosCapaciteitFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BVVToegepastRegulierInkomen BvvToegepastRegulierInkomen {
            get {
                return this.bvvToegepastRegulierInkomenField;
            }
            set {
                this.bvvToegepastRegulierInkomenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ToegepasteAflosCapaciteit {
            get {
                return this.toegepasteAflosCapaciteitField;
            }
            set {
                this.toegepasteAflosCapaciteitField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/004")]
    public partial class BVVBerekening {
        
        private BVVToegepast bvvToegepastField;
        
        private BVVSchuldenaar bvvSchuldenaarField;
        
        private Tussenresultaten tussenresultatenBerekeningField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BVVToegepast BvvToegepast {
            get {
                return this.bvvToegepastField;
            }
            set {
                this.bvvToegepastField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BVVSchuldenaar BvvSchuldenaar {
            get {
                return this.bvvSchuldenaarField;
            }
            set {
                this.bvvSchuldenaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Tussenresultaten TussenresultatenBerekening {
            get {
                return this.tussenresultatenBerekeningField;
            }
            set {
                this.tussenresultatenBerekeningField = value;
            }
        }
    }
}
