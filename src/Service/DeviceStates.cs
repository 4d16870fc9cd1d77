namespace DrariLin.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public enum DEV_USE_STATE : int {
        
        [System.Xml.Serialization.XmlEnumAttribute("Inactive")]
        Inactive = 0,
        
        [System.Xml.Serialization.XmlEnumAttribute("Normal")]
        Normal = 1,
        
        [System.Xml.Serialization.XmlEnumAttribute("CountAndDate")]
        CountAndDate = 2,
        
        [System.Xml.Serialization.XmlEnumAttribute("Authorization")]
        Authorization = 3,
        
        [System.Xml.Serialization.XmlEnumAttribute("InfoNoCorrect")]
        InfoNoCorrect = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public enum DEV_STATE : int {
        
        [System.Xml.Serialization.XmlEnumAttribute("NoExist")]
        NoExist = 0,
        
        [System.Xml.Serialization.XmlEnumAttribute("Normal")]
        Normal = 1,
        
        [System.Xml.Serialization.XmlEnumAttribute("NoAllowedActive")]
        NoAllowedActive = 2,
        
        [System.Xml.Serialization.XmlEnumAttribute("BlackList")]
        BlackList = 3,
        
        [System.Xml.Serialization.XmlEnumAttribute("NeedActive")]
        NeedActive = 4,
        
        [System.Xml.Serialization.XmlEnumAttribute("EncryptErr")]
        EncryptErr = 5,
        
        [System.Xml.Serialization.XmlEnumAttribute("CountAndDate")]
        CountAndDate = 6,
        
        [System.Xml.Serialization.XmlEnumAttribute("Authorization")]
        Authorization = 7,
        
        [System.Xml.Serialization.XmlEnumAttribute("WriteAll")]
        WriteAll = 8,
    }
}
