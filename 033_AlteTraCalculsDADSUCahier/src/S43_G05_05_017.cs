using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S43_G05_05_017 : SxxDonnee
	{
        #region Constructeurs

		public S43_G05_05_017(SxxGroupe parent, XmlElement element) : base(parent, element)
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
				if (!string.IsNullOrEmpty(valeur))
				{
					// The comparison is by exact string, so a sibling value such as "1", "001" or
					// an empty value makes any non-empty value here fail.
					string fonctionnaireHospitalier = rubrique.FindValeurDonneeSoeur_AsString("S43.G05.05.001.001", message, InitRubriquesFiltrees(rubrique), action);
					if (fonctionnaireHospitalier != "01")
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
