/*
 * Declares the parameters object of one salarie poste, combining IParametres, IPaieTransactable
 * and ILogHistoryValueProvider. It carries a helper object, the owning poste as both an
 * IdSalariePoste Guid and a navigation property, and a history list keyed by nomPropriete and
 * dateFinValidite.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Salaries
{
    public interface ISalariePosteParametres : IParametres, IPaieTransactable, ILogHistoryValueProvider
    {
        SalariePosteParametresHelperObject Helper { get; }
        Guid IdSalariePoste { get; set; }

        [Browsable(false)]
        UbiList<ISalariePosteParametresHistorique> SalariePosteParametresHistoriques { get; }
        ISalariePosteParametresHistorique GetFromSalariePosteParametresHistoriques(String nomPropriete, UbiDate dateFinValidite);

        [Browsable(false)]
        ISalariePoste SalariePoste { get; set; }


    }
}
