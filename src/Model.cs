using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("youdao-fanyi", Namespace="", IsNullable=false)]
public class youdaofanyi {
    
    private byte errorCodeField;
    
    private string queryField;
    
    private youdaofanyiTranslation translationField;
    
    private youdaofanyiBasic basicField;
    
    private youdaofanyiExplain[] webField;

    public byte errorCode {
        get {
            return this.errorCodeField;
        }
        set {
            this.errorCodeField = value;
        }
    }

    public string query {
        get {
            return this.queryField;
        }
        set {
            this.queryField = value;
        }
    }

    public youdaofanyiTranslation translation {
        get {
            return this.translationField;
        }
        set {
            this.translationField = value;
        }
    }

    public youdaofanyiBasic basic {
        get {
            return this.basicField;
        }
        set {
            this.basicField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("explain", IsNullable=false)]
    public youdaofanyiExplain[] web {
        get {
            return this.webField;
        }
        set {
            this.webField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class youdaofanyiBasic {
    
    private string phoneticField;
    
    private string[] explainsField;

    public string phonetic {
        get {
            return this.phoneticField;
        }
        set {
            this.phoneticField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("ex", IsNullable=false)]
    public string[] explains {
        get {
            return this.explainsField;
        }
        set {
            this.explainsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class youdaofanyiExplain {
    
    private string keyField;
    
    private string[] valueField;

    public string key {
        get {
            return this.keyField;
        }
        set {
            this.keyField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("ex", IsNullable=false)]
    public string[] value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class youdaofanyiTranslation {
    
    private string paragraphField;

    public string paragraph {
        get {
            return this.paragraphField;
        }
        set {
            this.paragraphField = value;
        }
    }
}
