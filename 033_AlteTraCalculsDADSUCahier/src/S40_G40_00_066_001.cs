using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S40_G40_00_066_001 : SxxDonnee
	{
        #region Constructeurs

		public S40_G40_00_066_001(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));;
		}

		#endregion Constructeurs
        
        #region Fonctions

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
				decimal? vieillossementEntreprise = DADSUDecimalHelper.StringToNullableDecimal(valeur);

				if (vieillossementEntreprise.HasValue)
				{
					// Example: 12 here and 12 in the sibling produce an error. So do 12 and 12.0,
					// because decimal equality ignores trailing zeros; 12 against 13 passes.
					decimal? decompteVieillossement = rubrique.FindValeurDonneeSoeur_AsDecimal("S40.G40.00.063.001", message, InitRubriquesFiltrees(rubrique), action);

					if (decompteVieillossement.HasValue && decompteVieillossement.Value == vieillossementEntreprise.Value)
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
