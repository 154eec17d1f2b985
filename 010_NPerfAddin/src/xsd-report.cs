using System.Xml.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class report {
    
    private start startField;
    
    private test[] testField;
    
    private end endField;
    
    private string nameField;
    
    private string categField;
    
    public start start {
        get {
            return this.startField;
        }
        set {
            this.startField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("test")]
    public test[] test {
        get {
            return this.testField;
        }
        set {
            this.testField = value;
        }
    }
    
    public end end {
        get {
            return this.endField;
        }
        set {
            this.endField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string categ {
        get {
            return this.categField;
        }
        set {
            this.categField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class start {
    
    private date dateField;
    
    private time timeField;
    
    public date date {
        get {
            return this.dateField;
        }
        set {
            this.dateField = value;
        }
    }
    
    public time time {
        get {
            return this.timeField;
        }
        set {
            this.timeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class date {
    
    private string formatField;
    
    private string valField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string format {
        get {
            return this.formatField;
        }
        set {
            this.formatField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string val {
        get {
            return this.valField;
        }
        set {
            this.valField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class time {
    
    private string formatField;
    
    private string valField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string format {
        get {
            return this.formatField;
        }
        set {
            this.formatField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string val {
        get {
            return this.valField;
        }
        set {
            this.valField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class test {
    
    private string descriptionField;
    
    private target[] targetsField;
    
    private platform platformField;
    
    private commandline[] commandlineField;
    
    private result resultField;
    
    private string nameField;
    
    private testExecuted executedField;
    
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("target", IsNullable=false)]
    public target[] targets {
        get {
            return this.targetsField;
        }
        set {
            this.targetsField = value;
        }
    }
    
    public platform platform {
        get {
            return this.platformField;
        }
        set {
            this.platformField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("commandline")]
    public commandline[] commandline {
        get {
            return this.commandlineField;
        }
        set {
            this.commandlineField = value;
        }
    }
    
    public result result {
        get {
            return this.resultField;
        }
        set {
            this.resultField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public testExecuted executed {
        get {
            return this.executedField;
        }
        set {
            this.executedField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class target {
    
    private targetThreaded threadedField;
    
    private bool threadedFieldSpecified;
    
    private string valueField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public targetThreaded threaded {
        get {
            return this.threadedField;
        }
        set {
            this.threadedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool threadedSpecified {
        get {
            return this.threadedFieldSpecified;
        }
        set {
            this.threadedFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class platform {
    
    private os osField;
    
    private processor processorField;
    
    private string[] hardwareField;
    
    private string environmentField;
    
    private string nameField;
    
    private string remoteField;
    
    private string capspoolField;
    
    public os os {
        get {
            return this.osField;
        }
        set {
            this.osField = value;
        }
    }
    
    public processor processor {
        get {
            return this.processorField;
        }
        set {
            this.processorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("hardware")]
    public string[] hardware {
        get {
            return this.hardwareField;
        }
        set {
            this.hardwareField = value;
        }
    }
    
    public string environment {
        get {
            return this.environmentField;
        }
        set {
            this.environmentField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string remote {
        get {
            return this.remoteField;
        }
        set {
            this.remoteField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string capspool {
        get {
            return this.capspoolField;
        }
        set {
            this.capspoolField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class os {
    
    private string typeField;
    
    private string nameField;
    
    private string versionField;
    
    private string distributionField;
    
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public string version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
    
    public string distribution {
        get {
            return this.distributionField;
        }
        set {
            this.distributionField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class processor {
    
    private frequency[] frequencyField;
    
    private string archField;
    
    [System.Xml.Serialization.XmlElementAttribute("frequency")]
    public frequency[] frequency {
        get {
            return this.frequencyField;
        }
        set {
            this.frequencyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string arch {
        get {
            return this.archField;
        }
        set {
            this.archField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class frequency {
    
    private string unitField;
    
    private string cpufreqField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string unit {
        get {
            return this.unitField;
        }
        set {
            this.unitField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string cpufreq {
        get {
            return this.cpufreqField;
        }
        set {
            this.cpufreqField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class commandline {
    
    private string rankField;
    
    private string timeField;
    
    private string durationField;
    
    private string valueField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string rank {
        get {
            return this.rankField;
        }
        set {
            this.rankField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string time {
        get {
            return this.timeField;
        }
        set {
            this.timeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string duration {
        get {
            return this.durationField;
        }
        set {
            this.durationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class result {
    
    private success successField;
    
    private compiletime compiletimeField;
    
    private executiontime executiontimeField;
    
    private performance performanceField;
    
    private string errorlogField;
    
    private log[] logField;
    
    public success success {
        get {
            return this.successField;
        }
        set {
            this.successField = value;
        }
    }
    
    public compiletime compiletime {
        get {
            return this.compiletimeField;
        }
        set {
            this.compiletimeField = value;
        }
    }
    
    public executiontime executiontime {
        get {
            return this.executiontimeField;
        }
        set {
            this.executiontimeField = value;
        }
    }
    
    public performance performance {
        get {
            return this.performanceField;
        }
        set {
            this.performanceField = value;
        }
    }
    
    public string errorlog {
        get {
            return this.errorlogField;
        }
        set {
            this.errorlogField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("log")]
    public log[] log {
        get {
            return this.logField;
        }
        set {
            this.logField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class end {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
public enum testExecuted {
    
    yes,
    
    no,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
public enum targetThreaded {
    
    @true,
    
    @false,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class success {
    private successPassed passedField;

    private string stateField;

    private successHasTimedOut hasTimedOutField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public successPassed passed {
        get {
            return this.passedField;
        }
        set {
            this.passedField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string state {
        get {
            return this.stateField;
        }
        set {
            this.stateField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public successHasTimedOut hasTimedOut {
        get {
            return this.hasTimedOutField;
        }
        set {
            this.hasTimedOutField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
public enum successPassed {
    
    yes,
    
    no,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
public enum successHasTimedOut {
    
    @true,
    
    @false,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class compiletime {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class executiontime {
    private string unitField;

    private string mesureField;

    private executiontimeIsRelevant isRelevantField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string unit {
        get {
            return this.unitField;
        }
        set {
            this.unitField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string mesure {
        get {
            return this.mesureField;
        }
        set {
            this.mesureField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public executiontimeIsRelevant isRelevant {
        get {
            return this.isRelevantField;
        }
        set {
            this.isRelevantField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
public enum executiontimeIsRelevant {
    
    @true,
    
    @false,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class performance {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/report")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/report", IsNullable=false)]
public class log {
}
