/*
 * Adds one CCH control to S40.G28.20.004: a filled value is allowed only when the sister
 * S40.G28.20.001 equals "312", read through FindValeurDonneeSoeur_AsString with the filtered
 * rubriques, the message and the action.
 */
using System;
using System.Xml;
using System.Xml.XPath;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S40_G28_20_004 : SxxDonnee
	{
		public S40_G28_20_004(SxxGroupe parent, XmlElement element) : base(parent, element)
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
				if (!string.IsNullOrEmpty(valeur))
				{
					// Any other sister value fails, including a missing or empty one, since it
					// never equals "312". An empty value of this item skips the check.
					if (rubrique.FindValeurDonneeSoeur_AsString("S40.G28.20.001"
																   , message
																   , InitRubriquesFiltrees(rubrique)
																   , action) != "312")
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return DONNEE_INVALIDE;
					}
				}
				return DONNEE_VALIDE;
			}
		}
		#endregion
	}
}
