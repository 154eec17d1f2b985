/*
 * Declares payment settings for a social contract at an establishment: DUCS periodicity and
 * payment mode, a payment day and its periodicity, and a population code and type. It links to the
 * contract, the establishment and an optional paying establishment, each by Guid and by hidden
 * object.
 */
namespace AlteTra.Model.Dossier
{
    using System;
    using System.ComponentModel;
    using AlteTra.Model.DeclarationDUCS;
    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Meta;

    public partial interface IParametrageVersementContratSocial : IPaieTransactable
    {
        /// <summary>
        /// Takes another instance of the same interface as its source.
        /// </summary>
        void Copie(IParametrageVersementContratSocial source);

        PeriodiciteDUCSEnum Periodicite { get; set; }
        string CodePopulation { get; set; }
        string TypePopulation { get; set; }
        ModePaiementDUCSEnum ModePaiement { get; set; }
        int JourPaiement { get; set; }
        PeriodiciteMensuelleEnum DatePaiementPeriodicite { get; set; }

        Guid IdDossierContratSocial { get; set; }
        Guid IdEtablissement { get; set; }
        /// <summary>
        /// Nullable, unlike IdEtablissement, so the paying establishment may be left unset; both
        /// keys name IEtablissement objects.
        /// </summary>
        Guid? IdEtablissementPayeur { get; set; }

        [Browsable(false)]
        IEtablissement Etablissement { get; set; }

        [Browsable(false)]
        IEtablissement EtablissementPayeur { get; set; }

        [Browsable(false)]
        IDossierContratSocial DossierContratSocial { get; set; }
    }
}
