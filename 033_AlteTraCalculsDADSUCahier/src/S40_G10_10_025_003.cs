/*
 * Presence rule for position code "103". A single check demands a value exactly when the field's
 * activity period has PositionStatutaire "103" and EstFonctionnaire is true. It demands an empty
 * field otherwise, including when no activity period is found.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// C35 / CCH13_9030/CCH71_9030  DetacheBFonctions (action = 9030, mode = 1 or 2)
	/// </summary>
	[Serializable]
	public class S40_G10_10_025_003 : SxxDonnee
	{
		#region Constructeur

		public S40_G10_10_025_003(SxxGroupe parent, XmlElement element)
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
	            // Short-circuit order keeps EstFonctionnaire from running unless the period exists
	            // and its position is "103".
	            bool bPresant = (fSalariePeriode != null
	                             && fSalariePeriode.PositionStatutaire == "103"
	                             && fSalariePeriode.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action));
				// Equal emptiness and bPresant mean the wrong case. Example: position "103", civil
				// servant, empty value gives an error. No period with value "1" also gives an
				// error. No period with an empty value passes.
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
