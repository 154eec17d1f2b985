/*
 * Flat, non-persisted view of a company database for the assistant columns. It carries no
 * UbiPersistence attribute, unlike the other administration types. It mirrors read-only
 * IBaseSociete values such as Code, PeriodeEnCours, NbSalaries and Valide as settable properties,
 * and adds display strings.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;

namespace AlteTra.Orchestra.Model.Administration
{
    /// <summary>
    /// Classe permettant d'obtenir les informations voulues qui correspondent aux colonnes des assistants
    /// Cette classe n'est pas persistable
    /// </summary>
    
    public interface IBaseSocieteDto
    {
        String CodeClientIsis { get; set; }

        String Code { get; set; }

        String RaisonSociale { get; set; }

        String PeriodeEnCours { get; set; }

        int NbSalaries { get; set; }

        String CodeConventionCollective { get; set; }

        String Version { get; set; }

        StatutAssistanceEnum StatutAssistance { get; set;}

        bool Valide { get; set; }

        bool TousSalariesValides { get; set; }

        UbiDate DateCreationDossier { get; set; }

        /// <summary>
        /// The Valide and TousSalariesValides flags each get an image string and a tooltip string
        /// for display.
        /// </summary>
        String ImageDossierValide { get; set; }

        String ToolTipImageDossierValide { get; set; }

        String ImageTousSalariesValides { get; set; }

        String ToolTipImageTousSalariesValides { get; set; }
    }
}
