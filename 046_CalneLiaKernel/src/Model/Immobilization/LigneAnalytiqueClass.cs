/*
 * Describes LigneAnalytique objects to the scripting layer and creates them, either empty or
 * through a factory that sets the line object and the amount. The variables these objects expose
 * are declared once in a drawer (Tiroir). The drawer is cached in a static one-slot collection and
 * reused on every later call. The static constructor fills that cache slot and the list of
 * currency choices before any drawer is built. _Variables puts these specific variables ahead of
 * the inherited ones.
 */
using CalneLia.Kernel.Model.Common;
using static CalneLia.Kernel.Resources;
using System;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Model.Immobilization
{
    /// @DEBUTCLASSE (53512)
    /*
    CoalaDoc:La classe <b>LigneAnalytique</b> sert à modéliser les lignes saisies de manière analytique. 
    Lors d'une écriture analytique, on peut saisir un montant directement dans l'objet ou bien saisir la ventilation analytique c'est à dire les LigneAnalytique.
    <code>
    // Soit une CollectionLigneAnalytique repartition
    // Saisie d'une ligne analytique
    ligne=new LigneAnalytique;
    // On affecte la section analytique toto à la LigneAnalytique
    ligne.Section='toto';
    }
    </code>
    */
    /// @FINCLASSE

    /// <include file='../../U_ComplementDocumentation.xml' path='complement/classes/LigneAnalytiqueClass' />
    /// <include file='../../U_DocumentationCoala.xml' path='documentation/classes/LigneAnalytiqueClass' />
    public sealed class LigneAnalytiqueClass : ObjetGOOClass
    {
        /// <summary>
        /// Creates the instance through NewInstance, so the cast holds only while NewInstance
        /// returns a LigneAnalytique. Ligne_ runs first, and the amount is assigned after it.
        /// </summary>
        public LigneAnalytique _Ligne_montant_(ObjetGOO uneLigne, double unMontant)
        {
            LigneAnalytique nouvelleInstance = (LigneAnalytique)NewInstance();
            nouvelleInstance.Ligne_(uneLigne);
            nouvelleInstance.Montant = unMontant;

            return nouvelleInstance;
        }

        #region déclaration des variables spécifiques
        /// <summary>
        /// Entry 1 holds the drawer built by _VariablesSpecifiques. It stays null until that method
        /// first runs.
        /// </summary>
        private static readonly CoalaCollection Litteral__VariablesSpecifiques_1;
        /// <summary>
        /// Currency symbols offered as the choices of the enumerated variable "monnaie".
        /// </summary>
        private static readonly CoalaCollection Litteral__VariablesSpecifiques_2;
        #endregion
        #region methodes de base
        public override string _NomClasseCoala()
        {
            return "LigneAnalytique";
        }
        public override Tiroir _Variables()
        {
            // The specific drawer comes first, and the base class variables are appended to it.
            return _VariablesSpecifiques().ConcatenerAvec_(base._Variables());
        }
        public override Tiroir _VariablesSpecifiques()
        {
            CoalaCollection innerVars = Litteral__VariablesSpecifiques_1;
            Tiroir tiroir;
            // A null entry means the drawer has not been built yet. Only the first call declares
            // the variables, and later calls return the cached drawer.
            if (innerVars.At_(1) == null)
            {
                innerVars.At_put_(1, tiroir = CalneLia.Kernel.CoalaScript.Type.Tiroir.tiroirClass._Nom_dans_("ligneAnalytique", null));
                // Per the method name, "monnaie" is not mandatory, not displayed, to be entered,
                // shown on 2 lines and without history. Its values come from the currency symbol
                // list.
                CalneLia.Kernel.CoalaScript.Type.VariableEnumeree.variableEnumereeClass._Nom_intitule_obligatoire_affiche_aSaisir_nbLignes_historique_champs_dans_("monnaie", "Monnaie :", false, false, true, 2, false, Litteral__VariablesSpecifiques_2, tiroir);
                CalneLia.Kernel.CoalaScript.Type.VariableDate.variableDateClass._Nom_dans_("date", tiroir);
                CalneLia.Kernel.CoalaScript.Type.VariableBooleenne.variableBooleenneClass._Nom_dans_("estRepartie", tiroir);
                CalneLia.Kernel.CoalaScript.Type.VariableBooleenne.variableBooleenneClass._Nom_dans_("estDirecte", tiroir);
                CalneLia.Kernel.CoalaScript.Type.VariableChaine.variableChaineClass._Nom_dans_("compte", tiroir);
                CalneLia.Kernel.CoalaScript.Type.VariableChaine.variableChaineClass._Nom_dans_("journal", tiroir);
                CalneLia.Kernel.CoalaScript.Type.VariableChaine.variableChaineClass._Nom_dans_("section", tiroir);
                CalneLia.Kernel.CoalaScript.Type.VariableChaine.variableChaineClass._Nom_dans_("libelle", tiroir);
                CalneLia.Kernel.CoalaScript.Type.VariableMoney.variableMoneyClass._Nom_dans_("debit", tiroir);
                CalneLia.Kernel.CoalaScript.Type.VariableMoney.variableMoneyClass._Nom_dans_("credit", tiroir);
                CalneLia.Kernel.CoalaScript.Type.VariableMoney.variableMoneyClass._Nom_dans_("montant", tiroir);
                CalneLia.Kernel.CoalaScript.Type.VariableMoney.variableMoneyClass._Nom_dans_("montantTotal", tiroir);
                CalneLia.Kernel.CoalaScript.Type.VariableChaine.variableChaineClass._Nom_dans_("piece", tiroir);
                CalneLia.Kernel.CoalaScript.Type.VariableObjet.variableObjetClass._Nom_dans_("objetLigne", tiroir);
                // Runs after every variable has been added, so the whole drawer is marked
                // non-historical.
                tiroir.DevientNonHistorique();
            }
            return (Tiroir)innerVars.At_(1);
        }
        public override object NewInstance()
        {
            return new LigneAnalytique();
        }
        #endregion
        #region compilation regroupee dans le static
        static LigneAnalytiqueClass()
        {
            Litteral__VariablesSpecifiques_1 = new CoalaCollection();
            // Seeds the cache with a null entry, which _VariablesSpecifiques reads as not yet
            // built.
            Litteral__VariablesSpecifiques_1.Add(null);
            Litteral__VariablesSpecifiques_2 = new CoalaCollection();
            // Franc is added before Euro, which sets the order of the choices offered for
            // "monnaie".
            Litteral__VariablesSpecifiques_2.Add(CoalaCurrency.Franc.Symbol);
            Litteral__VariablesSpecifiques_2.Add(CoalaCurrency.Euro.Symbol);
        }
        #endregion 
    }
}
