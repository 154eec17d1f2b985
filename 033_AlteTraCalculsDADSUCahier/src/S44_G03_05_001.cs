using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Text.RegularExpressions;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S44_G03_05_001 : SxxDonnee
	{
		public S44_G03_05_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));
			Controles.Add(new CCH12(this));
		}

		[System.Serializable]
		class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 1; } }

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// Versions at or above VERSION_2 pass at once, with no lookup at all.
				if(rubrique.Dadsu.Version >= Global.VERSION_DADSU.VERSION_2)
				{
					return true;
				}

				if (!string.IsNullOrEmpty(valeur))
				{
					// Matches any value ending in C or G followed by three digits. The pattern has
					// no start anchor, so "C123" and "XC123" both match.
					Regex motifContratRegex = new Regex(@"[CG][0-9]{3}$");
					if (!motifContratRegex.IsMatch(valeur))
					{
						RubriqueGroupe groupeNir = rubrique.FindAncetre("S40.G01.00");
						if (groupeNir != null)
						{
							string aepm = groupeNir.FindValeurDonneeDescendant_AsString("S40.G10.05.015.002", message, InitRubriquesFiltrees(rubrique), action);
							if (aepm == "01")
							{
								RubriqueGroupe contratGroupe = rubrique.FindAncetre("S44.G03.00");
								if (contratGroupe != null)
								{
									bool estMotifPgm = false;
									// Scans every S44.G03.05 line of the same S44.G03.00 ancestor,
									// including the line holding this value, and stops at the
									// first non-empty S44.G03.05.001 that matches the pattern.
									var groupes = contratGroupe.FindGroupesDescendants("S44.G03.05", message, InitRubriquesFiltrees(rubrique), action);
									foreach (RubriqueGroupe lignecontrat in groupes)
									{
										string lineMotifContrat = lignecontrat.FindValeurDonneeDescendant_AsString("S44.G03.05.001", message, InitRubriquesFiltrees(rubrique), action);
										if (!string.IsNullOrEmpty(lineMotifContrat) && motifContratRegex.IsMatch(lineMotifContrat))
										{
											estMotifPgm = true;
											break;
										}
									}
									// The error is raised only when no line matched. For example,
									// "A1" passes when a sibling line holds "G004".
									if (!estMotifPgm)
									{
										rubriqueErreur = this.CreateRubriqueErreur(rubrique);
										return false;
									}
								}
							}

						}

					}
				}
			

				return true;
			}
		}

		[System.Serializable]
		class CCH12 : SxxControleDonnee
		{
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 2; } }

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (!string.IsNullOrEmpty(valeur))
				{
					RubriqueGroupe nirGroupe = rubrique.FindAncetre("S40.G01.00");
					if (nirGroupe != null)
					{
						var groupes = nirGroupe.FindGroupesDescendantsContenantValeur("S44.G03.05", rubrique.Numero, valeur, message, InitRubriquesFiltrees(rubrique), action);
						// The count includes the group holding this value, so one group means no
						// duplicate and two or more raise the error.
						if(groupes.Count > 1)
						{
							rubriqueErreur = this.CreateRubriqueErreur(rubrique);
							return false;
						}
					}
				}
				return true;
			}
		}
	}
}
