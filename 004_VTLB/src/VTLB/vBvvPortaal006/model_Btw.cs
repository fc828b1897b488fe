namespace Vtlb.vBvvPortaal006 {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/006")]
    public enum SoortWoonkostenVerhoging {
        
        /// <remarks/>
        tijdelijk,
        
        /// <remarks/>
        permanent,
        
        /// <remarks/>
        tijdelijkEnPermanent,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.sng.nl/bvvPortaal/006")]
    public enum ToeslagSoort {
        
        /// <remarks/>
        Zorgtoeslag,
        
        /// <remarks/>
        Huurtoeslag,
        
        /// <remarks/>
        KindgebondenBudget,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    public delegate void submitBerekenBVVCompletedEventHandler(object sender, submitBerekenBVVCompletedEventArgs e);

}
