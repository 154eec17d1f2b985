/*
 * Defines a data item whose value is read as a date and checked by four controls added in the
 * constructor. Each control is a nested class that sets rubriqueErreur and returns false when its
 * rule fails. The rules depend on the declaration's version, its type (Normale, Neant,
 * Complementaire) and its period start, all read through rubrique.Dadsu. Each time the value
 * changes, it is also recorded on the nearest S20.G01.00 ancestor group, so other code can later
 * read it from that group.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S20_G01_00_006_001 : SxxDonnee
	{
        public S20_G01_00_006_001(SxxGroupe parent, XmlElement element) : base(parent,element)
        {
            // The four controls all have type CCH and gravity 1, and they differ only by Indice,
            // which runs from 1 to 4.
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
            Controles.Add(new CCH13(this));
            Controles.Add(new CCH14(this));
        }

        #region ICahierChangeValeur Membres

        /// <summary>
        /// Only the rubric argument is used, and it is passed whole to MemoriseValeur; oldValeur
        /// and newValeur are not read here.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Pour les contrôles en masse, il est nécessaire de mémoriser la date de début de versement pour chaque établissement
            RubriqueGroupe RubriqueGrpEtablissement = rubrique.FindAncetre("S20.G01.00");
            // When there is no S20.G01.00 ancestor, no value is recorded.
            if (RubriqueGrpEtablissement != null)
            {
                RubriqueGrpEtablissement.MemoriseValeur(rubrique);
            }
        }
        #endregion

#region private classes
        /// <summary>
        /// Contrôle sur le caractère obligatoire de la donnée N°1
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {    
            internal CCH11(SxxDonnee rubrique) : base (rubrique)
            {}

            #region SxxControleDonnee Membres
            internal override ControleGenerique TypeControle   
			{ 
				get { return ControleGenerique.CCH; } 
			}
            internal override int Gravite                     
			{ 
				get { return 1; } 
			}
            protected override int Indice   { get { return 1; } }

            /// <summary>
            /// The value must stay empty for Normale declarations in every version, and also for
            /// Neant declarations in any version other than V01X07; an empty or null value always
            /// passes. Example: a Neant declaration with a non-empty value passes under V01X07 but
            /// fails under any other version.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                // This is an exact match on V01X07, not a range, so both earlier and later
                // versions take the stricter branch below.
                if (rubrique.Dadsu.Version == VersionDADSU_Cahier.V01X07)
                {
                    if (!string.IsNullOrEmpty(valeur) && rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(valeur))
                    {
                        if (rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale ||
                            rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Neant)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            }
            #endregion
        }

        /// <summary>
        /// Contrôle de date
        /// </summary>
        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            { }

            #region SxxControleDonnee Membres
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice { get { return 2; } }

            /// <summary>
            /// Only Complementaire declarations are checked, and only when the helper yields a
            /// date; the year must be no earlier than ten years before the year of DebutPeriode.
            /// Example: a DebutPeriode in 2010 gives a floor of 2000, so a date in 1999 fails and
            /// one in 2000 passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                if (rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Complementaire)
                {
                    DateTime? dateValeur = DADSUDateHelper.StringToNullableDateTime(valeur);
                    if (dateValeur.HasValue)
                    {
                        // Only years are compared, so the month and day of both dates play no
                        // part.
                        if (dateValeur.Value.Year < rubrique.Dadsu.DebutPeriode.Year - 10) // La date est incohérente avec la déclaration en cours de traitement
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            }
            #endregion
        }

        /// <summary>
        /// Contrôle sur le caractère obligatoire de la donnée N°3
        /// </summary>
        [Serializable]
        private class CCH13 : SxxControleDonnee
        {    
            internal CCH13(SxxDonnee rubrique) : base (rubrique)
            {}

            #region SxxControleDonnee Membres
            internal override ControleGenerique TypeControle   
			{ 
				get { return ControleGenerique.CCH; } 
			}
            internal override int Gravite                     
			{ 
				get { return 1; } 
			}
            protected override int Indice   { get { return 3; } }

            /// <summary>
            /// An empty or null value fails only for Complementaire declarations; for every other
            /// type an empty value passes, and any non-empty value always passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                if (string.IsNullOrEmpty(valeur) &&
                    rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Complementaire)
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }
            #endregion
        }

        /// <summary>
        /// Contrôle sur la date de versement
        /// </summary>
        [Serializable]
        private class CCH14 : SxxControleDonnee
        {
            internal CCH14(SxxDonnee rubrique) : base(rubrique) { }

            #region SxxControleDonnee Membres
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice { get { return 4; } }

            /// <summary>
            /// Versions up to and including V01X07 skip the check. From later versions on, a parsed
            /// date later than DebutPeriode fails. A date equal to DebutPeriode or earlier passes,
            /// as does a value from which the helper yields no date.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                if (rubrique.Dadsu.Version <= VersionDADSU_Cahier.V01X07)
                    return true;
                DateTime? dateValeur = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (dateValeur.HasValue)
                {
                    if (dateValeur > rubrique.Dadsu.DebutPeriode)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
            #endregion
        }
#endregion
    }
}
