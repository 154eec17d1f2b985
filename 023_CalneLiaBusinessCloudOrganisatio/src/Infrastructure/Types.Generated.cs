namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using CalneLia.Core;
    using System = global::System;
    using TheAttributes = global::System.ComponentModel.DataAnnotations;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum Type
    {
        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_Compliance")]
        CM_All_Clients_Compliance = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_Services")]
        CM_All_Clients_Services = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Compliance")]
        CM_Client_Compliance = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Services")]
        CM_Client_Services = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Services_Client_Pays")]
        CM_Client_Services_Client_Pays = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"Support")]
        Support = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"PE_Accountants")]
        PE_Accountants = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"ApiBusinessToBusiness")]
        ApiBusinessToBusiness = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Clients_CoPilot")]
        CM_Clients_CoPilot = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_CoPilot")]
        CM_All_Clients_CoPilot = 9,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum Type2
    {
        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_Compliance")]
        CM_All_Clients_Compliance = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_Services")]
        CM_All_Clients_Services = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Compliance")]
        CM_Client_Compliance = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Services")]
        CM_Client_Services = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Services_Client_Pays")]
        CM_Client_Services_Client_Pays = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"Support")]
        Support = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"PE_Accountants")]
        PE_Accountants = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"ApiBusinessToBusiness")]
        ApiBusinessToBusiness = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Clients_CoPilot")]
        CM_Clients_CoPilot = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_CoPilot")]
        CM_All_Clients_CoPilot = 9,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum Type3
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Tenant")]
        Tenant = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"User")]
        User = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"Business")]
        Business = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"Account")]
        Account = 3,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum Type4
    {
        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_Compliance")]
        CM_All_Clients_Compliance = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_Services")]
        CM_All_Clients_Services = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Compliance")]
        CM_Client_Compliance = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Services")]
        CM_Client_Services = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Services_Client_Pays")]
        CM_Client_Services_Client_Pays = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"Support")]
        Support = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"PE_Accountants")]
        PE_Accountants = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"ApiBusinessToBusiness")]
        ApiBusinessToBusiness = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Clients_CoPilot")]
        CM_Clients_CoPilot = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_CoPilot")]
        CM_All_Clients_CoPilot = 9,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum Type5
    {
        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_Compliance")]
        CM_All_Clients_Compliance = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_Services")]
        CM_All_Clients_Services = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Compliance")]
        CM_Client_Compliance = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Services")]
        CM_Client_Services = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Services_Client_Pays")]
        CM_Client_Services_Client_Pays = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"Support")]
        Support = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"PE_Accountants")]
        PE_Accountants = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"ApiBusinessToBusiness")]
        ApiBusinessToBusiness = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Clients_CoPilot")]
        CM_Clients_CoPilot = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_CoPilot")]
        CM_All_Clients_CoPilot = 9,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum UserAuths2ProviderType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"CloudId")]
        CloudId = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"SageId")]
        SageId = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"Google")]
        Google = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"Facebook")]
        Facebook = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"Jwt")]
        Jwt = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"User")]
        User = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"Other")]
        Other = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"Jalmelio")]
        Jalmelio = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"EE")]
        EE = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"Veldenix")]
        Veldenix = 9,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum UserAuths5ProviderType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"CloudId")]
        CloudId = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"SageId")]
        SageId = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"Google")]
        Google = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"Facebook")]
        Facebook = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"Jwt")]
        Jwt = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"User")]
        User = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"Other")]
        Other = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"Jalmelio")]
        Jalmelio = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"EE")]
        EE = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"Veldenix")]
        Veldenix = 9,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum UserAuthsProviderType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"CloudId")]
        CloudId = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"SageId")]
        SageId = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"Google")]
        Google = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"Facebook")]
        Facebook = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"Jwt")]
        Jwt = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"User")]
        User = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"Other")]
        Other = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"Jalmelio")]
        Jalmelio = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"EE")]
        EE = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"Veldenix")]
        Veldenix = 9,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum V1AcceptUserAccountInvitationRequestModelProviderType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"CloudId")]
        CloudId = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"SageId")]
        SageId = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"Google")]
        Google = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"Facebook")]
        Facebook = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"Jwt")]
        Jwt = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"User")]
        User = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"Other")]
        Other = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"Jalmelio")]
        Jalmelio = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"EE")]
        EE = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"Veldenix")]
        Veldenix = 9,

    }
}

#pragma warning restore 1591
