/*
 * Declares a social contract attached to one salarie poste, combining IContratSocial with
 * IPaieTransactable. It links to its poste and to an IDossierContratSocial through Guid ids paired
 * with Browsable(false) navigation properties, and keeps its own history list keyed by
 * nomPropriete and dateFinValidite.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Model.Salaries
{
    public interface ISalariePosteContratSocial : IContratSocial, IPaieTransactable
    {
        Guid IdSalariePoste { get; set; }
        Guid IdDossierContratSocial { get; set; }
        /// <summary>
        /// The four counts are Int32?, so null stays distinct from zero.
        /// </summary>
        Int32? NombreAdultes { get; set; }
        Int32? NombreAutres { get; set; }
        Int32? NombreEnfants { get; set; }

        Int32? NombreAyantsDroitCalculCotisation { get; set; }

        [Browsable(false)]
        IDossierContratSocial DossierContratSocial { get; set; }

        [Browsable(false)]
        UbiList<ISalariePosteContratSocialHistorique> SalariePosteContratSocialHistoriques { get; }
        ISalariePosteContratSocialHistorique GetFromSalariePosteContratSocialHistoriques(String nomPropriete, UbiDate dateFinValidite);


        [Browsable(false)]
        ISalariePoste SalariePoste { get; set; }


    }
}
