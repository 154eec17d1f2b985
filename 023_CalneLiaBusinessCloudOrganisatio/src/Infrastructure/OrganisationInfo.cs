#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 612 // Disable "CS0612 '...' is obsolete"
#pragma warning disable 1573 // Disable "CS1573 Parameter '...' has no matching param tag in the XML comment for '...'"
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member '...'"

namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    using System = global::System;

    #region Enumeration

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum CountryCode
    {

        [System.Runtime.Serialization.EnumMember(Value = @"GB")] GB = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"IE")] IE = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"US")] US = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"CA")] CA = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"FR")] FR = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"DE")] DE = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"ES")] ES = 6,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum CountryCode2
    {

        [System.Runtime.Serialization.EnumMember(Value = @"GB")] GB = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"IE")] IE = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"US")] US = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"CA")] CA = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"FR")] FR = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"DE")] DE = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"ES")] ES = 6,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum RelationshipType
    {

        [System.Runtime.Serialization.EnumMember(Value = @"Accountant")] Accountant = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"Client")] Client = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"ProductConnectedTo")] ProductConnectedTo = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"ProductConnectedFrom")] ProductConnectedFrom = 3,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum RelationshipType2
    {

        [System.Runtime.Serialization.EnumMember(Value = @"Accountant")] Accountant = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"Client")] Client = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"ProductConnectedTo")] ProductConnectedTo = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"ProductConnectedFrom")] ProductConnectedFrom = 3,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum RelationshipType3
    {

        [System.Runtime.Serialization.EnumMember(Value = @"Accountant")] Accountant = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"Client")] Client = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"ProductConnectedTo")] ProductConnectedTo = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"ProductConnectedFrom")] ProductConnectedFrom = 3,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum Relationships2RelationshipType
    {

        [System.Runtime.Serialization.EnumMember(Value = @"Accountant")] Accountant = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"Client")] Client = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"ProductConnectedTo")] ProductConnectedTo = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"ProductConnectedFrom")] ProductConnectedFrom = 3,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum RelationshipsRelationshipType
    {

        [System.Runtime.Serialization.EnumMember(Value = @"Accountant")] Accountant = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"Client")] Client = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"ProductConnectedTo")] ProductConnectedTo = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"ProductConnectedFrom")] ProductConnectedFrom = 3,

    }

    #endregion
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  612
#pragma warning restore  472
#pragma warning restore  114
#pragma warning restore  108
