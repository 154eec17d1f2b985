/*
 * Declares an establishment's settings, combining IParametres with ILogHistoryValueProvider. It
 * adds a Helper object, the owner's key and object, and a history list keyed by property name and
 * end-of-validity date.
 */
namespace AlteTra.Model.Dossier
{
    using System;
    using System.ComponentModel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;
    using AlteTra.Model.Outils;
    using Valdera.Kernel;
    using AlteTra.Model.Main;

    public partial interface IEtablissementParametres : IParametres, ILogHistoryValueProvider
    {
        /// <summary>
        /// Get-only, so callers use whatever helper instance the implementation supplies.
        /// </summary>
        EtablissementParametresHelperObject Helper { get; }
        Guid IdEtablissement { get; set; }

        [Browsable(false)]
        UbiList<IEtablissementParametresHistorique> EtablissementParametresHistoriques { get; }

        IEtablissementParametresHistorique GetFromEtablissementParametresHistoriques(string nomPropriete, UbiDate dateFinValidite);

        [Browsable(false)]
        IEtablissement Etablissement { get; set; }
    }
}
