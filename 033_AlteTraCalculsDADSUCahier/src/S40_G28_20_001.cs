/*
 * Adds one CCH control to S40.G28.20.001 that rejects a filled value held in more than one
 * S40.G28.20 group under the salarié's S40.G01.00 ancestor. The search receives the message, the
 * action and the list built by InitRubriquesFiltrees.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S40_G28_20_001 : SxxDonnee
	{
		public S40_G28_20_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
			Controles.Add(new CCH11(this));
        }
        

		#region Classe pour le Controle 

		[Serializable]
		private class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 1; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				// Null or empty values, and a missing S40.G01.00 ancestor, are accepted without
				// searching.
				if (!string.IsNullOrEmpty(valeur))
				{
					RubriqueGroupe fSalarie = rubrique.FindAncetre("S40.G01.00");
					if (fSalarie != null)
					{
						List<RubriqueBase> rubriquesPrioritaires = InitRubriquesFiltrees(rubrique);
						List<RubriqueGroupe> valeurNaturesEmploi = fSalarie.FindGroupesDescendantsContenantValeur("S40.G28.20"
																										   , "S40.G28.20.001"
																										   , valeur
																										   , message
																										   , rubriquesPrioritaires
																										   , action);
						// One match passes, while a repeated value gives a count of 2 or more and
						// produces the error.
						if (valeurNaturesEmploi.Count > 1)
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return DONNEE_INVALIDE;
						}
					}
				}
				return DONNEE_VALIDE;
			}
		}
		#endregion
	}
}
