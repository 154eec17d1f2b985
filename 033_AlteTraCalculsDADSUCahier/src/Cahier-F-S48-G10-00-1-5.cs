/*
 * Declares the data items of group S48.G10.00 and attaches their rules. S48_G10_00_018 carries a
 * CCH control that checks a nonzero amount against the codes in S48.G10.00.015 and, after the
 * initial norm, S48.G10.00.017. It also passes each value change to its S40.G01.00 ancestor.
 * S48_G10_00_019 and S48_G10_00_020 override EstObligatoireConditionnel to become mandatory by
 * message type or by the population code of the activity period. S48_G10_00_021 fails when that
 * period's CodeTravailFrontalierOuEtranger is 02.
 */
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
	public class S48_G10_00_015 : SxxDonnee
	{
		public S48_G10_00_015(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S48_G10_00_016 : SxxDonnee
	{
		public S48_G10_00_016(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S48_G10_00_017 : SxxDonnee
	{
		public S48_G10_00_017(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S48_G10_00_018 : SxxDonnee
	{
		public S48_G10_00_018(SxxGroupe parent, XmlElement element) : base(parent, element) 
		{ 
			this.Controles.Add(new CCH11(this));
		}
		/// <summary>
		/// Runs when the item's value changes. It asks the S40.G01.00 ancestor returned by
		/// FindAncetre to memorise this item, and does nothing when no such ancestor is found.
		/// oldValeur and newValeur are not read.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
        {
			RubriqueGroupe rubriqueGroupe_S40_G01_00 = rubrique.FindAncetre("S40.G01.00");
			if (rubriqueGroupe_S40_G01_00!= null)
			{
				rubriqueGroupe_S40_G01_00.MemoriseValeur(rubrique);
			}
        }
		[Serializable()]private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) {}

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite { get { return 1; } }

            protected override int Indice { get { return 1; } }

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
				//ERR_DG_S48_G10_00_1_5_CCH_1_0125 :  Incohérence type et montant de déductions forfaitaires spécifiques (salaire argent)
				if (rubrique.Dadsu.Version <= IdentifiantServices.TypeVersionDADSU_NormeInitiale)
				{
					// Up to the initial norm version, a nonzero amount is rejected as soon as
					// S48.G10.00.015 equals "03". Example: a value of 250 with 015 at "03" fails,
					// while a value of 0 or an empty value passes whatever the codes.
					decimal? decValeurESA =  DADSUDecimalHelper.StringToNullableDecimal(valeur);
					if (decValeurESA.HasValue && decValeurESA.Value != 0)
					{
						if (rubrique.FindValeurDonneeSoeur_AsString("S48.G10.00.015", message,SxxBase.InitRubriquesFiltrees(rubrique),action) == "03")
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return false;
						} 
					}
				}
				else
				{ 
					// Later versions add a second condition: the amount fails only when 015 is
					// "03" and S48.G10.00.017 is "02". Example: 250 with 015 at "03" and 017 at
					// "01" passes here but would fail under the initial norm.
					decimal? decValeurESA =  DADSUDecimalHelper.StringToNullableDecimal(valeur);
					if (decValeurESA.HasValue && decValeurESA.Value != 0)
					{
						if (rubrique.FindValeurDonneeSoeur_AsString("S48.G10.00.015", message, SxxBase.InitRubriquesFiltrees(rubrique), action) == "03")
						{
							if (rubrique.FindValeurDonneeSoeur_AsString("S48.G10.00.017", message, SxxBase.InitRubriquesFiltrees(rubrique), action) == "02")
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
    }

	[Serializable()]
	public class S48_G10_00_019 : SxxDonnee
	{
		public S48_G10_00_019(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
		protected override Boolean EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, Boolean pourEclatement)
		{
			// Mandatory only for the AttestationEmployeur message and optional for every other
			// message.
			return message == MessageDADSU_Cahier.AttestationEmployeur;
		}
	}

	[Serializable()]
	public class S48_G10_00_020 : SxxDonnee
	{
		public S48_G10_00_020(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
		protected override Boolean EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, Boolean pourEclatement)
		{
			// When no activity period is found for the item, it is not mandatory. Otherwise it is
			// mandatory only for population codes 13, 40 and 43.
			FSalariePeriodeActivite f = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
			return f != null && (f.CodePopulation == "13" || f.CodePopulation == "40" || f.CodePopulation == "43");
		}
	}

	[Serializable()]
	public class S48_G10_00_021 : SxxDonnee
	{
		public S48_G10_00_021(SxxGroupe parent, XmlElement element) : base(parent, element) 
		{ 
			this.Controles.Add(new CCH12(this));
		}

		[Serializable()]private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) {}

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite { get { return 1; } }

            protected override int Indice { get { return 2; } }

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
				//ERR_DG_S48_G10_00_1_5_CCH_2_0030 :  Incohérence code travail frontalier et date de début de période d’emploi du salarié                                                            
				if (!String.IsNullOrEmpty(valeur))
				{
					// Only a non-empty value reaches this lookup, so an empty item always passes.
					// A non-empty one fails whenever the activity period exists and its
					// CodeTravailFrontalierOuEtranger is "02", whatever the value itself holds.
					FSalariePeriodeActivite f = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
					if (f != null && f.CodeTravailFrontalierOuEtranger == "02")
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}
				return true;  
			}
        }
    }
}
