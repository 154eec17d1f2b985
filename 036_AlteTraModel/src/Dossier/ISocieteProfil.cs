/*
 * Declares a company profile, linked to its owning company by IdSociete and by the hidden Societe
 * property.
 */
using System;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
    public interface ISocieteProfil : IProfil
    {
        Guid IdSociete { get; set; }

        //Autres références
        [System.ComponentModel.Browsable(false)]
        ISociete Societe { get; set; }
    }
}
