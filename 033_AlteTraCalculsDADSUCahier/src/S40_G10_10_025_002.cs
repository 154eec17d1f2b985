/*
 * Applies the same presence rule for position code "102". A value is required when the field's
 * activity period has PositionStatutaire "102" and counts as a civil servant. The field must stay
 * empty when no period is found, when the position differs, or when EstFonctionnaire is false.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// C35 / CCH12_9020/CCH70_9020 Dispositif TPT (action = 9020, mode = 1 or 2)
	/// </summary>
	[Serializable]
	public class S40_G10_10_025_002 : SxxDonnee
	{
		#region Constructeur

		public S40_G10_10_025_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
            this.Controles.Add(new CCH11(this));
        }

		#endregion

	    #region Controles

        [Serializable]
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

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                FSalariePeriodeActivite fSalariePeriode = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                // A missing period or another position makes bPresant false without calling
                // EstFonctionnaire.
                bool bPresant = (fSalariePeriode != null
                    && fSalariePeriode.PositionStatutaire == "102"
                    && fSalariePeriode.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action));
                // The field fails when its emptiness equals bPresant. Example: position "102",
                // civil servant, empty value: error. Position "102", not a civil servant, value
                // "1": error. Position "102", civil servant, value "1": passes.
                if (String.IsNullOrEmpty(valeur) == bPresant)
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }
        }

        #endregion
    }
}
