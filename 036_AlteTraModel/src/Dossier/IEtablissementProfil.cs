/*
 * Declares an establishment's profile: the IProfil members plus a read-only Helper and the owning
 * establishment as both a Guid key and an object.
 */
namespace AlteTra.Model.Dossier
{
    using System;
    using System.ComponentModel;
    using AlteTra.Model.PlanPaie;
    using Valdera.Kernel;
    using Valdera.Kernel.Meta;

    public partial interface IEtablissementProfil : IProfil
    {
        EtablissementProfilHelperObject Helper { get; }
        Guid IdEtablissement { get; set; }

        [Browsable(false)]
        IEtablissement Etablissement { get; set; }
    }
}
