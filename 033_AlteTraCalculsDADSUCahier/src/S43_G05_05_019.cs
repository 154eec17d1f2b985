using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S43_G05_05_019 : SxxDonnee
	{
        #region Constructeurs

		public S43_G05_05_019(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH12(this));;
			Controles.Add(new CCH11(this));;
		}

		#endregion Constructeurs


		/// <summary>
		/// Any other sibling value leaves the item optional. Its presence in the message is not
		/// overridden here, only whether it is required.
		/// </summary>
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			//Remédiation obligatoire si le salarié est fonctionnaire hospitalier
			string S43G05050011_001 = rubrique.FindValeurDonneeSoeur_AsString("S43.G05.05.001.001", message, rubriquesFiltrees, action);
			if (S43G05050011_001 == "01")
				return true;
			return false;
		}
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
				if (valeur == "01")
				{
					// The period is resolved from the declaration for this rubric. When none is
					// found, code "01" passes unchecked.
					FSalariePeriodeActivite fSalariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
					if (fSalariePeriodeActivite != null)
					{
						// Exact string comparison: a status of "023" or "23 " fails just like any
						// other code.
						if (fSalariePeriodeActivite.CodeStatutFonctionPublique != "23")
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
		/// Mirror of CCH11 for code "02" against status "22", with Indice 2 instead of 1.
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
				if (valeur == "02")
				{
					FSalariePeriodeActivite fSalariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
					if (fSalariePeriodeActivite != null)
					{
						// As in CCH11, any status string other than exactly "22" produces the
						// error, including an empty status.
						if (fSalariePeriodeActivite.CodeStatutFonctionPublique != "22")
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
