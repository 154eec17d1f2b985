/*
 * Declares a company's parameter set, linked to its company by IdSociete and by the hidden Societe
 * property, and exposing a read-only helper object.
 */
using System;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
    public interface ISocieteParametres : IParametres
    {
        SocieteParametresHelperObject Helper { get; }
        Guid IdSociete { get; set; }

        //Autres références
        [System.ComponentModel.Browsable(false)]
        ISociete Societe { get; set; }
    }
}
