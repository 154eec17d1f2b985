/*
 * Checks the contract motif code of group S40.G10.24 against allowed code ranges when the activity
 * period has CodeStatutFonctionPublique 21. The allowed list depends on StatutJuridique, with 401,
 * 403, 404 or 405 on one side and any other value on the other. For those four statuts it also
 * depends on whether the declaration is version V01_17 or later. Every other situation passes.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S40_G10_24_025_004 : SxxDonnee
	{
		// Categorie : Identification de l'autre établissement

		public S40_G10_24_025_004(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));
		}

		#region CCH11 : Le Code Motif est cohérent
		[System.Serializable]
		class CCH11 : SxxControleDonnee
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
				get { return 1; } // Pas de source documentaire donc non bloquant
			}

			protected override int Indice
			{
				get { return 1; }
			}

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// An empty or null value, a missing activity period, or a
				// CodeStatutFonctionPublique other than 21 all fall through to true.
				if (!string.IsNullOrEmpty(valeur))
				{
					FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);

					// X02
					if (periodeActivite != null && periodeActivite.CodeStatutFonctionPublique == "21")
					{
						string statutJuridique = periodeActivite.StatutJuridique;

						if (statutJuridique == "401" || statutJuridique == "403" || statutJuridique == "404" || statutJuridique == "405")
						{
							// Bounds are compared as strings, which follows numeric order for
							// codes of equal length such as these three-digit ones. For example,
							// 116 passes here but fails in the older branch below, where 114 is
							// the only code allowed in that span.
							if (rubrique.Dadsu.Version >= Cahier.Version._20160516_V01_17)
							{
								if ((valeur.CompareTo("101") < 0 || valeur.CompareTo("109") > 0)
								 && (valeur.CompareTo("114") < 0 || valeur.CompareTo("116") > 0)
								 && (valeur.CompareTo("201") < 0 || valeur.CompareTo("223") > 0)
								 && (valeur.CompareTo("230") < 0 || valeur.CompareTo("233") > 0))
								{
									rubriqueErreur = CreateRubriqueErreur(rubrique);
									return false;
								}
							}
							else if ((valeur.CompareTo("101") < 0 || valeur.CompareTo("109") > 0)
								 && valeur != "114"
								 && (valeur.CompareTo("201") < 0 || valeur.CompareTo("204") > 0)
								 && (valeur.CompareTo("206") < 0 || valeur.CompareTo("210") > 0)
								 && (valeur.CompareTo("212") < 0 || valeur.CompareTo("216") > 0)
								 && valeur != "222" && valeur != "223" && valeur != "230")
							{
								rubriqueErreur = CreateRubriqueErreur(rubrique);
								return false;
							}
						}
						else
						{
							// For any other StatutJuridique the nested tests accept only 101-107,
							// 201-204, 206-210, 212-216 and 222-223, with no version gate. For
							// example, 108 or 230 is rejected here.
							if (valeur.CompareTo("101") < 0 || valeur.CompareTo("107") > 0) // Non titulaire dans la fonction publique hospitalière
							{
								if (valeur.CompareTo("201") < 0 || valeur.CompareTo("204") > 0) // Non titulaire dans la fonction publique de l'Etat
								{
									if (valeur.CompareTo("206") < 0 || valeur.CompareTo("210") > 0) // Non titulaire dans la fonction publique territoriale
									{
										if (valeur.CompareTo("212") < 0 || valeur.CompareTo("216") > 0) // Non titulaire dans la fonction publique territoriale
										{
											if (valeur.CompareTo("222") < 0 || valeur.CompareTo("223") > 0) // Non titulaire dans la fonction publique territoriale
											{
												rubriqueErreur = CreateRubriqueErreur(rubrique);
												return false;
											}
										}
									}
								}
							}
						}
					}
				}

				return true;
			}
		}
		#endregion Controles
	}
}
