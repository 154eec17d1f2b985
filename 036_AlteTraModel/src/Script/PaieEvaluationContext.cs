/*
 * Base for script evaluation contexts: from the object that requested the evaluation it works out
 * the Bulletin, Salarie, Etablissement and Societe to expose to scripts. It then bundles them with
 * the optional profile, period, amounts, rate and declaration type into one FonctionsPaie
 * instance. Subclasses read these protected fields when a script asks for a global variable.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Script.Compiler;

namespace AlteTra.Model.Script
{
    public abstract class PaieEvaluationContext : EvaluationContext
    {
        protected readonly IPaieTransactable Demandeur;
        protected readonly IBulletin Bulletin;
        protected readonly ISalarie Salarie;
        protected readonly Dossier.IEtablissement Etablissement;
        protected readonly Dossier.ISociete Societe;
        protected readonly FonctionsPaie FonctionsPaie;

        internal PaieEvaluationContext(
            IPaieTransactable transactable,
            PlanPaie.IProfilModele profil,
            UbiDate dateDebut = null,
            UbiDate dateFin = null,
            decimal? montant1 = null,
            decimal? montant2 = null,
            decimal? pourcentageTaux = null,
            FonctionsPaieDeclarationType declarationType = FonctionsPaieDeclarationType.None)
        {
            Demandeur = transactable;
            // Only the first matching interface is taken, tried in the order IBulletin, ISalarie,
            // IEtablissement, ISociete; a null or unmatched transactable leaves all four null at
            // this point.
            IBulletin bulletin = transactable as IBulletin;
            if (bulletin != null)
            {
                Bulletin = bulletin;
            }
            else
            {
                ISalarie salarie = transactable as ISalarie;
                if (salarie != null)
                {
                    Salarie = salarie;
                }
                else
                {
                    Dossier.IEtablissement etablissement = transactable as Dossier.IEtablissement;
                    if (etablissement != null)
                    {
                        Etablissement = etablissement;
                    }
                    else
                    {
                        Dossier.ISociete societe = transactable as Dossier.ISociete;
                        if (societe != null)
                        {
                            Societe = societe;
                        }
                    }
                }
            }

            // These steps run in this order so values flow downward: an IBulletin yields its
            // Salarie, which then yields the Etablissement; for an IEtablissement transactable,
            // Bulletin and Salarie stay null.
            if (Bulletin != null)
            {
                Salarie = Bulletin.SalariePoste.Salarie;
            }
            if (Salarie != null)
            {
                Etablissement = Salarie.SalariePoste.Etablissement;
            }

            // Unless the transactable was itself an ISociete, Societe comes from the dossier
            // manager; with a null transactable it stays null.
            if (transactable != null && Societe == null)
            {
                Societe = transactable.MainManager.DossierManager.Societe;
            }

            // Built last so it receives the fully resolved chain.
            FonctionsPaie = new FonctionsPaie(Demandeur, Bulletin, Salarie, Etablissement, Societe, profil, dateDebut, dateFin, montant1, montant2, pourcentageTaux, declarationType);
        }

        /// <summary>
        /// Shorthand with no profile, period, amounts, rate or declaration type.
        /// </summary>
        internal PaieEvaluationContext(IPaieTransactable transactable)
            : this(transactable, null, null, null, null, null, null, FonctionsPaieDeclarationType.None)
        {
        }

        public IPaieMainManager MainManager
        {
            get { return Demandeur.MainManager; }
        }
    }
}
