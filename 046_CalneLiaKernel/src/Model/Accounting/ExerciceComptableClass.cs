/*
 * Describes the accounting-period object type to the CoalaScript kernel. It supplies the map from
 * command names to command classes, the class list returned by _ClassesSos, the header text and
 * class name, a default and a maximum duration, and the named variables its instances carry. The
 * variable layout is built once by _VariablesSpecifiques and cached in a static one-slot
 * collection that the static constructor seeds with null. _ToutesVariables then places that layout
 * ahead of the inherited variables, and NewInstance creates the runtime ExerciceComptable object
 * with its FecCounter set to 0.
 */
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Commun;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// Sealed subclass of ObjetLangageGOOClass that overrides its class-level hooks; both fields
    /// are static, so every instance shares the same cached data.
    /// </summary>
    public sealed class ExerciceComptableClass : ObjetLangageGOOClass
    {
        /// <summary>
        /// Cache for the Tiroir built by _VariablesSpecifiques. The static constructor adds a
        /// single null element, and a null read at At_(1) signals that the layout still has to be
        /// built.
        /// </summary>
        private static readonly CoalaCollection Litteral__VariablesSpecifiques_1;
        /// <summary>
        /// Choice list for the monnaieDefaut enumerated variable, holding the Franc and Euro
        /// currency symbols in that order.
        /// </summary>
        private static readonly CoalaCollection Litteral__VariablesSpecifiques_2;

        /// <summary>
        /// Builds a fresh dictionary on each call, so a caller that changes the result does not
        /// affect later calls. Keys are command names and values are the commands' static class
        /// objects; for example, looking up "supprimer" yields
        /// CommandeSupprimer.commandeSupprimerClass.
        /// </summary>
        public override CoalaDictionary _ClassesCommand()
        {
            var obj = new CoalaDictionary();
            obj.AtPut("creerCompte", CommandeCreerCompte.commandeCreerCompteClass);
            obj.AtPut("creerLigne", CommandeCreerLigne.commandeCreerLigneClass);
            obj.AtPut("creerJournal", CommandeCreerJournal.commandeCreerJournalClass);
            obj.AtPut("modifier", CommandeModifier.commandeModifierClass);
            obj.AtPut("supprimer", CommandeSupprimer.commandeSupprimerClass);
            return obj;
        }

        /// <summary>
        /// Also rebuilt on every call, with entries kept in the order written. The initial capacity
        /// of 60 matches the number of entries in the initializer, which is 20 rows of three.
        /// </summary>
        public override CoalaCollection _ClassesSos()
        {
            var obj = new CoalaCollection(60)
            {
                VariableChaine.variableChaineClass, VariableEntiere.variableEntiereClass, VariableEnumeree.variableEnumereeClass,
                VariableReelle.variableReelleClass, VariableDate.variableDateClass, VariableMoney.variableMoneyClass,
                VariableDuree.variableDureeClass, VariableDureeM1.variableDureeM1Class, VariableMonnaieDureeM1.variableMonnaieDureeM1Class,
                VariableTableau.variableTableauClass, VariableBooleenne.variableBooleenneClass, Tiroir.tiroirClass,
                Historique.historiqueClass, CoalaDictionary.coalaDictionaryClass, FormuleGOO.formuleGOOClass,
                Feuille.feuilleClass, Tabulation.tabulationClass, Coala.coalaClass,
                Rubrique.rubriqueClass, PlanDeRubrique.planDeRubriqueClass, ModelesComptables.modelesComptablesClass,
                ExerciceComptable.exerciceComptableClass, PlanComptable.planComptableClass, ListeJournaux.listeJournauxClass,
                ObjectEs.objectEsClass, Compte.compteClass, CompteCollectif.compteCollectifClass,
                JournalModele.journalModeleClass, Journal.journalClass, Balance.balanceClass,
                Lot.lotClass, LigneComptable.ligneComptableClass, LigneComptableDeGestion.ligneComptableDeGestionClass,
                LigneDeBalance.ligneDeBalanceClass, Coala.coalaClass, ObjectEs.objectEsClass,
                Coala.coalaClass, LigneLot.ligneLotClass, VariableListe.variableListeClass,
                OrderedCollectionSauvee.orderedCollectionSauveeClass, VariableRedefinie.variableRedefinieClass, EtatComptable.etatComptableClass,
                EtatStdComptable.etatStdComptableClass, CaseDeFeuille.caseDeFeuilleClass, LigneDeBalanceCollectif.ligneDeBalanceCollectifClass,
                ClusterEs.clusterEsClass, ReferenceEs.referenceEsClass, DescripteurDeChamps.descripteurDeChampsClass,
                Coala.coalaClass, RepartitionAnalytique.repartitionAnalytiqueClass, VariableImage.variableImageClass,
                LigneComptableArrondi.ligneComptableArrondiClass, LigneRCP.ligneRCPClass, VariableObjet.variableObjetClass,
                VariableHeureMinute.variableHeureMinuteClass, ObjetLangageGOO.objetLangageGOOClass, CoalaString.coalaStringClass,
                VariableGraphique.variableGraphiqueClass, VariableCouleur.variableCouleurClass, LigneJournalEvenement.ligneJournalEvtClass,
                LigneParamLibelleFactureElectronique.ligneParamLibelleFactureElectroniqueClass, LigneCorrespondanceHtTva.ligneCorrespondanceHtTvaClass, LigneParamIncrementation.ligneParamIncrementationClass
            };
            return obj;
        }

        /// <summary>
        /// Always true for this type, whatever the instance.
        /// </summary>
        public override bool _CouldBeReferenced()
        {
            return true;
        }

        /// <summary>
        /// Fixed header text for this type, returned unchanged on every call.
        /// </summary>
        public override string _EnteteSos()
        {
            return "GOO Comptabilite";
        }

        /// <summary>
        /// Default duration as the plain number 12; the method itself carries no unit.
        /// </summary>
        public int _DureeExoDefaut()
        {
            return 12;
        }

        /// <summary>
        /// Upper bound paired with _DureeExoDefaut: 24, twice the default. Nothing in this class
        /// compares a duration against it, so any check happens in the caller.
        /// </summary>
        public int _DureeExoMax()
        {
            return 24;
        }

        /// <summary>
        /// Matches the name of the ExerciceComptable type that NewInstance creates.
        /// </summary>
        public override string _NomClasseCoala()
        {
            return "ExerciceComptable";
        }

        /// <summary>
        /// ConcatenerAvec_ is called on the specific Tiroir, so this class's own variables come
        /// ahead of those returned by base._Variables().
        /// </summary>
        public override Tiroir _ToutesVariables()
        {
            return _VariablesSpecifiques().ConcatenerAvec_(base._Variables());
        }

        /// <summary>
        /// Builds the layout once, on demand. On the first call slot 1 of the cache is null, so a
        /// Tiroir named exerciceComptable is created, stored in the cache and filled by the
        /// _Nom_dans_ calls, each of which takes it as its last argument. Later calls skip the
        /// block and return the same cached Tiroir, so every caller shares one object.
        /// </summary>
        public override Tiroir _VariablesSpecifiques()
        {
            var blockResult = Litteral__VariablesSpecifiques_1;
            Tiroir __VariablesSpecifiques_1;
            // Null means the layout has not been built yet; once stored, the slot is not reset
            // anywhere in this class.
            if (blockResult.At_(1) == null)
            {
                // The Tiroir is stored in the cache in the same expression that creates it, so the
                // cache already holds it while the declarations below run.
                blockResult.At_put_(1, __VariablesSpecifiques_1 = Tiroir.tiroirClass._Nom_dans_("exerciceComptable", null));
                // Enumerated default currency with the shown label, its choices taken from
                // Litteral__VariablesSpecifiques_2 and a line count of 0. The boolean flags are
                // passed positionally, in the order given by the method name.
                VariableEnumeree.variableEnumereeClass._Nom_intitule_obligatoire_affiche_aSaisir_nbLignes_historique_champs_dans_("monnaieDefaut", "Monnaie par défaut :", false, false, true, 0, false, Litteral__VariablesSpecifiques_2, __VariablesSpecifiques_1);
                VariableDate.variableDateClass._Nom_dans_("dateDebut", __VariablesSpecifiques_1);
                VariableDate.variableDateClass._Nom_dans_("dateFin", __VariablesSpecifiques_1);
                VariableDate.variableDateClass._Nom_dans_("dateDebutMoins1", __VariablesSpecifiques_1);
                VariableDate.variableDateClass._Nom_dans_("dateFinMoins1", __VariablesSpecifiques_1);
                VariableDate.variableDateClass._Nom_dans_("dateDebutMoins2", __VariablesSpecifiques_1);
                VariableDate.variableDateClass._Nom_dans_("dateFinMoins2", __VariablesSpecifiques_1);
                VariableChaine.variableChaineClass._Nom_dans_("repertoire", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("estVerrouille", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("estClos", __VariablesSpecifiques_1);
                VariableEntiere.variableEntiereClass._Nom_dans_("tailleCodeCompte", __VariablesSpecifiques_1);
                VariableEntiere.variableEntiereClass._Nom_dans_("tailleCodeCompteAux", __VariablesSpecifiques_1);
                VariableEntiere.variableEntiereClass._Nom_dans_("tailleLibelleCompte", __VariablesSpecifiques_1);
                VariableEntiere.variableEntiereClass._Nom_dans_("tailleCodeJournal", __VariablesSpecifiques_1);
                VariableEntiere.variableEntiereClass._Nom_dans_("tailleLibelleJournal", __VariablesSpecifiques_1);
                VariableEntiere.variableEntiereClass._Nom_dans_("tailleMontantLigne", __VariablesSpecifiques_1);
                VariableEntiere.variableEntiereClass._Nom_dans_("tailleLibelleLigne", __VariablesSpecifiques_1);
                // The declaring call returns the variable, which lets ClasseElement be set to
                // "Dossier" on it directly. This is the only variable in the list that gets a
                // ClasseElement.
                VariableObjet.variableObjetClass._Nom_dans_("dossier", __VariablesSpecifiques_1).ClasseElement = "Dossier";
                VariableBooleenne.variableBooleenneClass._Nom_dans_("codesCompteEnMajuscule", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("toutEnMajuscule", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("codesEnMajuscule", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("prendreEnCompteJournaux", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("planComptable", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("planDeJournaux", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("journauxModeles", __VariablesSpecifiques_1);
                VariableEntiere.variableEntiereClass._Nom_dans_("nbLignes", __VariablesSpecifiques_1);
                VariableListe.variableListeClass._Nom_dans_("lignes", __VariablesSpecifiques_1);
                VariableChaine.variableChaineClass._Nom_dans_("datesExercice", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("nouvelEtatComptable", __VariablesSpecifiques_1);
                VariableListe.variableListeClass._Nom_dans_("lots", __VariablesSpecifiques_1);
                VariableListe.variableListeClass._Nom_dans_("balancesArchivees", __VariablesSpecifiques_1);
                VariableListe.variableListeClass._Nom_dans_("objetsBalancesArchivees", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("exercicePrecedent", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("creerExercicePrecedent", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("exerciceSuivant", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("creerExerciceSuivant", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("viderCache", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("balanceArchiveeSupprimee", __VariablesSpecifiques_1);
                VariableChaine.variableChaineClass._Nom_dans_("importerFichier", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("restructurerLignes", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("casserBalances", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("mettreAJourEtats", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("testMotDePasse", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("supprimerJournauxEnDouble", __VariablesSpecifiques_1);
                VariableEntiere.variableEntiereClass._Nom_dans_("prochainNumero", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("lignesRCP", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("maigrir", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("initialiserPlans", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("importOptimise", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("estToutBloque", __VariablesSpecifiques_1);
                // Sits after estToutBloque and before invaliderEtats, so whatever this call
                // applies to the Tiroir happens at this point in the sequence. Moving it would
                // change which declarations come before it.
                __VariablesSpecifiques_1.DevientNonHistorique();
                VariableBooleenne.variableBooleenneClass._Nom_dans_("invaliderEtats", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("editeurLettrage", __VariablesSpecifiques_1);
                // Distinct from the estVerrouille declared earlier, because the two names differ
                // in case.
                VariableBooleenne.variableBooleenneClass._Nom_dans_("EstVerrouille", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("EstVerrouilleForce", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("convertirLesLots", __VariablesSpecifiques_1);
                VariableDate.variableDateClass._Nom_dans_("dateCloture", __VariablesSpecifiques_1);
                VariableListe.variableListeClass._Nom_dans_("etats", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("lignesSupprimees", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("comptesSupprimes", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("tiersSupprimes", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("journauxSupprimes", __VariablesSpecifiques_1);
                VariableChaine.variableChaineClass._Nom_dans_("nouvelleBalanceArchivee", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("revision", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("ouvrirOpenRevision", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("fermerRevision", __VariablesSpecifiques_1);
                VariableListe.variableListeClass._Nom_dans_("lstLogs", __VariablesSpecifiques_1);
                VariableListe.variableListeClass._Nom_dans_("_journalEvenements", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("mettreAJourComptaCol", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("exporterConnecteurCloud", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("importerConnecteurCloud", __VariablesSpecifiques_1);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("alreadyPublished", __VariablesSpecifiques_1);
                VariableObjet.variableObjetClass._Nom_dans_("CorrespondanceComptesMDP00", __VariablesSpecifiques_1);
            }

            // Read back from the cache on both paths, so the first call and later calls return the
            // same object. The cast relies on slot 1 holding a Tiroir, and only this method writes
            // that private slot.
            __VariablesSpecifiques_1 = (Tiroir)blockResult.At_(1);
            return __VariablesSpecifiques_1;
        }

        /// <summary>
        /// Each call creates a new ExerciceComptable and sets its FecCounter to 0 before returning
        /// it as object.
        /// </summary>
        public override object NewInstance()
        {
            var exerciceComptable = new ExerciceComptable();
            exerciceComptable.FecCounter = 0;
            return exerciceComptable;
        }

        /// <summary>
        /// Runs before the class is first used, so both collections exist before
        /// _VariablesSpecifiques reads them. The cache gets one null element so that At_(1) finds
        /// an empty slot on the first call.
        /// </summary>
        static ExerciceComptableClass()
        {
            Litteral__VariablesSpecifiques_1 = new CoalaCollection();
            Litteral__VariablesSpecifiques_1.Add(null);
            Litteral__VariablesSpecifiques_2 = new CoalaCollection();
            Litteral__VariablesSpecifiques_2.Add(CoalaCurrency.Franc.Symbol);
            Litteral__VariablesSpecifiques_2.Add(CoalaCurrency.Euro.Symbol);
        }

        /// <summary>
        /// Empty, since all data this class uses lives in its static fields.
        /// </summary>
        public ExerciceComptableClass()
        {
        }
    }
}
