/*
 * Declares one AT rate line of an establishment, with its own history list and a link to the owner
 * by Guid and by object.
 */
namespace AlteTra.Model.Dossier 
{
    using System;
    using System.ComponentModel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;
    using AlteTra.Model.Main;

    public partial interface IEtablissementTauxAT : IPaieTransactable
    {
        /// <summary>
        /// CodeRisque, CodeBureau and TauxAT are the three values IEtablissement.GetFromTauxAT
        /// takes to find a line; SectionAT is not among them.
        /// </summary>
        string CodeRisque { get; set; }

        decimal TauxAT { get; set; }

        string CodeBureau { get; set; }

        string SectionAT { get; set; }
    
        Guid IdEtablissement { get; set; }

        [Browsable(false)]
        UbiList<IEtablissementTauxATHistorique> EtablissementTauxATHistoriques { get; }

        IEtablissementTauxATHistorique GetFromEtablissementTauxATHistoriques(string nomPropriete, UbiDate dateFinValidite);

        [Browsable(false)]
        IEtablissement Etablissement { get; set; }
    }
}
