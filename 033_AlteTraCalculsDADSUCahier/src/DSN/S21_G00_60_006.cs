/*
 * Governs an S21.G00.60 field with two rules. It is required and allowed only when the sibling
 * reason S21.G00.60.004 is "01", in the same way as S21.G00.60.005. It must also not come before
 * the sibling S21.G00.60.005 date. Missing-field errors use number CCH-11; CCH11 checks the reason
 * and CCH12 the date order, and both skip an empty value.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN 
{
	[Serializable]
	public class S21_G00_60_006 : SxxDonnee 
	{
		#region Constructors
		public S21_G00_60_006(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

        #region Obligatoire conditionnel
        /// <summary>
        /// Returns true only for an exact "01"; any other code, an empty value or null leaves the
        /// field optional.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // Obligatoire si le motif d'arrêt est "Accident du travail / maladie professionnelle"
            if (String.Compare(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.60.004", message, rubriquesFiltrees, action), "01") == 0)
                return true;

            return false;
        }

        /// <summary>
        /// Missing-field errors report CCH-11.
        /// </summary>
        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get { return "CCH-11"; }
        }
        #endregion

        #region Controles associes : CCH
        [Serializable]
        class CCH11 : SxxControleDonnee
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

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    string motifArret = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.60.004", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    // The check passes when the reason is absent, so a filled field with no reason
                    // is accepted here even though EstObligatoireConditionnel would not require
                    // it.
                    if (!string.IsNullOrEmpty(motifArret) && motifArret != "01")
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }
        #endregion

        #region Controles associes : CCH
        [Serializable]
        class CCH12 : SxxControleDonnee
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

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // An empty value skips the order check, leaving emptiness to the required-field
                // rule.
                if (!string.IsNullOrEmpty(valeur))
                {
                    // The S21.G00.60.005 value is read as a raw string from the sibling and
                    // compared as a date by DADSUDateHelper.
                    string dateDebutArret = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.60.005", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

                    // Equal dates pass. A value on the same day as the S21.G00.60.005 date is
                    // accepted; one a day earlier is refused.
                    if (DADSUDateHelper.CompareStringDateTime(dateDebutArret, valeur) > 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion

    }
}
