using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S42_G05_10_004_001 : SxxDonnee
	{
        #region Constructeurs

		public S42_G05_10_004_001(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));;
		}

		#endregion Constructeurs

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
				decimal decompteVieillesseDeplafonne;
				// Non-numeric, empty and non-zero values pass without any lookup.
				if (decimal.TryParse(valeur, out decompteVieillesseDeplafonne) && decompteVieillesseDeplafonne == 0)
				{
					decimal? traitementBrutPlafonne = rubrique.FindValeurDonneeDescendant_AsDecimal("S42.G05.10.003.001", message, InitRubriquesFiltrees(rubrique), action);
					if (traitementBrutPlafonne == 0)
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
