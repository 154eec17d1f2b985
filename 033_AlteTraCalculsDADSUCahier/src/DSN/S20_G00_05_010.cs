/*
 * Declares rubrique S20.G00.05.010 and attaches one SIG control to it at construction. For a
 * Complete or TDS message whose value equals _deviseFrancPacifique, the control reads the company
 * record from the DSN. It then checks that the company's postal code begins with one of the three
 * prefixes held in the class constants, and reports an error otherwise.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S20_G00_05_010 : SxxDonnee
	{
		public S20_G00_05_010(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
			Controles.Add(new SIG11(this));
		}

		#region SIG.11
		[Serializable()]
		private class SIG11 : SxxControleDonnee
		{
			/// <summary>
			/// Compared as a whole string with the rubrique value; only this exact code leads to
			/// the postal-code check.
			/// </summary>
			private const string _deviseFrancPacifique = "02";

			private const string _codePostalWallisFutuna = "986";
			private const string _codePostalPolynesie    = "987";
			private const string _codePostalNvelleCaledonie = "988";

			internal SIG11(SxxDonnee rubrique)
			: base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle {
				get { return ControleGenerique.SIG; }
			}

			internal override int Gravite {
				get { return 1; }
			}

			protected override int Indice {
				get { return 1; }
			}

			/// <summary>
			/// An empty value, another message kind, another value, a missing company or an empty
			/// postal code all pass. Only the first three characters are compared: "98714" is cut
			/// to "987" and passes, while "75001" is cut to "750" and fails. A code shorter than
			/// three characters, such as "98", is compared whole and fails.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (!string.IsNullOrEmpty(valeur))
					if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
						if (valeur == _deviseFrancPacifique) {
							FDSNEntreprise entreprise = rubrique.Dsn.GetEntreprise();
							if (entreprise != null) {
								string codePostal = entreprise.CodePostal;
								if (!string.IsNullOrEmpty(codePostal)) {
									if (codePostal.Length >= 3) codePostal = codePostal.Substring(0, 3);
									if (codePostal != _codePostalWallisFutuna && codePostal != _codePostalPolynesie && codePostal != _codePostalNvelleCaledonie) {
										rubriqueErreur = CreateRubriqueErreur(rubrique);
										return false;
									}
								}
							}
						}
				return true;
			}
		}
		#endregion
	}
}
