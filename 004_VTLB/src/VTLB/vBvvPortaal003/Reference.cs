#pragma warning disable 1591

namespace Vtlb.vBvvPortaal003 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BVVBinding", Namespace="http://api.sng.nl/bvvPortaal/003")]
    public class BVVService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private RequestHeader requestHeaderValueField;
        
        private ResponseHeader responseHeaderValueField;

        private System.Threading.SendOrPostCallback submitBerekenBVVOperationCompleted;

        /// <remarks/>
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri)
        {
            System.Net.WebRequest webRequest = base.GetWebRequest(uri);
            Vtlb.vBVV.csvBVVAlg.Log("   >[vBvvPortaal003]HTTP header ocp-apim-subscription-key ", false);
            webRequest.Headers.Add(Vtlb.vBVV.csvBVVAlg.DEF_AzureSubscriptionName, Vtlb.vBVV.csvBVVAlg.DEF_AzureSubscriptionValue003);
            return webRequest;
        }
        
        /// <remarks/>
        public BVVService() {
            this.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            this.Url = "https://api.acc.sng.nl/opentunnel/sng/burgerportaal/003";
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
        [return: System.Xml.Serialization.XmlElementAttribute("VBVVRekenmoduleResponse", Namespace="http://api.sng.nl/bvvPortaal/003")]
        public VBVVRekenmoduleResponse submitBerekenBVV([System.Xml.Serialization.XmlElementAttribute(Namespace="http://api.sng.nl/bvvPortaal/003")] VBVVRekenmoduleRequest VBVVRekenmoduleRequest) {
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
    public class ResponseHeader : System.Web.Services.Protocols.SoapHeader {
        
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
}

#pragma warning restore 1591
