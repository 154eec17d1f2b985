/*
 * Holds the establishment-type value of an S21.G00.15 adhesion group and carries two CCH checks on
 * it. When the value changes in a DSN of version 2 or higher, the value is recorded on the
 * enclosing S21.G00.15 group and the DYN_DSN_AdhesionPrevoyance dynamic table is refreshed. Both
 * checks climb to the S20.G00.05 establishment ancestor and read the sibling contract number
 * S21.G00.15.002. CCH11 looks for another adhesion group with the same type and number. CCH12
 * looks for an S21.G00.70 group keyed on this type whose S21.G00.70.002 equals the number.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Type d'établissement
	/// </summary>
    /// <remarks>Rubrique saisie, Section indétectable, Codification 330, Type AN : 1</remarks>
    [Serializable()]
	public class S21_G00_15_001 : SxxDonnee
	{
		public S21_G00_15_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

        /// <summary>
        /// On mémorise la modification dans RubriqueGroupe pour ne pas avoir à effectuer de recherche récursive dans les enfants
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // VersionDSN is compared as a short. Below 2, nothing is recorded and the table is not
            // refreshed.
            if ((short)rubrique.Dsn.VersionDSN >= 2)
            {
                // Recording the value on the nearest S21.G00.15 ancestor lets later reads use that
                // group instead of searching its children. When there is no such ancestor, only
                // the table refresh runs.
                RubriqueGroupe groupeAdhesion = rubrique.FindAncetre("S21.G00.15");
                if (groupeAdhesion != null)
                    groupeAdhesion.MemoriseValeur(rubrique);

                // The refresh runs on every change from version 2 upward, even when no adhesion
                // ancestor was found.
                rubrique.Dsn.UpdateTableDynamique("DYN_DSN_AdhesionPrevoyance", null);
            }
        }

        /// <summary>
        /// Rejects a second adhesion group in the same establishment that has the same type and,
        /// ignoring case, the same contract number.
        /// </summary>
        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 1; }
            }

            /// <summary>
            /// Passes when there is no S20.G00.05 ancestor or when the contract number is null or
            /// empty. Example: groups A and B are both typed T, A is numbered 'ab12' and B 'AB12'.
            /// Checking A finds B, the numbers match ignoring case and the types match exactly, so
            /// A is flagged.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, Main.MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                RubriqueGroupe groupeEtablissement = rubrique.FindAncetre("S20.G00.05");
            
                if (groupeEtablissement != null)
                {
                    // Built once here, so every lookup below uses the same filtered rubric set.
                    var rubriquesfiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                    
                    //Nombre de fois où le groupe groupeAdhesion décrit l'adhésion à la prévoyance correspondant au type d'établissement
                    var groupesAdhesion = groupeEtablissement.FindGroupesDescendantsContenantValeurs("S21.G00.15", "S21.G00.15.001", new string[] { valeur }, message, rubriquesfiltrees, action);

                    //Numéro de la convention
                    string numeroConvention = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.15.002", message, rubriquesfiltrees, action);

                    if (!string.IsNullOrEmpty(numeroConvention))
                    {
                        foreach (RubriqueGroupe groupeAdhesion in groupesAdhesion)
                        {
                        	//On vérifie que le numéro n'est pas utilisé 2 fois pour le même type d'établissement
                        	if (groupeAdhesion != rubrique.Parent)
                        	{
                            	// The rubric's own parent group is skipped just above, so a group
                            	// never clashes with itself. Each candidate's type and number are
                            	// read again from its descendants.
                            	string typeEtablissement = groupeAdhesion.FindValeurDonneeDescendant_AsString("S21.G00.15.001", message, rubriquesfiltrees, action);
                            	string ncontratGroupeAdhesion = groupeAdhesion.FindValeurDonneeDescendant_AsString("S21.G00.15.002", message, rubriquesfiltrees, action);

                                // Contract numbers are compared ignoring case. Types use the
                                // default string.Compare, which is case-sensitive.
                                if ((string.Compare(numeroConvention, ncontratGroupeAdhesion, true) == 0) && (string.Compare(valeur, typeEtablissement) == 0))
                                {
                                    rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                        	}
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Rejects the rubric when an S21.G00.70 group in the establishment has S21.G00.70.001
        /// equal to this type and S21.G00.70.002 equal, ignoring case, to this adhesion's contract
        /// number.
        /// </summary>
        [Serializable()]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 2; }
            }

            /// <summary>
            /// Passes early in the same cases as CCH11. There is no self-exclusion, because the
            /// candidates are S21.G00.70 groups, not adhesion groups.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, Main.MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                RubriqueGroupe groupeEtablissement = rubrique.FindAncetre("S20.G00.05");
            
                if (groupeEtablissement != null)
                {
                    var rubriquesfiltrees = SxxBase.InitRubriquesFiltrees(rubrique);

                    //Nombre de fois où le groupe groupeTypesContrat décrit le contrat de prévoyance
                    var groupesTypesContrat = groupeEtablissement.FindGroupesDescendantsContenantValeurs("S21.G00.70", "S21.G00.70.001", new string[] { valeur }, message, rubriquesfiltrees, action);

                    //Numéro de la convention
                    string numeroConvention = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.15.002", message, rubriquesfiltrees, action);
                        
                    if (! string.IsNullOrEmpty(numeroConvention))
                    {
                        foreach (RubriqueGroupe groupeTypesContrat in groupesTypesContrat)
                        {
                        	//On vérifie qu'il n'y a pas plusieurs codes contrats identiques identifiés par un même numéro de convention sur l'établissement
                            string codeContratGrpTypeContrat = groupeTypesContrat.FindValeurDonneeDescendant_AsString("S21.G00.70.002", message, rubriquesfiltrees, action);

                            // Example: the number is 'c-9' and a matching S21.G00.70 group holds
                            // 'C-9' in S21.G00.70.002, so the check fails.
                            if (string.Compare(numeroConvention, codeContratGrpTypeContrat, true) == 0)
                            {
                                rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
        }
	}
}
