/*
 * Ties the presence of this field to position code "101". Its single check requires a value when
 * the activity period found for the field has PositionStatutaire "101" and EstFonctionnaire is
 * true. In every other case, including when no period is found, the field must be empty.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// C35 / CCH11_9010/CCH67_9010 Dispositif TPT (action = 9010, mode = 1 or 2)
	/// </summary>
	[Serializable]
	public class S40_G10_10_025_001 : SxxDonnee
	{
		#region Constructeur

		public S40_G10_10_025_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
			Controles.Add(new CCH11(this));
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
                // EstFonctionnaire runs only when a period exists and its position matches,
                // because && stops at the first false term.
                bool bPresant = (fSalariePeriode != null
                    && fSalariePeriode.PositionStatutaire == "101"
                    && fSalariePeriode.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action));
                // Comparing emptiness with bPresant catches both faults. Example: position "101",
                // civil servant, value empty: true == true, error. Position "104", value "1":
                // false == false, error. Position "101", civil servant, value "1": passes.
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
