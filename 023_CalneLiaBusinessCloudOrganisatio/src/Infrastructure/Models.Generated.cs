/*
 * Plain data types that Newtonsoft.Json maps to and from the service's JSON, all internal to this
 * assembly and free of logic. JSON members match properties by name, ignoring case. Enum
 * properties marked with StringEnumConverter travel as names, not numbers, and absent values leave
 * non-nullable properties at defaults such as Guid.Empty. The alias at the top makes System.Guid
 * resolve to the global System namespace but imports nothing, so unqualified names such as Type
 * refer to types of these namespaces. Several types share one shape but stay distinct and cannot
 * be assigned to one another.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    using System = global::System;

    // The service models that the organisation client reads and writes, with the members it uses.

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class AccountSettings4
    {
        /// <summary>
        /// A setting without AccountId in the JSON deserializes with Guid.Empty rather than
        /// failing.
        /// </summary>
        public System.Guid AccountId { get; set; }
        public string Key { get; set; }
        /// <summary>
        /// Value is a plain string. Any structure in it is the caller's to parse, with Schema kept
        /// beside it as a string too.
        /// </summary>
        public string Value { get; set; }
        public string OwnerId { get; set; }
        /// <summary>
        /// The mode is read and written by name, and a name that SettingsReadWriteMode lacks makes
        /// deserialization throw.
        /// </summary>
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Models.SettingsReadWriteMode ReadMode { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Models.SettingsReadWriteMode WriteMode { get; set; }
        public string Schema { get; set; }
        /// <summary>
        /// When missing, CreatedAt stays default(DateTimeOffset). UpdatedAt below is nullable and
        /// stays null when absent.
        /// </summary>
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
    }

    /// <summary>
    /// Same members as AccountSettings4 and V1GetAccountSettingResponseModel. A change to one shape
    /// is not carried to the others, and values move between them only property by property.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class AccountSettings5
    {
        public System.Guid AccountId { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public string OwnerId { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Models.SettingsReadWriteMode ReadMode { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Models.SettingsReadWriteMode WriteMode { get; set; }
        public string Schema { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
    }

    /// <summary>
    /// The same setting members again, as a response type of its own.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class V1GetAccountSettingResponseModel
    {
        public System.Guid AccountId { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public string OwnerId { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Models.SettingsReadWriteMode ReadMode { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Models.SettingsReadWriteMode WriteMode { get; set; }
        public string Schema { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
    }

    /// <summary>
    /// User-level counterpart of the account settings: UserId replaces AccountId, and the other
    /// members are the same.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class UserSettings4
    {
        public System.Guid UserId { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public string OwnerId { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Models.SettingsReadWriteMode ReadMode { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Models.SettingsReadWriteMode WriteMode { get; set; }
        public string Schema { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
    }

    /// <summary>
    /// Same members as UserSettings4. User holds this type, while V2GetUserByIdResponseModel holds
    /// UserSettings4.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class UserSettings6
    {
        public System.Guid UserId { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public string OwnerId { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Models.SettingsReadWriteMode ReadMode { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Models.SettingsReadWriteMode WriteMode { get; set; }
        public string Schema { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
    }

    /// <summary>
    /// Setting shape keyed by ProductSubscriptionId; Anonymous18 holds a collection of these.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class Settings2
    {
        public System.Guid ProductSubscriptionId { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public string OwnerId { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Models.SettingsReadWriteMode ReadMode { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Models.SettingsReadWriteMode WriteMode { get; set; }
        public string Schema { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
    }

    /// <summary>
    /// A user's sign-in link. Every member is optional, UserId included.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class UserAuths4
    {
        public System.Guid? UserId { get; set; }
        public string ProviderId { get; set; }
        public string ProviderType { get; set; }
        public string PrincipalId { get; set; }
        public System.DateTimeOffset? LastLogin { get; set; }
        /// <summary>
        /// Nullable here, unlike the setting and licence types, where CreatedAt is always a value.
        /// </summary>
        public System.DateTimeOffset? CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
    }

    /// <summary>
    /// ProductLicenses, ProductLicenses2 and Licenses carry the same members: licence ID, product,
    /// licence type as a string, expiry and owning subscription.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class ProductLicenses
    {
        public System.Guid Id { get; set; }
        public string Product { get; set; }
        public string ProductLicenseType { get; set; }
        /// <summary>
        /// Expires is not nullable. A licence missing it reads as the minimum DateTimeOffset, which
        /// compares earlier than any real expiry.
        /// </summary>
        public System.DateTimeOffset Expires { get; set; }
        public System.Guid ProductSubscriptionId { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
    }

    /// <summary>
    /// Element type of Anonymous4.ProductLicenses.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class ProductLicenses2
    {
        public System.Guid Id { get; set; }
        public string Product { get; set; }
        public string ProductLicenseType { get; set; }
        public System.DateTimeOffset Expires { get; set; }
        public System.Guid ProductSubscriptionId { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
    }

    /// <summary>
    /// Element type of V1GetProductSubscriptionAndLicensesByIdResponseModel.Licenses.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class Licenses
    {
        public System.Guid Id { get; set; }
        public string Product { get; set; }
        public string ProductLicenseType { get; set; }
        public System.DateTimeOffset Expires { get; set; }
        public System.Guid ProductSubscriptionId { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
    }

    /// <summary>
    /// Product instance shape. Anonymous4 has the same members except for the licence element type
    /// and the type of ProductType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class Anonymous11
    {
        public System.Guid Id { get; set; }
        public System.Guid AccountId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid TenantId { get; set; }
        public string ProductCode { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Trial is nullable, so false and a missing value stay apart. Conflict is a plain bool
        /// that reads false when absent.
        /// </summary>
        public bool? Trial { get; set; }
        public bool Conflict { get; set; }
        /// <summary>
        /// Null when the JSON leaves the list out. An empty JSON list gives an empty collection.
        /// </summary>
        public System.Collections.Generic.ICollection<ProductLicenses> ProductLicenses { get; set; }
        /// <summary>
        /// The licence type codes come as a plain string list alongside the full licence objects.
        /// </summary>
        public System.Collections.Generic.ICollection<string> ProductLicenseTypeCodes { get; set; }
        /// <summary>
        /// Type is found in these namespaces, not as System.Type, because System is only aliased.
        /// Being nullable, a missing or null value reads as null, and the converter writes the name
        /// otherwise.
        /// </summary>
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public Type? ProductType { get; set; }
        /// <summary>
        /// Status is not nullable, so a missing status reads as the enum's zero value.
        /// </summary>
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Enums.ProductInstanceStatus Status { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        /// <summary>
        /// DeletedAt and DeletedBy are both optional and null when absent.
        /// </summary>
        public System.DateTimeOffset? DeletedAt { get; set; }
        public string DeletedBy { get; set; }
    }

    /// <summary>
    /// Same members as Anonymous11, except that licences are ProductLicenses2 and ProductType is
    /// Type2.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class Anonymous4
    {
        public System.Guid Id { get; set; }
        public System.Guid AccountId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid TenantId { get; set; }
        public string ProductCode { get; set; }
        public string Name { get; set; }
        public bool? Trial { get; set; }
        public bool Conflict { get; set; }
        public System.Collections.Generic.ICollection<ProductLicenses2> ProductLicenses { get; set; }
        public System.Collections.Generic.ICollection<string> ProductLicenseTypeCodes { get; set; }
        /// <summary>
        /// Type2 is found the same way as Type in Anonymous11: in these namespaces, not in System.
        /// </summary>
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public Type2? ProductType { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Enums.ProductInstanceStatus Status { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        public System.DateTimeOffset? DeletedAt { get; set; }
        public string DeletedBy { get; set; }
    }

    /// <summary>
    /// User shape with profile fields only. V2GetUserByIdResponseModel adds settings and sign-in
    /// links, and User adds settings alone.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class Anonymous14
    {
        public System.Guid Id { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Initials { get; set; }
        public string Locale { get; set; }
        public string ExternalId { get; set; }
        public string ExternalSource { get; set; }
        public string Platform { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
    }

    /// <summary>
    /// Full user read: profile fields plus settings and sign-in links. Each collection is null when
    /// absent from the JSON.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class V2GetUserByIdResponseModel
    {
        public System.Guid Id { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Initials { get; set; }
        public string Locale { get; set; }
        public string ExternalId { get; set; }
        public string ExternalSource { get; set; }
        public string Platform { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        public System.Collections.Generic.ICollection<UserSettings4> UserSettings { get; set; }
        /// <summary>
        /// Only this user shape has a UserAuths collection.
        /// </summary>
        public System.Collections.Generic.ICollection<UserAuths4> UserAuths { get; set; }
    }

    /// <summary>
    /// Same profile fields as Anonymous14, with a UserSettings6 collection and no sign-in links.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class User
    {
        public System.Guid Id { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Initials { get; set; }
        public string Locale { get; set; }
        public string ExternalId { get; set; }
        public string ExternalSource { get; set; }
        public string Platform { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        public System.Collections.Generic.ICollection<UserSettings6> UserSettings { get; set; }
    }

    /// <summary>
    /// The user sits nested under one User member, not at the top of the JSON object.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class V1RecordUserLoginByJWTResponseModel
    {
        /// <summary>
        /// Null when the response has no User member.
        /// </summary>
        public User User { get; set; }
    }

    /// <summary>
    /// Product subscription shape with a Settings2 collection.
    /// V1GetProductSubscriptionAndLicensesByIdResponseModel has the same scalar members, with
    /// Licenses in place of Settings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class Anonymous18
    {
        public System.Guid Id { get; set; }
        public System.Guid AccountId { get; set; }
        /// <summary>
        /// ManagingAccountId is a string while AccountId is a Guid, so it is not checked as a GUID
        /// when read.
        /// </summary>
        public string ManagingAccountId { get; set; }
        public string SubscriptionId { get; set; }
        public string Origin { get; set; }
        public string BackOfficeId { get; set; }
        public string BackOfficeSource { get; set; }
        /// <summary>
        /// Read and written by the names of ProductSubscriptionStatus; an unknown name makes
        /// deserialization throw.
        /// </summary>
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Enums.ProductSubscriptionStatus Status { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        public System.Collections.Generic.ICollection<Settings2> Settings { get; set; }
    }

    /// <summary>
    /// Subscription with its licences. Unlike Anonymous18, it keeps the JSON members it has no
    /// property for.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class V1GetProductSubscriptionAndLicensesByIdResponseModel
    {
        public System.Guid Id { get; set; }
        public System.Guid AccountId { get; set; }
        public string ManagingAccountId { get; set; }
        public string SubscriptionId { get; set; }
        public string Origin { get; set; }
        public string BackOfficeId { get; set; }
        public string BackOfficeSource { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public global::CalneLia.BusinessCloud.Organisation.Enums.ProductSubscriptionStatus Status { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        public System.Collections.Generic.ICollection<Licenses> Licenses { get; set; }
        /// <summary>
        /// JsonExtensionData gathers every JSON member without a matching property into
        /// AdditionalProperties when reading and writes them out again when serializing, so unknown
        /// fields survive a round trip.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties { get; set; }
    }

    /// <summary>
    /// Address shape: ID and audit fields, then postcode, state, city, country, county and two
    /// address lines, all optional strings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class Anonymous34
    {
        public System.Guid Id { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        public string Postcode { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string County { get; set; }
        public string Line1 { get; set; }
        public string Line2 { get; set; }
    }

    /// <summary>
    /// Account shape with an AccountSettings4 collection and extension data for members without a
    /// property.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class V1GetAccountByExternalIdAndSourceResponseModel
    {
        public System.Guid Id { get; set; }
        public System.Guid UserId { get; set; }
        public string ExternalId { get; set; }
        public string ExternalSource { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        public System.DateTimeOffset? DeletedAt { get; set; }
        public string DeletedBy { get; set; }
        public System.Collections.Generic.ICollection<AccountSettings4> AccountSettings { get; set; }
        /// <summary>
        /// Unknown account members land here, as in the subscription type above.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties { get; set; }
    }

    /// <summary>
    /// Same members as the external-ID account type; only the settings element type,
    /// AccountSettings5, differs.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class V1GetAccountByOwnerEmailResponseModel
    {
        public System.Guid Id { get; set; }
        public System.Guid UserId { get; set; }
        public string ExternalId { get; set; }
        public string ExternalSource { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        public System.DateTimeOffset? DeletedAt { get; set; }
        public string DeletedBy { get; set; }
        public System.Collections.Generic.ICollection<AccountSettings5> AccountSettings { get; set; }
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties { get; set; }
    }

    /// <summary>
    /// Business shape. AccountId is its only nullable Guid, so a business can come without an
    /// account.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class V2GetBusinessByIdResponseModel
    {
        public System.Guid Id { get; set; }
        public string Name { get; set; }
        public System.DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        /// <summary>
        /// Null when absent, whereas Id reads as Guid.Empty.
        /// </summary>
        public System.Guid? AccountId { get; set; }
        public string ExternalId { get; set; }
        public string ExternalSource { get; set; }
        public string Website { get; set; }
        public string Telephone { get; set; }
        public string TaxNumber { get; set; }
        public string RegistrationNumber { get; set; }
        public string Mobile { get; set; }
        public System.Collections.Generic.ICollection<BusinessSettings4> BusinessSettings { get; set; }
        /// <summary>
        /// Keeps unmapped business members, as in the account types.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties { get; set; }
    }

    /// <summary>
    /// A single nullable Guid named Token, null when the response leaves it out.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class Response115
    {
        public System.Guid? Token { get; set; }
    }

    /// <summary>
    /// Request body for applying a product setting. Value and Schema are sent as strings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class V1ApplyTenantProductSettingRequestModel
    {
        /// <summary>
        /// Both mode enums have only Public, which is the zero value, so a new model already
        /// carries Public for reading and writing.
        /// </summary>
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public V1ApplyTenantProductSettingRequestModelReadMode ReadMode { get; set; }
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public V1ApplyTenantProductSettingRequestModelWriteMode WriteMode { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// IsActive is a plain bool and reads false unless set.
        /// </summary>
        public bool IsActive { get; set; }
        public string Schema { get; set; }
    }

    /// <summary>
    /// Invitation request. Roles go in as a collection of Roles.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class V1CreateUserAccountInviteRequestModel
    {
        public string IssuedBy { get; set; }
        public string Email { get; set; }
        public string Locale { get; set; }
        /// <summary>
        /// Nullable, so a null AutoAccept stays apart from false.
        /// </summary>
        public bool? AutoAccept { get; set; }
        public AccountPermissions2 AccountPermissions { get; set; }
        public System.Collections.Generic.ICollection<Roles> Roles { get; set; }
    }

    /// <summary>
    /// Two permission flags. AccountPermissions4 has the same members and serves the update
    /// request.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class AccountPermissions2
    {
        public bool SubscriptionManagement { get; set; }
        public bool UserManagement { get; set; }
    }

    /// <summary>
    /// Used by V1UpdateAccountUserRequestModel; both flags default to false.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class AccountPermissions4
    {
        public bool SubscriptionManagement { get; set; }
        public bool UserManagement { get; set; }
    }

    /// <summary>
    /// Role assignment with every member optional. RolesAdded2 and RolesRemoved2 share the exact
    /// shape.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class Roles
    {
        public System.Guid? ProductInstanceId { get; set; }
        public System.Guid? BusinessId { get; set; }
        public System.Guid? RoleId { get; set; }
        public string RoleName { get; set; }
        public System.Guid? TenantId { get; set; }
        public string ProductCode { get; set; }
    }

    /// <summary>
    /// Entry type of V1UpdateAccountUserRequestModel.RolesAdded.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class RolesAdded2
    {
        public System.Guid? ProductInstanceId { get; set; }
        public System.Guid? BusinessId { get; set; }
        public System.Guid? RoleId { get; set; }
        public string RoleName { get; set; }
        public System.Guid? TenantId { get; set; }
        public string ProductCode { get; set; }
    }

    /// <summary>
    /// Entry type of V1UpdateAccountUserRequestModel.RolesRemoved.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class RolesRemoved2
    {
        public System.Guid? ProductInstanceId { get; set; }
        public System.Guid? BusinessId { get; set; }
        public System.Guid? RoleId { get; set; }
        public string RoleName { get; set; }
        public System.Guid? TenantId { get; set; }
        public string ProductCode { get; set; }
    }

    /// <summary>
    /// Login record request. All four members are optional, so an empty object is a valid value of
    /// this type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class V1RecordUserLoginByJWTRequestModel
    {
        public System.Guid? TenantId { get; set; }
        public string ProductCode { get; set; }
        public System.Guid? BusinessId { get; set; }
        public string Platform { get; set; }
    }

    /// <summary>
    /// User update holding the permissions plus separate lists of roles added and removed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class V1UpdateAccountUserRequestModel
    {
        public AccountPermissions4 AccountPermissions { get; set; }
        public System.Collections.Generic.ICollection<RolesAdded2> RolesAdded { get; set; }
        public System.Collections.Generic.ICollection<RolesRemoved2> RolesRemoved { get; set; }
    }

    /// <summary>
    /// With StringEnumConverter on the properties, Public is written as its EnumMember value, not
    /// as 0.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum V1ApplyTenantProductSettingRequestModelReadMode
    {
        /// <summary>
        /// EnumMember sets the JSON text for the member; here it equals the member name.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = @"Public")]
        Public = 0,
    }

    /// <summary>
    /// Same single member as the read-mode enum, but a separate type, so a value of one needs a
    /// cast to become the other.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum V1ApplyTenantProductSettingRequestModelWriteMode
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Public")]
        Public = 0,
    }
}
