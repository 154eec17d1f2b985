/*
 * Holds a second assignment value of group S40.G10.25 with the same rules as its 004.001 sibling.
 * It is mandatory for motifs 200 to 299 in sibling 025.004 when EstFonctionnaire holds, and its
 * numeric content must lie between 100 and 2500.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S40_G10_25_004_002 : SxxDonnee
	{
		// Categorie : Affectation

		public S40_G10_25_004_002(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			Controles.Add(new CSL11(this));
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			String motifDebutContrat = rubrique.FindValeurDonneeSoeur_AsString("S40.G10.25.025.004", message, rubriquesFiltrees, action);

			// Recrutement sur un emploi du 2eme groupe OU Recrutement sur un emploi du 3eme groupe
			if (String.Compare(motifDebutContrat, "200") >= 0 && String.Compare(motifDebutContrat, "299") <= 0)
			{
				FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);

				return periodeActivite != null && periodeActivite.EstFonctionnaire(message, rubriquesFiltrees, action);
			}

			return false;
		}

		#region CSL11 : Code postal affectation
		[System.Serializable]
		class CSL11 : SxxControleDonnee
		{
			internal CSL11(SxxDonnee rubrique) : base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CSL; }
			}

			internal override int Gravite
			{
				get { return 1; } // Pas de source documentaire donc non bloquant
			}

			protected override int Indice
			{
				get { return 1; }
			}

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				int codePostal;
				// Text that does not parse as an Int32, including an empty value, is accepted
				// unchecked. A parsed value below 100 or above 2500 is rejected, so 99 fails and
				// 100 passes.
				if (Int32.TryParse(valeur, out codePostal))
				{
					if (codePostal < 100 || codePostal > 2500)
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}
				return true;
			}
		}
		#endregion Controles
	}
}
