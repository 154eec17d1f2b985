namespace AlteTra.Orchestra.Model.Autorisations {
   using System;
   using Valdera.Kernel.Meta;

   /// <summary>
   /// The link between a role and a right, with the operations it allows.
   /// </summary>
   public interface IAssociationRoleDroit : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable, IUbiInstanceIdHolder {
      string CodeRole { get; }
      string CodeDroit { get; }
      bool Creation { get; set; }
      bool Modification { get; set; }
      bool Suppression { get; set; }
      bool Lecture { get; set; }
      Guid IdRole { get; set; }
      Guid IdDroit { get; set; }
      IDroit Droit { get; }
      IRole Role { get; }
   }
}
