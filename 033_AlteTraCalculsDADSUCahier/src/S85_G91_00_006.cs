#region Using directives
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;
#endregion

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S85_G91_00_006 : SxxDonnee
	{
		public S85_G91_00_006(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
			this.Controles.Add(new CCH11(this));
		}
		[Serializable]
		class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique)
				: base(rubrique)
			{
			}
			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}
			internal override int Gravite
			{
				get { return 1; }
			}
			protected override int Indice
			{
				get { return 1; }
			}
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
			{
				// Filled values pass at once; only null or empty ones lead to the sibling lookup.
				if (string.IsNullOrEmpty(valeur))
				{
					string codeNature = rubrique.FindValeurDonneeSoeur_AsString("S85.G91.00.002.001", message, InitRubriquesFiltrees(rubrique), action);
					// Unlike the .005 and .003.001 controls, "03" does not make this value
					// required: sibling "03" with this empty passes, sibling "05" fails.
					if (codeNature == "05")
					{
						// Generic mandatory-value code and message, gravity 1, index 1.
						rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurValeurObligatoire, DADSUMessages.ValeurObligatoire);
						return false;
					}
				}
				return true;
			}
		}
	}
}
