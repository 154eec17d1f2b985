/*
 * Decides when group S40.G10.25 is mandatory from the CodePopulation of the activity period
 * returned by FindSalariePeriodeActivite. It attaches a presence control built on the same rule.
 * The static _estObligatoire serves both EstObligatoireConditionnel and CCH11, so the two always
 * move together.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S40_G10_25 : SxxGroupe
	{
		// Categorie : Identification de l'autre établissement

		public S40_G10_25(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));
		}

		static bool _estObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
		{
			FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);

			if (periodeActivite != null)
			{
				// Population 14 is mandatory outright, 40 only when PositionStatutaire is 104, and
				// 42 or 43 only when EstFonctionnaire holds. Any other code, or no period at all,
				// gives false.
				switch (periodeActivite.CodePopulation)
				{
					case "14":
						{
							return true;
						}

					case "40":
						{
							string motifDebut = periodeActivite.PositionStatutaire;

							if (motifDebut == "104")
								return true;

							// A population 40 period with any other PositionStatutaire, for
							// example 102, breaks out to the final false.
							break;
						}

					case "42":
					case "43":
						{
							if (periodeActivite.EstFonctionnaire(message, rubriquesFiltrees, action))
								return true;

							break;
						}
				}
			}

			return false;
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return _estObligatoire(rubrique, message, rubriquesFiltrees, action);
		}

		#region CCH11 : Nombre de remplissage du groupe
		[System.Serializable]
		class CCH11 : SxxControleGroupe
		{
			internal CCH11(SxxGroupe rubrique) : base(rubrique)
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

			protected override bool Validation(ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// As in group S40.G10.24, the control builds its own filtered list and reports the
				// group whenever the rule above does not make it mandatory.
				if (_estObligatoire(rubrique, message, InitRubriquesFiltrees(rubrique), action))
					return true;

				rubriqueErreur = CreateRubriqueErreur(rubrique);
				return false;
			}
		}
		#endregion Controles
	}
}
