using System;

using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

using SxxAction = AlteTra.CalculsDADSU.Cahier.SxxBase.Action;


namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S80_G01_00_004_002 : SxxDonnee
	{

		#region CCH11

		[Serializable]
		private class CCH11 : SxxControleDonnee
		{
			/// <summary>
			/// Constructeur.
			/// </summary>
			/// <param name="rubrique">La donnée.</param>
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle
			{
				get
				{
					return ControleGenerique.CCH;
				}
			}

			internal override Int32 Gravite { get { return 1; } }

			protected override Int32 Indice { get { return 1; } }

			protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxAction action, Boolean pourEclatement)
			{
				// Null or empty values always pass, so this check only constrains a filled item.
				if (!String.IsNullOrEmpty(valeur))
				{
					// When the sibling lookup yields no value, the check passes.
					Int32? aliasType = rubrique.FindValeurDonneeSoeur_AsInt32("S80.G01.00.004.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
					// With sibling 0 any value passes; with sibling 2 a filled value fails.
					if (aliasType.HasValue && aliasType.Value != 0)
					{
						rubriqueErreur = this.CreateRubriqueErreur(rubrique);
						return false;
					}
				}

				return true;
			}
		}

		#endregion

		#region CCH12

		[Serializable]
		private class CCH12 : SxxControleDonnee
		{
			/// <summary>
			/// Constructeur.
			/// </summary>
			/// <param name="rubrique">La donnée.</param>
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle
			{
				get
				{
					return ControleGenerique.CCH;
				}
			}

			internal override Int32 Gravite { get { return 1; } }

			protected override Int32 Indice { get { return 2; } }

			protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxAction action, Boolean pourEclatement)
			{
				// As in CCH11, null or empty values pass without any lookup.
				if (!String.IsNullOrEmpty(valeur))
				{
					FEtablissement etablissement = rubrique.Dadsu.FindEtablissement(rubrique);
					// Without an establishment there is no NIC to match, and the value passes.
					if (etablissement != null)
					{
						// Scans the activity periods of the whole declaration and stops at the
						// first whose NicEtablissement equals the establishment's Nic; one match
						// is enough to fail.
						foreach (FSalariePeriodeActivite periodeActivite in rubrique.Dadsu.GetAllSalariesPeriodesActivite())
						{
							if (periodeActivite.NicEtablissement == etablissement.Nic)
							{
								rubriqueErreur = CreateRubriqueErreur(rubrique);
								return false;
							}
						}
					}
				}

				return true;
			}
		}

		#endregion

		public S80_G01_00_004_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			// Both checks are registered; their Indice values 1 and 2 tell them apart.
			this.Controles.Add(new CCH11(this));
			this.Controles.Add(new CCH12(this));
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
		{
			// Nothing is memorised when no S80.G01.00 ancestor is found.
			RubriqueGroupe groupe = rubrique.FindAncetre("S80.G01.00");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
	}
}
