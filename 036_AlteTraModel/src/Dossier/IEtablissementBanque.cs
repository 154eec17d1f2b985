/*
 * Declares a bank record owned by an establishment: the IBanque members plus the owner's Guid key
 * and hidden object.
 */
namespace AlteTra.Model.Dossier
{
    using System;
    using System.ComponentModel;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Meta;

    public partial interface IEtablissementBanque : IBanque
    {
        Guid IdEtablissement { get; set; }

        [Browsable(false)]
        IEtablissement Etablissement { get; set; }
    }
}
