/*
 * Base of the script's variable declarations. A Variable holds its display and entry settings in
 * fields. It gives neutral answers (no fields, no enumeration, every value valid) that its kinds
 * override. It moves its settings through three routes: a dictionary for the edit form, the
 * serializer for storage, and Copie. VariableClass is the matching factory: it builds a
 * declaration in a drawer through _Nom_dans_ and then sets the remaining settings on it.
 */
using System;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.DatabaseSos;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Xml;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A variable declaration of a class: its name, label, help text, the interval its values
    /// must fall in, and how its values are shown and saved.
    /// </summary>
    public class Variable : Tiroir
    {
        protected string intitule;
        protected string intervalle;
        /// <summary>
        /// Starts at 1; affiche, aSaisir and remanente start true and obligatoire false.
        /// </summary>
        protected internal int nbLignes = 1;
        protected internal bool obligatoire;
        protected internal bool affiche = true;
        protected internal bool aSaisir = true;
        protected bool remanente = true;

        public override CoalaClass ThisClass
        {
            get { return tiroirClass; }
        }

        public string Intitule
        {
            get { return intitule; }
            set { intitule = value; }
        }

        public virtual int NbLignes
        {
            get { return nbLignes; }
            set { nbLignes = value; }
        }

        public virtual int NbChampLigne
        {
            get { return 0; }
            // Fixed at 0 here: the setter discards the value until a kind overrides both.
            set { }
        }

        public virtual bool MatchSurDebut
        {
            get { return false; }
            set { }
        }

        public virtual int NbValeurs
        {
            get { return 0; }
        }

        public override void Initialize()
        {
            base.Initialize();
            // Runs after the base setup, so this declaration ends with estTiroir false whatever
            // the base set.
            estTiroir = false;
        }

        /// <summary>
        /// The interval the values must fall in, as "[min, max[" parts; null for none.
        /// </summary>
        public string Intervalle()
        {
            return intervalle;
        }

        public void Intervalle_(string unIntervalle)
        {
            intervalle = unIntervalle;
        }

        /// <summary>
        /// True when the value is kept from one date to the next.
        /// </summary>
        public bool Remanente()
        {
            return remanente;
        }

        public virtual string SqlClass()
        {
            // Asks the class object for the SQL class of this variable's Type; the class object
            // must be a TiroirClass or the cast throws.
            return ((TiroirClass)ThisClass)._SqlClass_(Type);
        }

        public virtual bool EstEnumeree()
        {
            return false;
        }

        public virtual bool EstCadreeAGauche()
        {
            return true;
        }

        public virtual int TailleMinValeur()
        {
            return 1;
        }

        public virtual object GetEnumeration()
        {
            return null;
        }

        public virtual CoalaCollection GetChamps()
        {
            return new CoalaCollection();
        }

        /// <summary>
        /// This and the variants below all return GetChamps and ignore their model, view, class and
        /// date arguments, so a kind that overrides only GetChamps changes them all.
        /// </summary>
        public virtual CoalaCollection GetChampsForModel_(EditeurGOO aModel)
        {
            return GetChamps();
        }

        public virtual CoalaCollection GetChampsForModel_objet_(EditeurGOO aModel, ObjetGOO obj)
        {
            return GetChamps();
        }

        public virtual CoalaCollection GetChampsForView_(object aView)
        {
            return GetChamps();
        }

        public virtual CoalaCollection GetEnumerationFor_at_(GroupeDeClasses aClass, int aDate)
        {
            return GetChamps();
        }

        /// <summary>
        /// Position, from 1, of the value among the fields; 0 when absent.
        /// </summary>
        public virtual int IndexPourValeur_(string uneChaine)
        {
            // Adds one to the collection's position: with fields [a, b], b gives 2. The base
            // GetChamps is empty, so here the answer is 0.
            return GetChamps().IndexOf(uneChaine) + 1;
        }

        public virtual object ValeurPourIndex_(int ind)
        {
            CoalaCollection champs = GetChamps();
            // Accepts only 1 to Count, the range IndexPourValeur_ produces: with three fields, 3
            // gives the third, and 0 or 4 give null.
            return ind >= 1 && ind <= champs.Count ? champs.At_(ind) : null;
        }

        /// <summary>
        /// Puts the variable's default value in the dictionary: nothing for a historised one.
        /// </summary>
        public virtual void InitialiserDefautDans_(CoalaDictionary unDico)
        {
            // Keyed by the variable's name; a non-historised variable gets the nil value of its
            // Type.
            unDico.AtPut(nom, _Historique() ? null : SymbolsPoolUtilities.NilForType(Type));
        }

        public virtual bool ControleIntervallePour_(string valeur)
        {
            return true;
        }

        public virtual bool ValiderValeur_erreur_(string uneValeur, CoalaStream aStream)
        {
            // The stream is not used here; validity comes from the interval check alone, which
            // always passes in this base.
            return ControleIntervallePour_(uneValeur);
        }

        public virtual bool NbChampLigneEstCorrect_(CoalaDictionary unDictionnaire)
        {
            return true;
        }

        /// <summary>
        /// Writes the declaration's settings in the dictionary its edit form shows.
        /// </summary>
        public virtual void SelfVersDictionnaire_(CoalaDictionary unDictionnaire)
        {
            // The four flags go in as 1 or 0, the values DictionnaireVersSelf_ compares against.
            unDictionnaire.AtPut("nom", nom);
            unDictionnaire.AtPut("intitule", intitule);
            unDictionnaire.AtPut("commentaire", commentaire);
            unDictionnaire.AtPut("bulle", bulle);
            unDictionnaire.AtPut("intervalle", intervalle);
            unDictionnaire.AtPut("nbLignes", nbLignes);
            unDictionnaire.AtPut("historique", historique ? 1 : 0);
            unDictionnaire.AtPut("obligatoire", obligatoire ? 1 : 0);
            unDictionnaire.AtPut("affiche", affiche ? 1 : 0);
            unDictionnaire.AtPut("aSaisir", aSaisir ? 1 : 0);
        }

        /// <summary>
        /// Reads back the settings SelfVersDictionnaire_ wrote.
        /// </summary>
        public virtual void DictionnaireVersSelf_(CoalaDictionary unDictionnaire)
        {
            // The casts need string or null values under nom, intitule and intervalle, or they
            // throw.
            nom = (string)unDictionnaire.At_("nom");
            intitule = (string)unDictionnaire.At_("intitule");
            intervalle = (string)unDictionnaire.At_("intervalle");
            // nbLignes changes only when the entry is a boxed int; a missing or otherwise typed
            // entry keeps the current count.
            if (unDictionnaire.At_("nbLignes") is int n)
                nbLignes = n;
            // Each flag is set only by exactly 1; any other value clears it.
            historique = unDictionnaire.AtInt_("historique") == 1;
            obligatoire = unDictionnaire.AtInt_("obligatoire") == 1;
            affiche = unDictionnaire.AtInt_("affiche") == 1;
            aSaisir = unDictionnaire.AtInt_("aSaisir") == 1;
        }

        public virtual Tiroir FromXml_(XMLElementNode anXMLElement)
        {
            nom = anXMLElement.GetValueFor_("nom");
            commentaire = anXMLElement.GetValueFor_("commentaire");
            bulle = anXMLElement.GetValueFor_("bulle");
            // Returns itself so the caller gets the filled declaration as a Tiroir.
            return this;
        }

        public override void Ecrire_(ISosSerializer sos)
        {
            // Field order here must match Read_: base fields first, then intitule, intervalle and
            // nbLignes. Changing one side alone misreads stored data.
            base.Ecrire_(sos);
            sos.EcrireChaine_(intitule);
            sos.EcrireChaine_(intervalle);
            sos.EcrireEntier_(nbLignes);
        }

        public override void Read_(ISosSerializer sos)
        {
            // Mirrors Ecrire_ field for field.
            base.Read_(sos);
            intitule = sos.LireChaine();
            intervalle = sos.LireChaine();
            nbLignes = sos.LireEntier();
        }

        public override Coala Copie()
        {
            // The base copy is cast back to Variable, then the declaration's own settings are
            // copied over.
            Variable copie = (Variable)base.Copie();
            copie.intitule = intitule;
            copie.intervalle = intervalle;
            copie.nbLignes = nbLignes;
            copie.obligatoire = obligatoire;
            copie.affiche = affiche;
            copie.aSaisir = aSaisir;
            copie.remanente = remanente;
            return copie;
        }
    }

    /// <summary>
    /// Class object of the variables: makes declarations and puts them in a drawer.
    /// </summary>
    public class VariableClass : TiroirClass
    {
        public override object NewInstance()
        {
            return new Variable();
        }

        public Tiroir _Nom_intitule_dans_(string unNom, string unIntitule, Tiroir unTiroir)
        {
            // The cast throws if _Nom_dans_ does not give back a Variable.
            Variable v = (Variable)_Nom_dans_(unNom, unTiroir);
            v.Intitule = unIntitule;
            return v;
        }

        public Tiroir _Nom_intitule_obligatoire_affiche_aSaisir_nbLignes_historique_champs_dans_(string unNom, string unIntitule, bool estObligatoire, bool estAffiche, bool estASaisir, int unNbLignes, bool estHistorique, CoalaCollection desChamps, Tiroir unTiroir)
        {
            // Builds on _Nom_intitule_dans_, then sets the flags and line count directly on the
            // fields.
            Variable v = (Variable)_Nom_intitule_dans_(unNom, unIntitule, unTiroir);
            v.obligatoire = estObligatoire;
            v.affiche = estAffiche;
            v.aSaisir = estASaisir;
            v.nbLignes = unNbLignes;
            // Only the non-historised case calls DevientNonHistorique; otherwise the state
            // _Nom_dans_ left stands.
            if (!estHistorique)
                v.DevientNonHistorique();
            // desChamps is kept only by a VariableEnumeree and ignored for the other kinds.
            if (v is VariableEnumeree e)
                e.Champs = desChamps;
            return v;
        }
    }
}
