/*
 * Contract of a named group that is itself a sec entity and lists its members as group-member
 * records.
 */
namespace Valdera.Security.Model.Core {
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.IO;

   /// <summary>
   /// définit l'interface de la classe persistante SecurityGroup créée ; 
   /// </summary>
   [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public interface SecurityGroup : SecuritySecEntity {

        // Attributes :
        String Name { get; set;}

        // Links : 
        [Browsable(false)]
        UbiList<SecurityGroupMember> Member {get;}
        SecurityGroupMember GetFromMember(Guid instanceIdGroup);

        /// <summary>
        /// AddGroupMember accepts any SecuritySecEntity, and SecurityGroup is one, so by type a
        /// group can be added as a member of another group.
        /// </summary>
        void AddGroupMember(SecuritySecEntity entity);
    }
}
