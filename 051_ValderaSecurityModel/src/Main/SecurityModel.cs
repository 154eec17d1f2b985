/*
 * Defines the abstract root world for the security model, plus shared domains and remote service
 * constants. The constructor names the world "Security", registers two enum domains, imports the
 * Main and Core packages, and turns on sub-object creation and scope mode. Subclasses supply the
 * two manager models and set the static Instance.
 */
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Security.Model.Core;
using UbiCSharpEnum = Valdera.Kernel.Domains.UbiCSharpEnum;
using UbiDomain = Valdera.Kernel.Meta.UbiDomain;
using UbiPermission = Valdera.Kernel.Security.UbiPermission;
using UbiString = Valdera.Kernel.Core.UbiString;

namespace Valdera.Security.Model.Main
{
    public abstract class SecurityModel : UbiBaseWorld
    {
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public static readonly UbiDomain LongStringTypeDomain = UbiString.DefaultDomain;
        /// <summary>
        /// Same object as LongStringTypeDomain: both refer to UbiString.DefaultDomain.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public static readonly UbiDomain LongStringTypeNullableDomain = UbiString.DefaultDomain;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public static readonly UbiDomain UbiPermissionDomain = UbiDomain.ForType(typeof(UbiPermission));
        public abstract SecurityMainManagerModel SecurityMainManagerModel { get; }
        public abstract SecurityCoreManagerModel SecurityCoreModel { get; }

        protected SecurityModel()
            : base("Security", "")
        {
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(SecurityAuditEventType), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(SecurityCivilityType), false));
			AddImportedPackage("Valdera.Security.Model.Main");
			AddImportedPackage("Valdera.Security.Model.Core");
			AutoCreateSubObjects = true;
            UseScopeMode = true;
        }

        /// <summary>
        /// Only a subclass can assign it, and it stays null until one does.
        /// </summary>
        public static SecurityModel Instance { get; protected set; }
    }

    /// <summary>
    /// Static readonly fields rather than constants, so referencing assemblies read the values at
    /// run time instead of copying them in at compile time.
    /// </summary>
    public static class SecurityRemoteServiceRegistration
    {
        public static readonly int DefaultPort = 8112;
        public static readonly string ServiceName = "Ubiquis.Security";
    }
}
