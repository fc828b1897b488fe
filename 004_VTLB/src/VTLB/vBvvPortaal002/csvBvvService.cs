using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Vtlb.vBVV;

namespace Vtlb.vBvvPortaal002
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://api.sng.nl/bvvPortaal/002")]
    public class Tussenresultaten
    {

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
        public decimal TotaalBelastbaarJaarinkomenFactorC
        {
            get
            {
                return this.totaalBelastbaarJaarinkomenFactorCField;
            }
            set
            {
                this.totaalBelastbaarJaarinkomenFactorCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotaalBelastbaarJaarinkomenFactorCSpecified
        {
            get
            {
                return this.totaalBelastbaarJaarinkomenFactorCFieldSpecified;
            }
            set
            {
                this.totaalBelastbaarJaarinkomenFactorCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvBerekeningBijstandsnorm
        {
            get
            {
                return this.bvvBerekeningBijstandsnormField;
            }
            set
            {
                this.bvvBerekeningBijstandsnormField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBerekeningBijstandsnormSpecified
        {
            get
            {
                return this.bvvBerekeningBijstandsnormFieldSpecified;
            }
            set
            {
                this.bvvBerekeningBijstandsnormFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvBerekeningCompensatiekopZorgtoeslag
        {
            get
            {
                return this.bvvBerekeningCompensatiekopZorgtoeslagField;
            }
            set
            {
                this.bvvBerekeningCompensatiekopZorgtoeslagField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBerekeningCompensatiekopZorgtoeslagSpecified
        {
            get
            {
                return this.bvvBerekeningCompensatiekopZorgtoeslagFieldSpecified;
            }
            set
            {
                this.bvvBerekeningCompensatiekopZorgtoeslagFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvBerekeningCompensatiekopHuurtoeslag
        {
            get
            {
                return this.bvvBerekeningCompensatiekopHuurtoeslagField;
            }
            set
            {
                this.bvvBerekeningCompensatiekopHuurtoeslagField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBerekeningCompensatiekopHuurtoeslagSpecified
        {
            get
            {
                return this.bvvBerekeningCompensatiekopHuurtoeslagFieldSpecified;
            }
            set
            {
                this.bvvBerekeningCompensatiekopHuurtoeslagFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvBerekeningCompensatiekopKindgebondenBudget
        {
            get
            {
                return this.bvvBerekeningCompensatiekopKindgebondenBudgetField;
            }
            set
            {
                this.bvvBerekeningCompensatiekopKindgebondenBudgetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBerekeningCompensatiekopKindgebondenBudgetSpecified
        {
            get
            {
                return this.bvvBerekeningCompensatiekopKindgebondenBudgetFieldSpecified;
            }
            set
            {
                this.bvvBerekeningCompensatiekopKindgebondenBudgetFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvFormule
        {
            get
            {
                return this.bvvFormuleField;
            }
            set
            {
                this.bvvFormuleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvFormuleSpecified
        {
            get
            {
                return this.bvvFormuleFieldSpecified;
            }
            set
            {
                this.bvvFormuleFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvWoonlasten
        {
            get
            {
                return this.bvvWoonlastenField;
            }
            set
            {
                this.bvvWoonlastenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvWoonlastenSpecified
        {
            get
            {
                return this.bvvWoonlastenFieldSpecified;
            }
            set
            {
                this.bvvWoonlastenFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvBasis
        {
            get
            {
                return this.bvvBasisField;
            }
            set
            {
                this.bvvBasisField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvBasisSpecified
        {
            get
            {
                return this.bvvBasisFieldSpecified;
            }
            set
            {
                this.bvvBasisFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvPartnerinkomen
        {
            get
            {
                return this.bvvPartnerinkomenField;
            }
            set
            {
                this.bvvPartnerinkomenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvPartnerinkomenSpecified
        {
            get
            {
                return this.bvvPartnerinkomenFieldSpecified;
            }
            set
            {
                this.bvvPartnerinkomenFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvAuto
        {
            get
            {
                return this.bvvAutoField;
            }
            set
            {
                this.bvvAutoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvAutoSpecified
        {
            get
            {
                return this.bvvAutoFieldSpecified;
            }
            set
            {
                this.bvvAutoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal Bvv95Procent
        {
            get
            {
                return this.bvv95ProcentField;
            }
            set
            {
                this.bvv95ProcentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Bvv95ProcentSpecified
        {
            get
            {
                return this.bvv95ProcentFieldSpecified;
            }
            set
            {
                this.bvv95ProcentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvHardheid
        {
            get
            {
                return this.bvvHardheidField;
            }
            set
            {
                this.bvvHardheidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvHardheidSpecified
        {
            get
            {
                return this.bvvHardheidFieldSpecified;
            }
            set
            {
                this.bvvHardheidFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvAfloscapaciteit
        {
            get
            {
                return this.bvvAfloscapaciteitField;
            }
            set
            {
                this.bvvAfloscapaciteitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvAfloscapaciteitSpecified
        {
            get
            {
                return this.bvvAfloscapaciteitFieldSpecified;
            }
            set
            {
                this.bvvAfloscapaciteitFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvAfgestemd
        {
            get
            {
                return this.bvvAfgestemdField;
            }
            set
            {
                this.bvvAfgestemdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvAfgestemdSpecified
        {
            get
            {
                return this.bvvAfgestemdFieldSpecified;
            }
            set
            {
                this.bvvAfgestemdFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvToegepast
        {
            get
            {
                return this.bvvToegepastField;
            }
            set
            {
                this.bvvToegepastField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvToegepastSpecified
        {
            get
            {
                return this.bvvToegepastFieldSpecified;
            }
            set
            {
                this.bvvToegepastFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://api.sng.nl/bvvPortaal/002")]
    public class BVVSchuldenaar
    {

        private bool bvvIndicatie95ProcentUitkeringMetNormField;

        private bool bvvIndicatie95ProcentUitkeringMetNormFieldSpecified;

        private decimal bvvGecorrigeerd95ProcentField;

        private bool bvvGecorrigeerd95ProcentFieldSpecified;

        /// <remarks/>
        public bool BvvIndicatie95ProcentUitkeringMetNorm
        {
            get
            {
                return this.bvvIndicatie95ProcentUitkeringMetNormField;
            }
            set
            {
                this.bvvIndicatie95ProcentUitkeringMetNormField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvIndicatie95ProcentUitkeringMetNormSpecified
        {
            get
            {
                return this.bvvIndicatie95ProcentUitkeringMetNormFieldSpecified;
            }
            set
            {
                this.bvvIndicatie95ProcentUitkeringMetNormFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BvvGecorrigeerd95Procent
        {
            get
            {
                return this.bvvGecorrigeerd95ProcentField;
            }
            set
            {
                this.bvvGecorrigeerd95ProcentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BvvGecorrigeerd95ProcentSpecified
        {
            get
            {
                return this.bvvGecorrigeerd95ProcentFieldSpecified;
            }
            set
            {
                this.bvvGecorrigeerd95ProcentFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://api.sng.nl/bvvPortaal/002")]
    public class AflosCapaciteit
    {

        private decimal afloscapaciteitMaandField;

        private bool afloscapaciteitMaandFieldSpecified;

        /// <remarks/>
        public decimal AfloscapaciteitMaand
        {
            get
            {
                return this.afloscapaciteitMaandField;
            }
            set
            {
                this.afloscapaciteitMaandField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AfloscapaciteitMaandSpecified
        {
            get
            {
                return this.afloscapaciteitMaandFieldSpecified;
            }
            set
            {
                this.afloscapaciteitMaandFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://api.sng.nl/bvvPortaal/002")]
    public class BVVToegepastRegulierInkomen
    {

        private decimal toegepastDeelVanDeBvvMaandbedragField;

        private bool toegepastDeelVanDeBvvMaandbedragFieldSpecified;

        private decimal toegepastDeelVanDeBvvPeriodebedragField;

        private bool toegepastDeelVanDeBvvPeriodebedragFieldSpecified;

        private DuurPeriodeInkomen duurPeriodeField;

        private bool duurPeriodeFieldSpecified;

        /// <remarks/>
        public decimal ToegepastDeelVanDeBvvMaandbedrag
        {
            get
            {
                return this.toegepastDeelVanDeBvvMaandbedragField;
            }
            set
            {
                this.toegepastDeelVanDeBvvMaandbedragField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToegepastDeelVanDeBvvMaandbedragSpecified
        {
            get
            {
                return this.toegepastDeelVanDeBvvMaandbedragFieldSpecified;
            }
            set
            {
                this.toegepastDeelVanDeBvvMaandbedragFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal ToegepastDeelVanDeBvvPeriodebedrag
        {
            get
            {
                return this.toegepastDeelVanDeBvvPeriodebedragField;
            }
            set
            {
                this.toegepastDeelVanDeBvvPeriodebedragField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToegepastDeelVanDeBvvPeriodebedragSpecified
        {
            get
            {
                return this.toegepastDeelVanDeBvvPeriodebedragFieldSpecified;
            }
            set
            {
                this.toegepastDeelVanDeBvvPeriodebedragFieldSpecified = value;
            }
        }

        /// <remarks/>
        public DuurPeriodeInkomen DuurPeriode
        {
            get
            {
                return this.duurPeriodeField;
            }
            set
            {
                this.duurPeriodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DuurPeriodeSpecified
        {
            get
            {
                return this.duurPeriodeFieldSpecified;
            }
            set
            {
                this.duurPeriodeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "BVVBinding", Namespace = "http://api.sng.nl/bvvPortaal/002")]
    public class BVVService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {

        private RequestHeader requestHeaderValueField;

        private ResponseHeader responseHeaderValueField;

        private System.Threading.SendOrPostCallback submitBerekenBVVOperationCompleted;


        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            System.Net.WebRequest result = base.GetWebRequest(uri);
            csvBVVAlg.Log("   >[vBvvPortaal002]HTTP header ocp-apim-subscription-key ", false);
            result.Headers.Add(csvBVVAlg.DEF_AzureSubscriptionName, csvBVVAlg.DEF_AzureSubscriptionValue002);

            return result;
        }

        /// <remarks/>
        public BVVService()
        {
            this.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;

            this.Url = "https://api.acc.sng.nl/opentunnel/sng/burgerportaal/002";
        }

        /// <remarks/>
        public RequestHeader RequestHeaderValue
        {
            get
            {
                return this.requestHeaderValueField;
            }
            set
            {
                this.requestHeaderValueField = value;
            }
        }

        /// <remarks/>
        public ResponseHeader ResponseHeaderValue
        {
            get
            {
                return this.responseHeaderValueField;
            }
            set
            {
                this.responseHeaderValueField = value;
            }
        }

        /// <remarks/>
        public event submitBerekenBVVCompletedEventHandler submitBerekenBVVCompleted;


        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("submitBerekenBVV", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResponseHeaderValue", Direction = System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [return: System.Xml.Serialization.XmlElementAttribute("VBVVRekenmoduleResponse", Namespace = "http://api.sng.nl/bvvPortaal/002")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public VBVVRekenmoduleResponse submitBerekenBVV([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://api.sng.nl/bvvPortaal/002")] VBVVRekenmoduleRequest VBVVRekenmoduleRequest)
        {
            object[] results = this.Invoke("submitBerekenBVV", new object[] {
                        VBVVRekenmoduleRequest});
            return ((VBVVRekenmoduleResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginsubmitBerekenBVV(VBVVRekenmoduleRequest VBVVRekenmoduleRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("submitBerekenBVV", new object[] {
                        VBVVRekenmoduleRequest}, callback, asyncState);
        }

        /// <remarks/>
        public VBVVRekenmoduleResponse EndsubmitBerekenBVV(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((VBVVRekenmoduleResponse)(results[0]));
        }

        /// <remarks/>
        public void submitBerekenBVVAsync(VBVVRekenmoduleRequest VBVVRekenmoduleRequest)
        {
            this.submitBerekenBVVAsync(VBVVRekenmoduleRequest, null);
        }

        /// <remarks/>
        public void submitBerekenBVVAsync(VBVVRekenmoduleRequest VBVVRekenmoduleRequest, object userState)
        {
            if ((this.submitBerekenBVVOperationCompleted == null))
            {
                this.submitBerekenBVVOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubmitBerekenBVVOperationCompleted);
            }
            this.InvokeAsync("submitBerekenBVV", new object[] {
                        VBVVRekenmoduleRequest}, this.submitBerekenBVVOperationCompleted, userState);
        }

        private void OnsubmitBerekenBVVOperationCompleted(object arg)
        {
            if ((this.submitBerekenBVVCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.submitBerekenBVVCompleted(this, new submitBerekenBVVCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.sng.nl/shared/header/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.sng.nl/shared/header/001", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResponseHeader : System.Web.Services.Protocols.SoapHeader
    {

        private Metadata metadataField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Metadata Metadata
        {
            get
            {
                return this.metadataField;
            }
            set
            {
                this.metadataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.sng.nl/shared/header/001")]
    public class Metadata
    {

        private string conversatieIdField;

        private string berichtIdField;

        private System.DateTime tijdstipField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ConversatieId
        {
            get
            {
                return this.conversatieIdField;
            }
            set
            {
                this.conversatieIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BerichtId
        {
            get
            {
                return this.berichtIdField;
            }
            set
            {
                this.berichtIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime Tijdstip
        {
            get
            {
                return this.tijdstipField;
            }
            set
            {
                this.tijdstipField = value;
            }
        }
    }
}
