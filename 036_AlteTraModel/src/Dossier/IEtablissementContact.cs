/*
 * Declares a contact person of an establishment, adding the owner's key and object and an
 * EstContactDUCS flag to IPersonne.
 */
namespace AlteTra.Model.Dossier
{
    using System;
    using System.ComponentModel;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Meta;

    public partial interface IEtablissementContact : IPersonne
    {
        Guid IdEtablissement { get; set; }
        
        [Browsable(false)]
        IEtablissement Etablissement { get; set; }

        bool EstContactDUCS { get; set; }
    }
}
