/*
 * Holds an assignment value of group S40.G10.25. It is mandatory for contract motifs 200 to 299
 * when the period passes EstFonctionnaire, and CSL11 checks it against a numeric range of 100 to
 * 2500.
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
	public class S40_G10_25_004_001 : SxxDonnee
	{
		// Categorie : Affectation

		public S40_G10_25_004_001(SxxGroupe parent, XmlElement element) : base(parent, element)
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
				// Only values that parse as an Int32 are judged, so empty or non-numeric text
				// passes. Parsing drops leading zeros, so 00075 becomes 75 and fails, while 2500
				// passes and 2501 fails.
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
