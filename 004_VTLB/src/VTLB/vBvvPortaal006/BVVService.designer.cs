#pragma warning disable 1591

namespace Vtlb.vBvvPortaal006 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BVVBinding", Namespace="http://api.sng.nl/bvvPortaal/006")]
    public class BVVService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private RequestHeader requestHeaderValueField;
        
        private ResponseHeader responseHeaderValueField;
        
        private System.Threading.SendOrPostCallback submitBerekenBVVOperationCompleted;

        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            var request = base.GetWebRequest(uri);
            Vtlb.vBVV.csvBVVAlg.Log("   >[vBvvPortaal006]HTTP header ocp-apim-subscription-key ", false);
            request.Headers.Add(Vtlb.vBVV.csvBVVAlg.DEF_AzureSubscriptionName, Vtlb.vBVV.csvBVVAlg.DEF_AzureSubscriptionValue006);
            return request;
        }
        
        public BVVService() {
            this.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            this.Url = "https://api.acc.sng.nl/opentunnel/sng/burgerportaal/006";}
        
        public RequestHeader RequestHeaderValue {
            get {
                return this.requestHeaderValueField;
            }
            set {
                this.requestHeaderValueField = value;
            }
        }
        
        public ResponseHeader ResponseHeaderValue {
            get {
                return this.responseHeaderValueField;
            }
            set {
                this.responseHeaderValueField = value;
            }
        }
        
        public event submitBerekenBVVCompletedEventHandler submitBerekenBVVCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResponseHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("submitBerekenBVV", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("VBVVRekenmoduleResponse", Namespace="http://api.sng.nl/bvvPortaal/006")]
        public VBVVRekenmoduleResponse submitBerekenBVV([System.Xml.Serialization.XmlElementAttribute(Namespace="http://api.sng.nl/bvvPortaal/006")] VBVVRekenmoduleRequest VBVVRekenmoduleRequest) {
            object[] results = this.Invoke("submitBerekenBVV", new object[] {
                        VBVVRekenmoduleRequest});
            return ((VBVVRekenmoduleResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginsubmitBerekenBVV(VBVVRekenmoduleRequest VBVVRekenmoduleRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("submitBerekenBVV", new object[] {
                        VBVVRekenmoduleRequest}, callback, asyncState);
        }
        
        public VBVVRekenmoduleResponse EndsubmitBerekenBVV(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VBVVRekenmoduleResponse)(results[0]));
        }
        
        public void submitBerekenBVVAsync(VBVVRekenmoduleRequest VBVVRekenmoduleRequest) {
            this.submitBerekenBVVAsync(VBVVRekenmoduleRequest, null);
        }
        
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
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
