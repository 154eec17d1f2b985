/*
 * Contract of a membership record joining a group to a sec entity, both by instance id and by
 * settable link.
 */
namespace Valdera.Security.Model.Core {
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.IO;
using Valdera.Security.Model.Main;

   /// <summary>
   /// définit l'interface de la classe persistante SecurityGroupMember créée ; 
   /// </summary>
   [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public interface SecurityGroupMember : ISecuritySecurityTransactable {

        // Auto Links : 
        Guid InstanceIdGroup { get; set;}
        Guid InstanceIdSecEntity { get; set;}

        /// <summary>
        /// Because SecEntity is typed SecuritySecEntity, the member can itself be a SecurityGroup.
        /// </summary>
        [Browsable(false)]
        SecuritySecEntity SecEntity { get;set;}

        [Browsable(false)]
        SecurityGroup Group { get;set;}
    }
}
