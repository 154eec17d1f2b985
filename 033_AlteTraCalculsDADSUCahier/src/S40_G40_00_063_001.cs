/*
 * Data item that, whenever its value changes, passes the changed rubric to its nearest S40.G01.00
 * ancestor group to memorise, and that carries one CCH control. The control decides, once per
 * activity period record, whether that period's establishment has at least 50 employees together
 * with an average net income or average other income above 400000. The decision is stored on the
 * period record, so later validations of the same period reuse it instead of scanning every
 * employee again.
 */
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S40_G40_00_063_001 : SxxDonnee
	{
        #region Constructeurs

		public S40_G40_00_063_001(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));;
		}

		#endregion Constructeurs
        
        #region Fonctions

		/// <summary>
		/// A rubric with no S40.G01.00 ancestor is ignored and its value is not memorised anywhere.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe rubriqueAncetre = rubrique.FindAncetre("S40.G01.00");
			if (rubriqueAncetre != null)
				rubriqueAncetre.MemoriseValeur(rubrique);
		}

        #endregion Fonctions

        #region Classes

		#region CCH11

		[System.Serializable]
		private class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique)
			{
			}

			#region TypeControle

			internal override ControleGenerique TypeControle
			{
				get
				{
					return ControleGenerique.CCH;
				}
			}

			#endregion TypeControle

			#region Gravite

			internal override int Gravite
			{
				get
				{
					return 1;
				}
			}

			#endregion Gravite

			#region Indice

			protected override int Indice
			{
				get
				{
					return 1;
				}
			}

			#endregion Indice

			#region Validation

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
			{
				FSalariePeriodeActivite fSalariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
				if (fSalariePeriodeActivite != null)
				{
					// The scan runs only while the stored flag is null. It sets the flag to false
					// first, so any result other than the threshold breach below leaves a definite
					// false.
					if (!fSalariePeriodeActivite.Erreur_S40_G40_00_063_001_CCH11.HasValue)
					{
						fSalariePeriodeActivite.Erreur_S40_G40_00_063_001_CCH11 = false;

						List<FSalarie> listeFSalaries = rubrique.Dadsu.GetAllSalaries();
						// With fewer than 50 employees in the whole declaration, no single
						// establishment can reach 50, so the scan is skipped and the flag stays
						// false.
						if (listeFSalaries.Count >= 50)
						{
							string codeEtablissement = fSalariePeriodeActivite.NicEtablissement;

							int nombreSalaries = 0;
							decimal salaireTotal = 0;
							decimal autresRevenusTotal = 0;

							foreach (FSalarie fSalarie in listeFSalaries)
							{
								bool salarieTrouve = false;

								// An employee with several periods in the same establishment adds
								// every matching period's amounts, but salarieTrouve counts that
								// employee only once.
								foreach (FSalariePeriodeActivite fSalariePeriodeActivite_Boucle in fSalarie.PeriodesActivite)
								{
									if (fSalariePeriodeActivite_Boucle.NicEtablissement == codeEtablissement)
									{
										decimal? salaire = DADSUDecimalHelper.StringToNullableDecimal(fSalariePeriodeActivite_Boucle.RevenusNet);
										decimal? autresRevenus = DADSUDecimalHelper.StringToNullableDecimal(fSalariePeriodeActivite_Boucle.AutresRevenus);

										if (salaire.HasValue)
											salaireTotal += salaire.Value;
										if (autresRevenus.HasValue)
											autresRevenusTotal += autresRevenus.Value;

										salarieTrouve = true;
									}
								}

								if (salarieTrouve)
									nombreSalaries += 1;
							}

							if (nombreSalaries >= 50)
							{
								// Example: 50 employees with a total net income of 25000000 give
								// an average of 500000, which is above 400000, so the flag becomes
								// true. nombreSalaries is at least 50 at this point, so neither
								// division can be by zero.
								if ((salaireTotal / nombreSalaries) > 400000 || (autresRevenusTotal / nombreSalaries) > 400000)
								{
									fSalariePeriodeActivite.Erreur_S40_G40_00_063_001_CCH11 = true;
								}
							}
						}
					}

					if (fSalariePeriodeActivite.Erreur_S40_G40_00_063_001_CCH11 == true)
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}

				return true;
			}

			#endregion Validation
		}
	
		#endregion CCH11
        #endregion Classes
	}
}
