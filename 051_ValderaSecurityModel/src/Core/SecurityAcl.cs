/*
 * Contract of an ACL: its ACEs are read as a list through Ace or one at a time by ACL id,
 * alongside a settable ACL target.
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
   /// définit l'interface de la classe persistante SecurityAcl créée ; 
   /// </summary>
   [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public interface SecurityAcl : ISecuritySecurityTransactable {

        // Links : 
        [Browsable(false)]
        UbiList<SecurityAce> Ace {get;}
        SecurityAce GetFromAce(Guid instanceIdACL);

        /// <summary>
        /// AclTarget is a single settable link here, while SecurityAclTarget exposes its ACLs as a
        /// list.
        /// </summary>
        [Browsable(false)]
        SecurityAclTarget AclTarget {get; set;}
    }
}
