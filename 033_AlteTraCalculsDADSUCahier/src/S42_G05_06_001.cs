using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S42_G05_06_001 : SxxDonnee
	{
        #region Constructeurs

		public S42_G05_06_001(SxxGroupe parent, XmlElement element) : base(parent, element)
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
				// Empty, non-numeric and non-zero values pass at once, without any lookup.
				if (decimal.TryParse(valeur, out decompteVieillesseDeplafonne) && decompteVieillesseDeplafonne == 0)
				{
					RubriqueGroupe S42G0505 = rubrique.FindAncetre("S42.G05.05");
					if (S42G0505 != null)
					{
						decimal? S42G050501008_001 = S42G0505.FindValeurDonneeDescendant_AsDecimal("S42.G05.05.008.001", message, InitRubriquesFiltrees(rubrique), action);
						decimal? S42G050501008_002 = S42G0505.FindValeurDonneeDescendant_AsDecimal("S42.G05.05.008.002", message, InitRubriquesFiltrees(rubrique), action);
						// A null lookup compares as false against 0 under lifted comparison, so an
						// absent item does not count as zero.
						if ((S42G050501008_001 == 0) || (S42G050501008_002 == 0))
							return true;
					}

					// This check is also reached when the S42.G05.05 ancestor is missing, and then
					// it alone decides between passing and the error below.
					if (rubrique.ExistsGroupeDescendant("S42.G05.10", message, InitRubriquesFiltrees(rubrique), action))
						return true;

					rubriqueErreur = CreateRubriqueErreur(rubrique);
					return false;
				}
				
				return true;
			}

			#endregion Validation
		}
    
		#endregion CCH11
        #endregion Classes
	}
}
