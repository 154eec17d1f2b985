/*
 * Declares the transactable user-role link, which also carries an instance id and exposes a code,
 * a Guid id and the linked object for each end.
 */
namespace AlteTra.Orchestra.Model.Autorisations {
   using System;
   using Valdera.Kernel.Meta;
   using AlteTra.Orchestra.Model.Administration;

   /// <summary>
   /// The link between a user and a role.
   /// </summary>
   public interface IAssociationUtilisateurRole : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable, IUbiInstanceIdHolder {
      string CodeUtilisateur { get; }
      string CodeRole { get; }
      /// <summary>
      /// Only the two Guid ids can be set; the codes and linked objects are read-only.
      /// </summary>
      Guid IdUtilisateur { get; set; }
      Guid IdRole { get; set; }
      IRole Role { get; }
      IUtilisateur Utilisateur { get; }
   }
}
