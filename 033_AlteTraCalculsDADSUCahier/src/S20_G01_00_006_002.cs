/*
 * Defines a data item whose value is read as a date and checked by five controls added in the
 * constructor. Each control is a nested class that sets rubriqueErreur and returns false when its
 * rule fails. Several rules compare the value with the declaration returned by
 * rubrique.Dadsu.FindDeclaration, using its DateDebutRattachement and DateFinRattachement strings.
 * Others use the declaration's FinPeriode, version, type and periodicity. On every value change,
 * the value is also recorded on the nearest S20.G01.00 ancestor group.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S20_G01_00_006_002 : SxxDonnee
	{
        public S20_G01_00_006_002(SxxGroupe parent, XmlElement element) : base(parent,element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
            Controles.Add(new CCH13(this));
            Controles.Add(new CCH14(this));
            // CCH16 reports Indice 6, so no control here uses Indice 5; all five controls have
            // type CCH and gravity 1.
            Controles.Add(new CCH16(this));
        }

        #region ICahierChangeValeur Membres

        /// <summary>
        /// Only the rubric argument is used, and it is passed whole to MemoriseValeur; oldValeur
        /// and newValeur are not read here.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Pour les contrôles en masse, il est nécessaire de mémoriser la date de fin de versement pour chaque établissement
            RubriqueGroupe RubriqueGrpEtablissement = rubrique.FindAncetre("S20.G01.00");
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
            /// A non-empty value fails for Normale declarations in every version, and for Neant
            /// declarations in any version other than V01X07; an empty or null value always passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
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
        /// Contrôle sur le caractère obligatoire de la donnée N°2
        /// </summary>
        [Serializable]
        private class CCH12 : SxxControleDonnee
        {    
            internal CCH12(SxxDonnee rubrique) : base (rubrique)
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
            protected override int Indice   { get { return 2; } }

            /// <summary>
            /// The value and the declaration's DateFinRattachement must be either both empty or
            /// both filled; only their emptiness is compared, never their contents. Example: a
            /// filled DateFinRattachement with an empty value gives IsNullOrEmpty results of false
            /// and true, which differ, so the check fails.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                // The declaration is looked up again on each call, and when FindDeclaration
                // returns null the check passes.
                FDeclaration fDeclaration = rubrique.Dadsu.FindDeclaration(rubrique);
                if (fDeclaration != null)
                {
                    if (string.IsNullOrEmpty(fDeclaration.DateFinRattachement) != string.IsNullOrEmpty(valeur))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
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
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique)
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

            protected override int Indice { get { return 3; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                // This check uses an upper version bound: V02R01 and every later version skip it
                // entirely.
                if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V02R01)
                    return true;
                // Only Complementaire declarations with a parsed date are checked, and a date
                // fails when its year is more than ten below the year of FinPeriode. Example: a
                // FinPeriode in 2012 gives a floor of 2002, so 2001 fails and 2002 passes.
                if (rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Complementaire)
                {
                    DateTime? dateValeur = DADSUDateHelper.StringToNullableDateTime(valeur);
                    if (dateValeur.HasValue)
                    {
                        if (dateValeur.Value.Year < rubrique.Dadsu.FinPeriode.Year - 10) // La date est incohérente avec la déclaration en cours de traitement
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
            /// A parsed date must lie between the declaration's DateDebutRattachement and
            /// Dadsu.FinPeriode, and both bounds are included because only strictly earlier or
            /// later dates fail. The check is skipped when the value gives no date, when no
            /// declaration is found, or when its start string gives no date, so the upper bound is
            /// never checked without a start date. Example: a start of 2012-03-01 and a FinPeriode
            /// of 2012-12-31 accept 2012-03-01 and 2012-12-31 but reject 2012-02-29.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                DateTime? dateValeur = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (dateValeur.HasValue)
                {
                    FDeclaration fDeclaration = rubrique.Dadsu.FindDeclaration(rubrique);
                    if (fDeclaration != null)
                    {
                        DateTime? dateDebut = DADSUDateHelper.StringToNullableDateTime(fDeclaration.DateDebutRattachement);
                        if (dateDebut.HasValue)
                        {
                            if (dateValeur < dateDebut ||
                                dateValeur > rubrique.Dadsu.FinPeriode)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            #endregion
        }

        /// <summary>
        /// Contrôle sur la date de versement
        /// </summary>
        [Serializable]
        private class CCH16 : SxxControleDonnee
        {
            internal CCH16(SxxDonnee rubrique) : base(rubrique) { }

            #region SxxControleDonnee Membres
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice { get { return 6; } }

            /// <summary>
            /// For monthly declarations only, a parsed date must fall in the same calendar year as
            /// the declaration's DateDebutRattachement; months and days are ignored. Example: a
            /// start of 2011-12-01 with a value of 2012-01-15 fails, while 2011-12-31 passes. A
            /// missing declaration, start date or value date makes the check pass.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                DateTime? dateValeur = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (dateValeur.HasValue && rubrique.Dadsu.Periodicite == PeriodiciteDADSU_Cahier.Mensuelle)
                {
                    FDeclaration fDeclaration = rubrique.Dadsu.FindDeclaration(rubrique);
                    if (fDeclaration != null)
                    {
                        DateTime? dateDebut = DADSUDateHelper.StringToNullableDateTime(fDeclaration.DateDebutRattachement);
                        if (dateDebut.HasValue)
                        {
                            if (dateDebut.Value.Year != dateValeur.Value.Year)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            #endregion
        }

#endregion
    }
}
