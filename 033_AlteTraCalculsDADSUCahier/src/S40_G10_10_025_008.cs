/*
 * Presence rule for position code "108". One check requires a value when the activity period found
 * for the field has PositionStatutaire "108" and EstFonctionnaire is true. It requires the field
 * to be empty otherwise, and also when no activity period is found for the field.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// C35 / CCH19_9080/CCH76_9080 HorsClasse (action = 9080, mode = 1 or 2)
	/// </summary>
	[Serializable]
	public class S40_G10_10_025_008 : SxxDonnee
	{
		#region Constructeur

		public S40_G10_10_025_008(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
			this.Controles.Add(new CCH11(this));
		}

		#endregion

	    #region Controles

        [Serializable]
		private class CCH11 : SxxControleDonnee
        {
			internal CCH11(SxxDonnee rubrique) : base(rubrique)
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

            protected override bool Validation(string valeur, ref  RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                FSalariePeriodeActivite fSalariePeriode = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                // A null period or any position other than "108" sets bPresant to false and skips
                // EstFonctionnaire.
                bool bPresant = (fSalariePeriode != null
                    && fSalariePeriode.PositionStatutaire == "108"
                    && fSalariePeriode.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action));
				// Failure when emptiness equals bPresant. Example: position "108", civil servant,
				// empty value: error. Position "108", not a civil servant, value "1": error.
				// Position "108", civil servant, value "1": passes.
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
