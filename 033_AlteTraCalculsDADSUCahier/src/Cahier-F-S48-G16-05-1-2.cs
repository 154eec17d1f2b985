using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable()]
	public class S48_G16_05_001 : SxxDonnee
	{
		public S48_G16_05_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S48_G16_05_002 : SxxDonnee
	{
		public S48_G16_05_002(SxxGroupe parent, XmlElement element) : base(parent, element) 
		{ 
			// Both controls go into the same Controles list and are told apart by Indice 1 and 2.
			this.Controles.Add(new CCH11(this));
			this.Controles.Add(new CCH12(this));
		}

		[Serializable()]private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) {}

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite { get { return 1; } }

            protected override int Indice { get { return 1; } }

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
				//ERR_DG_S48_G16_05_1_2_CCH_1_0290 :  Le montant des cotisations finales ou patronales déduit ou avancé à certains agents de recouvrement sur l'individu excède le montant du type 10 ou 21
				if (rubrique.Dadsu.Version > IdentifiantServices.TypeVersionDADSU_NormeInitiale)
				{
					// Si sur la même occurence de S48.G16.05 et que typeDDS = 16
					if (rubrique.FindValeurDonneeSoeur_AsString("S48.G16.05.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action) == "16")
					{
						// A missing activity period, or one without a Groupe, ends the check with
						// success.
						FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
						if(periodeActivite != null && periodeActivite.Groupe != null)
						{
							// Alors on récupère le type de détermination S40.G15.05.025.001
							List<RubriqueGroupe> groupesS40_G15_05 = periodeActivite.Groupe.FindGroupesDescendants("S40.G15.05", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
							// A null or empty list of S40.G15.05 groups leaves the control
							// passing.
							if(groupesS40_G15_05 != null && groupesS40_G15_05.Count > 0)
							{
								// Only the first S40.G15.05 group returned is examined, and later
								// occurrences are ignored by this control.
								RubriqueGroupe groupeS40_G15_05 = groupesS40_G15_05[0];
								string typeDetermination = groupeS40_G15_05.FindValeurDonneeDescendant_AsString("S40.G15.05.025.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

								if(typeDetermination == "10" || typeDetermination == "21")
								{
									decimal? montantValue = DADSUDecimalHelper.StringToNullableDecimal(valeur);

									decimal? montantType = groupeS40_G15_05.FindValeurDonneeDescendant_AsDecimal("S40.G15.05.025.003", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
									if (montantValue.HasValue && montantType.HasValue && (montantValue.Value > montantType.Value))
									{
										rubriqueErreur = CreateRubriqueErreur(rubrique);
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

		[Serializable()]private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) {}

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite { get { return 1; } }

            protected override int Indice { get { return 2; } }

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
				//ERR_DG_S48_G16_05_1_2_CCH_2_0008 :  Le montant des cotisations finales ou patronales dues à déduire ou avancer à l'individu excède le montant du type 12 ou 20
				if (rubrique.Dadsu.Version > IdentifiantServices.TypeVersionDADSU_NormeInitiale)
				{
					// Si sur la même occurence de S48.G16.05 et que typeDDS = 40
					if (rubrique.FindValeurDonneeSoeur_AsString("S48.G16.05.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action) == "40")
					{
						// Follows the same path as CCH11 but is triggered by code 40. Each lookup
						// rebuilds its filtered list with SxxBase.InitRubriquesFiltrees.
						FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
						if(periodeActivite != null && periodeActivite.Groupe != null)
						{
							// Alors on récupère le type de détermination S40.G15.05.025.001
							List<RubriqueGroupe> groupesS40_G15_05 = periodeActivite.Groupe.FindGroupesDescendants("S40.G15.05", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
							if(groupesS40_G15_05 != null && groupesS40_G15_05.Count > 0)
							{
								RubriqueGroupe groupeS40_G15_05 = groupesS40_G15_05[0];
								string typeDetermination = groupeS40_G15_05.FindValeurDonneeDescendant_AsString("S40.G15.05.025.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

								// Only types 12 and 20 lead to the amount comparison; any other
								// type, or no value, passes.
								if(typeDetermination == "12" || typeDetermination == "20")
								{
									decimal? montantValue = DADSUDecimalHelper.StringToNullableDecimal(valeur);
									decimal? montantValue2 = groupeS40_G15_05.FindValeurDonneeDescendant_AsDecimal("S40.G15.05.025.003", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
									// Example: a value of 350 against a 025.003 of 300 fails, and
									// against 350 it passes.
									if (montantValue.HasValue && montantValue2.HasValue && (montantValue.Value > montantValue2.Value))
									{
										rubriqueErreur = CreateRubriqueErreur(rubrique);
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
    }
}
