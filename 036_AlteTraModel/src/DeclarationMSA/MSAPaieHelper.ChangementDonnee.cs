/*
 * Builds, from the previous MSA declaration, a table of employees whose management unit differs
 * from their establishment's unit. It also holds the private types and per-dictionary locks used
 * when collecting gap data. GetUGSalariesDeclarationPrecedente sorts every declaration with
 * CompareMsa, most recent first, and reads the second one. It then makes two passes over that
 * declaration's lines. The first pass records each establishment's unit. The second pass keeps,
 * for each employee, a unit only when it departs from that record.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Security.Model;
using AlteTra.Model.Main;
using AlteTra.Model.Bulletins;
using Valdera.Script;

namespace AlteTra.Model.DeclarationMSA
{
    public static partial class MSAPaieHelper
    {
        /// <summary>
        /// Returns establishment id mapped to (employee id mapped to management unit). An
        /// establishment from the previous declaration with no deviating employee still appears,
        /// with an empty inner dictionary. When there is only one declaration or none, the result
        /// is empty.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> GetUGSalariesDeclarationPrecedente(IPaieMainManager mainManager, IMSA declarationEnCours)
        {
            var retour = new Dictionary<string, Dictionary<string, string>>();

            var ugAssociesEtab = new Dictionary<string, string>();

            var listeDeclarationsMSA = new List<IMSA>(mainManager.DeclarationMSAManager.GetAllMSAs());

            // After sorting, index 0 is the most recent declaration, so index 1 is the one before
            // it. The Count check keeps that index in range.
            if(listeDeclarationsMSA.Count > 1)
            {
                // on recupere la declaration precedente
                listeDeclarationsMSA.Sort(CompareMsa);
                var prevMSA = listeDeclarationsMSA[1]; 
                if(prevMSA != null)
                {
                    var lignes = new List<ILigneMSAAncetre>(prevMSA.LignesMSAAncetre);
                    
                    // on preremplit la liste des ug etablissement 
                    foreach(var ligne in lignes)
                    {
                        var ligneEtab = ligne as ILigneMSAEtablissement;
                        if(ligneEtab != null)
                        {
                            // If the same establishment id appears on several lines, only its
                            // first line counts. Both dictionaries are filled in the same branch,
                            // so every key of retour also exists in ugAssociesEtab, and the lookup
                            // in the next loop cannot miss.
                            if(!retour.ContainsKey(ligneEtab.IdentifiantEtablissement))
                            {
                                retour.Add(ligneEtab.IdentifiantEtablissement, new Dictionary<string, string>());
                                ugAssociesEtab.Add(ligneEtab.IdentifiantEtablissement, ligneEtab.UniteGestionMSA);
                            }
                        }
                    }

                    // puis on parcourt les salaries de cet etab afin de leur affecter une ug particuliere s'il y en a une
                    foreach(var ligne in lignes)
                    {
                        var ligneSal = ligne as ILigneMSARemunerationSalaires1;
                        if(ligneSal != null)
                        {
                            // Salary lines whose establishment had no establishment line are
                            // skipped.
                            if(retour.ContainsKey(ligneSal.IdentifiantEtablissement))
                            {
                                // An employee is kept only with a non-null unit that differs from
                                // the establishment's unit. When the establishment's unit is null,
                                // string.CompareTo returns a positive value, so any non-null
                                // employee unit counts as different. Later lines for an employee
                                // already recorded are ignored.
                                if(ligneSal.UniteGestionMSA != null
                                    && ligneSal.UniteGestionMSA.CompareTo(ugAssociesEtab[ligneSal.IdentifiantEtablissement]) != 0
                                    && !retour[ligneSal.IdentifiantEtablissement].ContainsKey(ligneSal.IdentifiantSalarie))
                                {
                                    retour[ligneSal.IdentifiantEtablissement].Add(ligneSal.IdentifiantSalarie, (ligneSal.UniteGestionMSA));
                                }
                            }
                        }
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// The arguments are passed in reverse order, which sorts in descending order: a later
        /// DateFin comes first. When end dates tie, the higher NumeroOrdre comes first.
        /// </summary>
        private static int CompareMsa(IMSA msa1, IMSA msa2)
        {
            var retour = PaieOutils.CompareNullableProperty(msa2.DateFin, msa1.DateFin);
            if(retour == 0)
            {
                retour = PaieOutils.CompareNullableProperty(msa2.NumeroOrdre, msa1.NumeroOrdre);
            }
            return retour;
        }
        
        #region Recupeartion des donnees d ecart
        // recuperation des ecarts ------------------
        private static readonly UbiLock _valueLockEtablissement = new UbiLock();
        /// <summary>
        /// Each cached dictionary is paired with its own lock object, declared just above it.
        /// </summary>
        private static Dictionary<string, string> _associationsValeurMSAVariableEtablissement = null;

        private static readonly UbiLock _valueLock = new UbiLock();
        private static Dictionary<string, string> _associationsValeurMSAVariable = null;

        /// <summary>
        /// Immutable record of a value given to a named data item at a date.
        /// </summary>
        private struct ChangementDonnee
        {
            internal readonly DateTime date;
            internal readonly string nom;
            internal readonly string valeur;
            internal ChangementDonnee(DateTime date, string nom, string valeur)
            {
                this.date = date;
                this.nom = nom;
                this.valeur = valeur;
            }
        }

        /// <summary>
        /// Valeur is the only writable field, so an amount can be updated after construction while
        /// its name, element type and label stay fixed.
        /// </summary>
        private class CalculValeurMSA
        {
            internal readonly string Nom;
            internal decimal Valeur;
            internal readonly string TypeElement;
            internal readonly string Libelle;
            
            internal CalculValeurMSA(string nom, decimal valeur, string typeElement, string libelle)
            {
                Nom = nom;
                Valeur = valeur;
                Libelle = libelle;
                TypeElement = typeElement;
            }
        }
        #endregion



    }
}
