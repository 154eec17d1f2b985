namespace AlteTra.Orchestra.Model.Autorisations {
   using System;
   using Valdera.Kernel.Collections;
   using Valdera.Kernel.Meta;

   /// <summary>
   /// A right on a menu, a table or a column, granted to roles.
   /// </summary>
   public interface IDroit : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable, IUbiInstanceIdHolder {
      string Code { get; set; }
      string Libelle { get; set; }
      DroitEnum TypeDroit { get; set; }
      string Param1 { get; set; }
      string Param2 { get; set; }
      UbiList<IRole> Roles { get; }
      IAssociationRoleDroit AddRoles(IRole role);
      UbiList<IAssociationRoleDroit> AssociationsRoleDroit { get; }
      IAssociationRoleDroit GetFromAssociationsRoleDroit(Guid idRole);
   }
}
