using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S42_G05_10_002 : SxxDonnee
	{
        #region Constructeurs

		public S42_G05_10_002(SxxGroupe parent, XmlElement element) : base(parent, element)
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
				int date;
				// A value that does not parse as an integer passes, and so does a rubric with no
				// S20.G01.00 ancestor.
				if (int.TryParse(valeur, out date))
				{
					RubriqueGroupe S2000100 = rubrique.FindAncetre("S20.G01.00");
					if (S2000100 != null)
					{
                        System.DateTime? S200010000600_001 = S2000100.FindValeurDonneeDescendant_AsDateTime("S20.G01.00.006.001", message, InitRubriquesFiltrees(rubrique), action);
						// Only the year of the date counts. Example: 2017 against any date in 2016
						// fails, while 2016 against any date in 2016 passes.
						if(S200010000600_001.HasValue)
							if (date > S200010000600_001.Value.Year)
						    {
								rubriqueErreur = CreateRubriqueErreur(rubrique);
						        return false;
						    }

                        // The second date is checked only when the first did not already fail. An
                        // absent date skips just its own check.
                        System.DateTime? S200010000303_001 = S2000100.FindValeurDonneeDescendant_AsDateTime("S20.G01.00.003.001", message, InitRubriquesFiltrees(rubrique), action);
						if(S200010000303_001.HasValue)
							if (date > S200010000303_001.Value.Year)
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
        #endregion Classes
	}
}
