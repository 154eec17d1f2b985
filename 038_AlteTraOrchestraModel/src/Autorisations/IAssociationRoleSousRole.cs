namespace AlteTra.Orchestra.Model.Autorisations {
   using System;
   using Valdera.Kernel.Meta;

   /// <summary>
   /// The link between a role and a role it includes.
   /// </summary>
   public interface IAssociationRoleSousRole : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable, IUbiInstanceIdHolder {
      string CodeRole { get; }
      string CodeSousRole { get; }
      Guid IdRole { get; set; }
      Guid IdSousRole { get; set; }
      IRole Role { get; }
      IRole SousRole { get; }
   }
}
