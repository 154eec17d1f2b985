/*
 * Contract of an ACL target. It names its target by an instance id plus a factory string rather
 * than a typed link, so by signature the target can be an object of any kind.
 */
namespace Valdera.Security.Model.Core {
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.IO;
using Valdera.Security.Model.Main;

   /// <summary>
   /// définit l'interface de la classe persistante SecurityAclTarget créée ; 
   /// </summary>
   [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public interface SecurityAclTarget : ISecuritySecurityTransactable {

        // Attributes :
        Guid InstanceIdACL {get; set;}
        Guid InstanceIdTarget {get; set;}
        String FactoryTarget {get; set;}

        // Links : 
        [Browsable(false)]
        UbiList<SecurityAcl> Acl {get;}
        /// <summary>
        /// Acl is a list, yet GetFromAcl takes no argument and returns a single ACL.
        /// </summary>
        SecurityAcl GetFromAcl();
    }
}
