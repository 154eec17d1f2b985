using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S43_G05_05_001_001 : SxxDonnee
	{
        #region Constructeurs

		public S43_G05_05_001_001(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));;
			Controles.Add(new CCH12(this));;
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
				// Example: a version mapping to 2017 goes through the check below, while one
				// mapping to 2018 or later returns true immediately.
				if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2018)
					return true;

				if (valeur == "01")
				{
					RubriqueGroupe S40G0100 = rubrique.FindAncetre("S40.G01.00");
					if(S40G0100 != null) {
						if (S40G0100.FindValeurDonneeDescendant_AsString("S40.G20.00.018.004", message, InitRubriquesFiltrees(rubrique), action) != "120")
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return false;
						}
					}
				}

				return true;
			}
		
			#endregion Validation
		}
    
		#endregion CCH11
        #region CCH12
        
		/// <summary>
		/// Same logic as CCH11, but for code "02" against the expected value "121", with Indice 2
		/// instead of 1.
		/// </summary>
		[System.Serializable]
		private class CCH12 : SxxControleDonnee
		{
			internal CCH12(SxxDonnee rubrique) : base(rubrique)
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
					return 2;
				}
			}

			#endregion Indice

			#region Validation

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
			{
				if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2018)
					return true;

                if (valeur == "02")
				{
					RubriqueGroupe S40G0100 = rubrique.FindAncetre("S40.G01.00");
					if(S40G0100 != null) {
						// As in CCH11, an empty or null value here differs from "121" and
						// therefore fails.
						if (S40G0100.FindValeurDonneeDescendant_AsString("S40.G20.00.018.004", message, InitRubriquesFiltrees(rubrique), action) != "121")
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return false;
						}
					}
				}

				return true;
			}
		
			#endregion Validation
		}
    
		#endregion CCH12
        #endregion Classes
	}
}
