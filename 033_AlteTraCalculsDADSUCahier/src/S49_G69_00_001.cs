/*
 * Defines a data item required in Complete or TDS messages when two conditions hold. The salaried
 * activity period found through rubrique.Dadsu must have MotifDebut "901" or "902", and its group
 * must hold "149" in S40.G20.00.018.004. Two controls require the value "01" in exactly those
 * cases, one per motif, so a mismatch is reported under index 1 for "901" and under index 2 for
 * "902".
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable()]
	public class S49_G69_00_001
		: SxxDonnee
	{
		public S49_G69_00_001(SxxGroupe parent
			, XmlElement element
		)
			: base(parent, element)
		{
			Controles.Add(new CCH11(this));
			Controles.Add(new CCH12(this));
		}

		protected override bool EstObligatoireConditionnel(
			RubriqueBase rubrique
			, MessageDADSU_Cahier message
			, List<RubriqueBase> rubriquesFiltrees
			, Action action
			, bool pourEclatement)
		{
			if(message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
			{
				FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
				if(salariePeriodeActivite != null)
				{
					// For MotifDebut "901" or "902" the result is the "149" test itself. Any other
					// motif, a missing activity period or another message type gives false.
					if(salariePeriodeActivite.MotifDebut == "901" || salariePeriodeActivite.MotifDebut == "902")
					{
						return salariePeriodeActivite.Groupe.FindValeurDonneeDescendant_AsString("S40.G20.00.018.004", message, rubriquesFiltrees, action) == "149";
					}
				}
			}

			return false;
		}

		[Serializable()]
		private class CCH11
			: SxxControleDonnee
		{
			internal CCH11(
				SxxDonnee rubrique
			)
				: base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get
				{
					return ControleGenerique.CCH;
				}
			}

			internal override int Gravite
			{
				get
				{
					return 1;
				}
			}

			protected override int Indice
			{
				get
				{
					return 1;
				}
			}

			protected override bool Validation(
				string valeur
				, ref RubriqueErreur rubriqueErreur
				, RubriqueBase rubrique
				, MessageDADSU_Cahier message
				, Action action
				, bool pourEclatement)
			{
				//n'est pas valide si motif de recours à une rupture sans motif = 901 et nature de de contrat = 149 sans la rubrique S49.G69.00.001 != 01
				if(valeur != "01")
				{
					// A null activity period short-circuits the condition and lets the value pass.
					FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
					if(salariePeriodeActivite != null && salariePeriodeActivite.MotifDebut == "901" && salariePeriodeActivite.Groupe.FindValeurDonneeDescendant_AsString("S40.G20.00.018.004", message, InitRubriquesFiltrees(rubrique), action) == "149")
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}

				return true;
			}
		}

		[Serializable()]
		private class CCH12 : SxxControleDonnee
		{
			internal CCH12( SxxDonnee rubrique ) : base( rubrique )
			{
			}

			internal override ControleGenerique TypeControle
			{
				get
				{
					return ControleGenerique.CCH;
				}
			}

			internal override int Gravite
			{
				get
				{
					return 1;
				}
			}

			protected override int Indice
			{
				get
				{
					return 2;
				}
			}

			/// <summary>
			/// Identical to the previous control except that it reacts to MotifDebut "902", so each
			/// motif reports under its own index.
			/// </summary>
			protected override bool Validation( string valeur
			   , ref RubriqueErreur rubriqueErreur
			   , RubriqueBase rubrique
			   , MessageDADSU_Cahier message
			   , Action action
			   , bool pourEclatement )
			{
				//n'est pas valide si motif de recours à une rupture sans motif = 902  et nature de de contrat = 149 sans la rubrique S49.G69.00.001 != 01
				if(valeur != "01")
				{
					FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
					if(salariePeriodeActivite != null && salariePeriodeActivite.MotifDebut == "902" && salariePeriodeActivite.Groupe.FindValeurDonneeDescendant_AsString("S40.G20.00.018.004", message, InitRubriquesFiltrees(rubrique), action) == "149")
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
