/*
 * Models the base-code item of the S21.G00.78 group and stores each value change on the enclosing
 * S21.G00.78 group. It also attaches two warning checks. SIM_12 applies to the base codes in its
 * first list. It looks under the S21.G00.30 ancestor for the first S21.G00.40 group whose period
 * covers the base start and end dates. It warns when that group's S21.G00.40.044 code is missing
 * or outside its second list. SIM_13 warns when the item's parent holds more than one child group
 * of nature "105".
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;


namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Code base de la cotisation
	/// </summary>
	[System.Serializable()]
	public class S21_G00_78_001 : SxxDonnee
	{
		#region Constructeur
		public S21_G00_78_001(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			// Both checks are attached in the constructor, so every instance of this item runs
			// them.
			Controles.Add(new SIM_12(this));
			Controles.Add(new SIM_13(this));
		}
		#endregion

		#region Surcharges
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.78");
			if (groupe != null)
			{
				groupe.MemoriseValeur(rubrique);
			}
		}
		/// Controle de cohérence
		///SIM_12
		[System.Serializable()]
		class SIM_12 : SxxControleDonnee //SxxControleDonnee
		{
			/// <summary>
			/// Base codes that trigger SIM_12. They are matched with string Contains against this
			/// comma-separated text.
			/// </summary>
			private string _codes78AControler = "22,24";
			/// <summary>
			/// Accepted S21.G00.40.044 codes. A missing code or any code outside this list produces
			/// the warning.
			/// </summary>
			private string _codes40AControler = "01,02";
			#region Constructeur
			internal SIM_12(SxxDonnee rubrique) : base(rubrique) { }
			#endregion

			#region Surcharges
			internal override ControleGenerique TypeControle { get { return ControleGenerique.SIM; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 1; } }
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, Action action, bool pourEclatement)
			{
				if (!string.IsNullOrEmpty(valeur) && _codes78AControler.Contains(valeur))
				{
					List<RubriqueBase> rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
					//recherche des rubriques nécessaires au contrôle
					DateTime? dateDebutBaseAssujettie = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.78.002", message, rubriquesFiltrees, action);
					DateTime? dateFinBaseAssujettie = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.78.003", message, rubriquesFiltrees, action);
					// Both base dates are needed to test coverage, so without either one the check
					// passes.
					if (!dateDebutBaseAssujettie.HasValue || !dateFinBaseAssujettie.HasValue) return true;
					RubriqueGroupe groupeParent = rubrique.FindAncetre("S21.G00.30");
					if (groupeParent != null)
					{
						// Candidate S21.G00.40 groups are searched only under the S21.G00.30
						// ancestor. Without that ancestor or any groups, the check passes.
						List<RubriqueGroupe> groupeQualiteSalarieList = groupeParent.FindGroupesDescendants("S21.G00.40", message, rubriquesFiltrees, action);
						if (groupeQualiteSalarieList != null)
						{
							RubriqueGroupe groupeQualiteSalarieTrouve = null;
							foreach (RubriqueGroupe groupeQualiteSalarie in groupeQualiteSalarieList)
							{
								DateTime? currentQualiteSalarieDebut = groupeQualiteSalarie.FindValeurDonneeDescendant_AsDateTime("S21.G00.40.001", message, rubriquesFiltrees, action);
								DateTime? currentQualiteSalarieFin = groupeQualiteSalarie.FindValeurDonneeDescendant_AsDateTime("S21.G00.40.010", message, rubriquesFiltrees, action);
								// A group covers the base when it starts on or before the base
								// start and either has no end or ends on or after the base end. A
								// group without a start date never matches. The first covering
								// group wins.
								if (currentQualiteSalarieDebut.HasValue && currentQualiteSalarieDebut <= dateDebutBaseAssujettie)
								{
									if (currentQualiteSalarieFin == null || currentQualiteSalarieFin >= dateFinBaseAssujettie)
									{
										groupeQualiteSalarieTrouve = groupeQualiteSalarie;
										break;
									}
								}
							}
							// When no group covers the base period there is nothing to compare,
							// and the check passes.
							if (groupeQualiteSalarieTrouve != null)
							{
								string codeContratTravail = groupeQualiteSalarieTrouve.FindValeurDonneeDescendant_AsString("S21.G00.40.044", message, rubriquesFiltrees, action);
								if (codeContratTravail == null || !_codes40AControler.Contains(codeContratTravail))
								{
									// The failure is reported at warning level through
									// rubriqueErreur, with false as the signal to the caller.
									rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Attention, votre salarié est déclaré à temps partiel cotisant à temps plein alors que vous n'avez pas déclaré des bases spécifiques en base assujettie.");
									return false;
								}
							}
						}
					}
				}
				return true;
			}
			#endregion
		}
		/// Controle de cohérence
		///SIM_13
		[System.Serializable()]
		class SIM_13 : SxxControleDonnee //SxxControleDonnee
		{
			#region Constructeur
			internal SIM_13(SxxDonnee rubrique) : base(rubrique) { }
			#endregion

			#region Surcharges
			internal override ControleGenerique TypeControle { get { return ControleGenerique.SIM; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 3; } }
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
				MessageDADSU_Cahier message, Action action, bool pourEclatement)
			{
				// An empty code skips the count and passes.
				if (!string.IsNullOrEmpty(valeur))
				{
					List<RubriqueBase> rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
					ListeRubriquesGroupes groupeEnfantsMessage;
					groupeEnfantsMessage = rubrique.Parent.GroupesEnfantsMessageEnCoursEvaluation;
					int nombreCodeCotisation105 = 0;
					// Counts sibling groups under the parent whose nature is "105". The loop stops
					// as soon as a second one is seen, since that already fails the check.
					foreach (RubriqueGroupe groupeRef in groupeEnfantsMessage)
					{
						if (groupeRef.CodeNature == "105") nombreCodeCotisation105++;
						if (nombreCodeCotisation105 > 1) break;
					}
					if (nombreCodeCotisation105 > 1)
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Vous avez déclaré plusieurs Code de cotisation 105, ceci n'est pas autorisé.");
						return false;
					}
				}
				return true;
			}
			#endregion
		}
		#endregion
	}
}
