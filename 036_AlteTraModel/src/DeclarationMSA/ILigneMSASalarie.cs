/*
 * Declares the employee identity shared by every salarie-level MSA line. It covers activity code,
 * date of birth, establishment and employee identifiers, and names, each paired with a mirror of
 * the same type suffixed Initial or Initiale.
 */
using System;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.DeclarationMSA
{
    public interface ILigneMSASalarie : ILigneMSAAncetre, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
    {
        #region Properties
        string CodeActiviteProfessionnelle { get; set; }
        string CodeActiviteProfessionnelleInitial { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateNaissance { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateNaissanceInitiale { get; set; }
        /// <summary>
        /// IdentifiantEtablissement is a string, whereas IMSASalarie links to its establishment
        /// through the Guid IdMSAEtablissement.
        /// </summary>
        string IdentifiantEtablissement { get; set; }
        string IdentifiantEtablissementInitial { get; set; }
        string IdentifiantSalarie { get; set; }
        string IdentifiantSalarieInitial { get; set; }

        string NomSalarie { get; set; }
        string NomSalarieInitial { get; set; }

        string PrenomSalarie { get; set; }
        string PrenomSalarieInitial { get; set; }
        #endregion
    }
}
