/*
 * Declares an establishment address: the IAdresse members, the owner as both an IdEtablissement
 * key and an Etablissement object, and a history list looked up by property name and
 * end-of-validity date.
 */
namespace AlteTra.Model.Dossier
{
    using System;
    using System.ComponentModel;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;

    public partial interface IEtablissementAdresse : IAdresse
    {
        Guid IdEtablissement { get; set; }

        [Browsable(false)]
        UbiList<IEtablissementAdresseHistorique> EtablissementAdresseHistoriques { get; }

        IEtablissementAdresseHistorique GetFromEtablissementAdresseHistoriques(string nomPropriete, UbiDate dateFinValidite);

        [Browsable(false)]
        IEtablissement Etablissement { get; set; }
    }
}
