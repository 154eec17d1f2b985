/*
 * Describes the payroll model known to Coala as "PayeII", at the class level. The tree of
 * variables specific to this model is built once, on the first call to _VariablesSpecifiques, and
 * is kept in a static one-slot collection that every later call reads. The class also supplies the
 * map from command names to command classes, the list of classes registered for Sos, the Sos
 * header text, and a factory that creates Paye2 instances.
 */
namespace CalneLia.Kernel.Model.Payroll
{
    using CalneLia.Kernel.Core.Common;
    using CalneLia.Kernel.Core.CoalaType;
    using CalneLia.Kernel.CoalaScript;
    using CalneLia.Kernel.CoalaScript.Type;
    using CalneLia.Kernel.Database.Sos;
    using CalneLia.Kernel.Model.Common;
    using CalneLia.Kernel.Model.Site;

    public sealed class Paye2Class : Modele2Class
    {
        /// <summary>
        /// Static cache that holds the model's specific-variables tiroir; its slot stays null until
        /// the tree is first built.
        /// </summary>
        private static readonly CoalaCollection Litteral__VariablesSpecifiques_1 = new CoalaCollection();

        static Paye2Class()
        {
            // Adds the single empty slot that At_(1) reads and At_put_ later overwrites, so the
            // first call to _VariablesSpecifiques finds null and builds the tree.
            Litteral__VariablesSpecifiques_1.Add(null);
        }

        public override string _NomClasseCoala()
        {
            return "PayeII";
        }

        public override Tiroir _Variables()
        {
            // The result is the base class's variables concatenated with the model's inherited
            // variables.
            return base._Variables().ConcatenerAvec_(_VariablesModeleHeritees());
        }

        public override Tiroir _VariablesSpecifiques()
        {
            CoalaCollection collection = Litteral__VariablesSpecifiques_1;
            Tiroir valeurConstante = (Tiroir) collection.At_(1);
            if (valeurConstante == null)
            {
                // The root "Paye" tiroir is stored in the cache before it is filled. Each child is
                // created with its parent tiroir as the second argument of _Nom_dans_: "Invisible"
                // goes in "Paye", and the variables below go in "Invisible".
                collection.At_put_(1, valeurConstante = Tiroir.tiroirClass._Nom_dans_("Paye", null));
                Tiroir paye = Tiroir.tiroirClass._Nom_dans_("Invisible", valeurConstante);
                VariableObjet.variableObjetClass._Nom_dans_("racine", paye);
                VariableListe.variableListeClass._Nom_dans_("etablissements", paye);
                VariableListe.variableListeClass._Nom_dans_("services", paye);
                VariableListe.variableListeClass._Nom_dans_("salaries", paye);
                VariableListe.variableListeClass._Nom_dans_("individus", paye);
                VariableObjet.variableObjetClass._Nom_dans_("dossier", paye);
                VariableListe.variableListeClass._Nom_dans_("modelesProfil", paye);
                VariableListe.variableListeClass._Nom_dans_("chemin", paye);
                VariableObjet.variableObjetClass._Nom_dans_("parametrage", paye);
                VariableObjet.variableObjetClass._Nom_dans_("parametrageLocal", paye);
                VariableBooleenne.variableBooleenneClass._Nom_dans_("nePasToucher", paye);
                // Both tiroirs are marked non-historical, but only the inner "Invisible" tiroir is
                // hidden by default.
                paye.DevientNonHistorique();
                paye.EstCacheParDefaut_(true);
                valeurConstante.DevientNonHistorique();
            }
            return valeurConstante;
        }

        /// <summary>
        /// Builds a new dictionary on every call, mapping each of the three command names to its
        /// command class.
        /// </summary>
        public override CoalaDictionary _ClassesCommand()
        {
            CoalaDictionary commandes = new CoalaDictionary();
            commandes.AtPut("creerSalarie", CommandeCreerSalarie.commandeCreerSalarieClass);
            commandes.AtPut("modifier", CommandeModifier.commandeModifierClass);
            commandes.AtPut("supprimer", CommandeSupprimer.commandeSupprimerClass);
            return commandes;
        }

        /// <summary>
        /// The 40 passed here is only the starting capacity; the initializer adds 49 entries. The
        /// collection keeps duplicates, so each repeated Coala.coalaClass entry takes its own
        /// position in the list.
        /// </summary>
        public override CoalaCollection _ClassesSos()
        {
            return new CoalaCollection(40)
            {
                VariableChaine.variableChaineClass,
                VariableEntiere.variableEntiereClass,
                VariableEnumeree.variableEnumereeClass,
                VariableReelle.variableReelleClass,
                VariableDate.variableDateClass,
                VariableMoney.variableMoneyClass,
                VariableDuree.variableDureeClass,
                VariableDureeM1.variableDureeM1Class,
                VariableMonnaieDureeM1.variableMonnaieDureeM1Class,
                VariableTableau.variableTableauClass,
                VariableBooleenne.variableBooleenneClass,
                Tiroir.tiroirClass,
                Historique.historiqueClass,
                CoalaDictionary.coalaDictionaryClass,
                Paye2.paye2Class,
                Etablissement2.etablissement2Class,
                Salarie2.salarie2Class,
                Service2.service2Class,
                Profil2.profil2Class,
                Coala.coalaClass,
                Coala.coalaClass,
                Coala.coalaClass,
                FormuleGOO.formuleGOOClass,
                VariableListe.variableListeClass,
                OrderedCollectionSauvee.orderedCollectionSauveeClass,
                Coala.coalaClass,
                VariableRedefinie.variableRedefinieClass,
                ObjetLangageGOO.objetLangageGOOClass,
                Coala.coalaClass,
                Coala.coalaClass,
                ClusterEs.clusterEsClass,
                ReferenceEs.referenceEsClass,
                Coala.coalaClass,
                VariableImage.variableImageClass,
                VariableObjet.variableObjetClass,
                VariableHeureMinute.variableHeureMinuteClass,
                Bulletin2.bulletin2Class,
                LigneBulletin2.ligneBulletin2Class,
                LigneBulletinModele2.ligneBulletinModele2Class,
                EtatPaye2.etatPaye2Class,
                VariableGraphique.variableGraphiqueClass,
                VariableCouleur.variableCouleurClass,
                Individu.individuClass,
                ClarifiedModel.clarifiedModelClass,
                Risk.riskClass,
                SubRisk.subRiskClass,
                Event.eventclass,
                ClarifiedRubrique.clarifiedRubriqueClass,
                CoalaString.coalaStringClass
            };
        }

        /// <summary>
        /// Returns true with no condition, so every instance of this model reports that it can be
        /// referenced.
        /// </summary>
        public override bool _CouldBeReferenced()
        {
            return true;
        }

        public override string _EnteteSos()
        {
            // Fixed header string that the model supplies for Sos.
            return "Coala Paye II";
        }

        /// <summary>
        /// Class-side factory: each call returns a new, separate Paye2 object.
        /// </summary>
        public override object NewInstance()
        {
            return new Paye2();
        }
    }
}
