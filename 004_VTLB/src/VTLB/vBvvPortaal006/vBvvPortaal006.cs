namespace Vtlb.vBvvPortaal006 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.quarevan.nl/shared/basistypes/001")]
    public enum MeldingNiveau {
        
        /// <remarks/>
        informatie,
        
        /// <remarks/>
        waarschuwing,
        
        /// <remarks/>
        fout,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://api.quarevan.nl/bvvPortaal/006")]
    public enum DuurPeriodeInkomen {
        
        /// <remarks/>
        vier_weken,
        
        /// <remarks/>
        maand,
        
        /// <remarks/>
        kwartaal,
        
        /// <remarks/>
        half_jaar,
        
        /// <remarks/>
        jaar,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://api.quarevan.nl/bvvPortaal/006")]
    public enum RechtOpHuurtoeslag {
        
        /// <remarks/>
        ja,
        
        /// <remarks/>
        nee,
        
        /// <remarks/>
        onbekend,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://api.quarevan.nl/bvvPortaal/006")]
    public enum Leefsituatie {
        
        /// <remarks/>
        gehuwd_met_kinderen,
        
        /// <remarks/>
        gehuwd_zonder_kinderen,
        
        /// <remarks/>
        alleenstaand_met_kinderen,
        
        /// <remarks/>
        alleenstaand_zonder_kinderen,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://api.quarevan.nl/bvvPortaal/006")]
    public enum LandIngeschreven {
        
        /// <remarks/>
        u_woont_in_nederland,
        
        /// <remarks/>
        uw_woonadres_is_niet_bekend,
        
        /// <remarks/>
        u_woont_buiten_nederland,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://api.quarevan.nl/bvvPortaal/006")]
    public enum SoortDwanginvordering {
        
        /// <remarks/>
        Beslag,
        
        /// <remarks/>
        Verrekening,
        
        /// <remarks/>
        Inning,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://api.quarevan.nl/bvvPortaal/006", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":BankrekeningViaOverheidsvordering")]
        BankrekeningViaOverheidsvordering,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":InkomenId")]
        InkomenId,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":Toeslag")]
        Toeslag,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":VoorlopigeTeruggaveInkomstenBelasting")]
        VoorlopigeTeruggaveInkomstenBelasting,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://api.quarevan.nl/bvvPortaal/006", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":SchoonNettoPeriodeinkomenExclusiefVakantiegeld")]
        SchoonNettoPeriodeinkomenExclusiefVakantiegeld,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(":SchoonNettoPeriodeinkomenInclusiefVakantiegeld")]
        SchoonNettoPeriodeinkomenInclusiefVakantiegeld,
    }
}
