/*
 * Holds a value of group S40.G10.25 whose mandatory rule and single control both read the activity
 * period. It is mandatory for periods passing EstFonctionnaire unless StatutJuridique is 401, 403,
 * 404 or 405. CCH12 rejects any value other than 01 or 02 when CodeStatutFonctionPublique is 21.
 */
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S40_G10_25_002_003 : SxxDonnee
	{
		// Categorie : Identification de l'autre établissement

		public S40_G10_25_002_003(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
		    Controles.Add(new CCH12(this));
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);

			if (periodeActivite != null)
			{
				string statutJuridique = periodeActivite.StatutJuridique;

				// These four statuts are excluded before EstFonctionnaire is consulted, so a
				// period with StatutJuridique 403 is optional whatever EstFonctionnaire would
				// return.
				if (statutJuridique == "401" || statutJuridique == "403" || statutJuridique == "404" || statutJuridique == "405")
					return false;

				return periodeActivite.EstFonctionnaire(message, rubriquesFiltrees, action);
			}

			return false;
		}

		#region CCH12 : Monitoring - Cohérence / 01-CECP-1-I-01-01  Motif 225 (Fin d'emploi dans la FPT)
		[System.Serializable]
		class CCH12 : SxxControleDonnee
		{
			internal CCH12(SxxDonnee rubrique) : base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}

			internal override int Gravite
			{
				get { return 1; } // Pas de source documentaire donc non bloquant
			}

			protected override int Indice
			{
				get { return 2; }
			}

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// Null and empty values also differ from 01 and 02, so with
				// CodeStatutFonctionPublique 21 an absent value is reported too. For example, 03
				// fails and 01 passes.
				if (valeur != "01" && valeur != "02")
				{
					FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);

					// X02
					if (periodeActivite != null && periodeActivite.CodeStatutFonctionPublique == "21")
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
