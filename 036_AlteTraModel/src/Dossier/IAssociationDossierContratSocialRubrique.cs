/*
 * Declares a payroll-transactable link between a dossier social contract and a pay heading,
 * holding both Guid keys with navigation properties hidden from browsing.
 */
namespace AlteTra.Model.Dossier
{
    using AlteTra.Model.Main;
    using System;
    using System.ComponentModel;

    #region IAssociationDossierContratSocialRubrique

    public interface IAssociationDossierContratSocialRubrique : IPaieTransactable
    {
        Guid IdDossierContratSocial { get; set; }

        [Browsable(false)]
        IDossierContratSocial DossierContratSocial { get; }

        Guid IdRubrique { get; set; }

        [Browsable(false)]
        PlanPaie.IRubrique Rubrique { get; }
    }

    #endregion
}
