namespace Valdera.Security.Model.Core {
using System;
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.IO;
using Valdera.Security.Model.Main;

   /// <summary>
   /// définit l'interface de la classe persistante SbfLogin créée ; 
   /// fonction(s) de la table Login:
   ///     Type : type
   ///     Code : login
   ///     SMS : SMS
   /// </summary>
   public interface SbfLogin : ISecuritySecurityTransactable {
      /// <summary>
      /// The login type, the login code and the SMS value come from the Login table columns listed
      /// above.
      /// </summary>
      Int32 Type { get; }
      String Code { get; }
      String SMS { get; }
                /// <summary>
                /// Read only like the other members, so a login is not modified through this
                /// interface.
                /// </summary>
                Boolean NewsLetter { get; }
  }
}
