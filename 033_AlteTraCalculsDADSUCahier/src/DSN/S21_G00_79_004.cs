using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Montant du composant
	/// </summary>
	[System.Serializable()]
	public class S21_G00_79_004 : SxxDonnee
	{
		#region Constructeur
		public S21_G00_79_004(SxxGroupe parent, XmlElement element) : base(parent, element) { }
		#endregion

		#region Surcharges
		/// <summary>
		/// From V2018 onwards, a zero amount is forced only for component codes "23", "10" and "01"
		/// under a matching parent base. Everything else falls back to the base rule.
		/// </summary>
		internal override bool ForceMontantZeroNonVide(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
		{
			if (rubrique.Dsn.VersionDSN >= VersionDSN_Cahier.P18V01)
			{
				string codeCompo = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.79.001", message, rubriquesFiltrees, action);
				if (codeCompo == "23"/* CP CoA - CONGES PAYES ACTIVITE POSTERIEURE AU DEBUT DU MOIS CIVIL SUIVANT*/
                    || codeCompo == "10"/* CA - CONGES PAYES RECUS AU TITRE DE L’ACTIVITE DES SALARIES EMPLOYES DANS LES ENTREPRISES DE TRAVAIL TEMPORAIRE (ETT)*/
                    || codeCompo == "01" /* PAC - particulier à particulier */)
				{
					RubriqueGroupe groupeParent = rubrique.FindAncetre("S21.G00.78");
					if (groupeParent != null)
					{
						// Code "01" looks at the contribution groups under the parent base, not at
						// the base code.
						if (codeCompo == "01")
						{
							List<RubriqueGroupe> cotisationList = groupeParent.GroupesEnfantsDuplicationOuSauvegarde
								.FindAll((RubriqueGroupe groupeEnfant) => { return groupeEnfant.Numero == "S21.G00.81"; });
							if (cotisationList != null)
							{
								// Forced when any S21.G00.81 child has a nature code found in
								// "018,106"; a group with an empty code never counts.
								return cotisationList.Find((RubriqueGroupe groupeCotisation) =>
								{
									{ return !string.IsNullOrEmpty(groupeCotisation.CodeNature) ? "018,106".Contains(groupeCotisation.CodeNature) : false; }
								}) != null;
							}
						}
						else
						{
							// Codes "23" and "10" are forced only when the parent base code is
							// "31".
							string typeRemunerationBaseAssuj = groupeParent.FindValeurDonneeDescendant_AsString("S21.G00.78.001", message, rubriquesFiltrees, action);
							return (typeRemunerationBaseAssuj == "31");
						}
					}
				}
			}
			// Par défaut...
			return base.ForceMontantZeroNonVide(rubrique, message, rubriquesFiltrees, action);
		}
		#endregion
	}
}
