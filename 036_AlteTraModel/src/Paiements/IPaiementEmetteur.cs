/*
 * One issuing account within an IPaiement, linked back by IdPaiement and Paiement. It carries bank
 * codes, IBAN, BIC, an address, a Siret and an optional NormeSEPA, plus byte arrays for CFONB and
 * SEPA files and a bordereau printout. Its IPaiementSalarie list is searched by employee id, and
 * InitialiseEdition takes a header record and an error container by ref.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Paiements
{
    public interface IPaiementEmetteur : IPaieTransactable
    {
        string CleRIB
        {
            get;
            set;
        }

        string CodeBanque
        {
            get;
            set;
        }

        string CodeGuichet
        {
            get;
            set;
        }

        string NoCompte
        {
            get;
            set;
        }

        string NoEmetteur
        {
            get;
            set;
        }

        byte[] FichierCFONB
        {
            get;
            set;
        }

        Guid IdPaiement
        {
            get;
            set;
        }

        byte[] EditionBordereau
        {
            get;
            set;
        }

        string LibelleCompte
        {
            get;
            set;
        }

        string LibelleEtablissement
        {
            get;
            set;
        }

        string DomiciliationEtablissement
        {
            get;
            set;
        }

        string IBAN
        {
            get;
            set;
        }

        string CodeBIC
        {
            get;
            set;
        }

        byte[] FichierSEPA
        {
            get;
            set;
        }

        string NumeroVoie
        {
            get;
            set;
        }

        string Complement
        {
            get;
            set;
        }

        string CodePostal
        {
            get;
            set;
        }

        string Ville
        {
            get;
            set;
        }

        string CodePaysISO2
        {
            get;
            set;
        }

        string Siret
        {
            get;
            set;
        }

        FormatSEPA? NormeSEPA
        {
            get;
            set;
        }

        [Browsable(false)]
        UbiList<IPaiementSalarie> PaiementsSalarie
        {
            get;
        }

        /// <summary>
        /// Looks up by salarié id, not by instance id as IPaiement.GetFromPaiementsEmetteur does;
        /// IPaiementsManager.GetPaiementSalarieBySK takes this emitter's id plus the same salarié
        /// id.
        /// </summary>
        IPaiementSalarie GetFromPaiementsSalarie(Guid idSalarie);

        [Browsable(false)]
        IPaiement Paiement
        {
            get;
            set;
        }

        /// <summary>
        /// UbiErrorContainer is passed by ref, so the implementation may replace the caller's
        /// container instance, not only add to it; GetFichierCFONB and GetFichierSEPA below do the
        /// same.
        /// </summary>
        void InitialiseEdition(IEditionEntetePaiement editionEntetePaiement, ref UbiErrorContainer errors);

        byte[] GetFichierCFONB(ref UbiErrorContainer errors);

        byte[] GetFichierSEPA(ref UbiErrorContainer errors);
    }
}
