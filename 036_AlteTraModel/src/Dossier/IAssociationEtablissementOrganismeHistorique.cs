/*
 * Keeps a dated history entry for an establishment, with its organismes held as one string and a
 * start date and end-of-validity date bounding the period.
 */
namespace AlteTra.Model.Dossier
{
    using AlteTra.Model.Main;
    using Valdera.Kernel.DateTime;
    using System;
    using System.ComponentModel;

    #region IAssociationEtablissementOrganismeHistorique

    public interface IAssociationEtablissementOrganismeHistorique : IPaieTransactable
    {
        string Organismes { get; set; }

        UbiDate DateDebut { get; set; }

        UbiDate DateFinValidite { get; set; }

        Guid IdEtablissement { get; set; }

        [Browsable(false)]
        IEtablissement Etablissement { get; set; }
    }

    #endregion
}
