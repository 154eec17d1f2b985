/*
 * Adds one control that rejects a zero amount unless the sister item S44.G10.10.001 holds "56",
 * "57" or "62".
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S44_G10_10_003_001 : SxxDonnee
	{
		public S44_G10_10_003_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));
		}

		[System.Serializable]
		class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 1; } }

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				decimal? brutDecimal = DADSUDecimalHelper.StringToNullableDecimal(valeur);
				// Only a parsed value equal to zero goes further. When the helper returns no
				// value, the control passes.
				if (brutDecimal.HasValue && brutDecimal == 0)
				{
					string typeRemuneration = rubrique.FindValeurDonneeSoeur_AsString("S44.G10.10.001", message, InitRubriquesFiltrees(rubrique), action);
					// Any other code fails, including a missing sister value, since null differs
					// from all three. For example, value "0" with code "10" is an error, while "0"
					// with "57" passes.
					if ((typeRemuneration != "56") && (typeRemuneration != "57") && (typeRemuneration != "62"))
					{
						rubriqueErreur = this.CreateRubriqueErreur(rubrique);
						return false;
					}
				}
				return true;
			}
		}
	}
}
