/*
 * Contract of an audit record holding a timestamp, event text and type, XML data and an IP string,
 * optionally tied to a user.
 */
namespace Valdera.Security.Model.Core {
using System;
using System.ComponentModel;
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.IO;
using Valdera.Security.Model.Main;

   /// <summary>
   /// définit l'interface de la classe persistante SecurityAudit créée ; 
   /// </summary>
   [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public interface SecurityAudit : ISecuritySecurityTransactable {

        // Attributes :
        Guid? InstanceIdUser {get; set;}
        /// <summary>
        /// InstanceIdUser is nullable, so an audit row can exist with no user id.
        /// </summary>
        UbiTimestamp TimeStamp {get; set;}

        String Event {get; set;}

        XmlDocument Data {get; set;}
        /// <summary>
        /// EventType is the byte enum SecurityAuditEventType, whose members are Login with the
        /// value 0 and Other with the value 10.
        /// </summary>
        SecurityAuditEventType EventType {get; set;}
        String IP {get; set;}

        // Links : 
        [Browsable(false)]
        SecurityUser User {get; set;}
    }
}
