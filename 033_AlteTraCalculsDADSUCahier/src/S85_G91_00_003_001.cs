#region Using directives
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;
#endregion

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S85_G91_00_003_001 : SxxDonnee
	{
		public S85_G91_00_003_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
			// The control is given this item as the rubric it checks.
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
				// A filled value passes at once; only a null or empty one leads to the sibling
				// lookup.
				if (string.IsNullOrEmpty(valeur))
				{
					// The sibling is searched among the rubrics filtered for this rubric and
					// action.
					string codeNature = rubrique.FindValeurDonneeSoeur_AsString("S85.G91.00.002.001", message, InitRubriquesFiltrees(rubrique), action);
					// Example: sibling "03" with this value empty fails; sibling "04" with it
					// empty passes.
					if (codeNature == "03" || codeNature == "05")
					{
						// The error uses the generic mandatory-value code and message; the control
						// reports gravity 1 and index 1.
						rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurValeurObligatoire, DADSUMessages.ValeurObligatoire);
						return false;
					}
				}
				return true;
			}
		}
	}
}
