/*
 * Declares data items of the S40 section, each built from its parent group and XML element. Most
 * only call the base constructor, while three of them register value controls in their Controles
 * list. Each control is a nested SxxControleDonnee of type CCH and gravity 1. Its Validation
 * returns false and sets rubriqueErreur when the item's value breaks its rule. It reads the
 * related values either from descendants of the enclosing S40.G01.00 group or from a sister item.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
	#region S40.G10.10.013.003

	[Serializable]
  public class S40_G10_10_013_003 : SxxDonnee
  {
		public S40_G10_10_013_003(SxxGroupe parent, XmlElement element)
			: base(parent, element) { }
	}

	#endregion

	#region S40.G10.15.002.003

	[Serializable]
  public class S40_G10_15_002_003 : SxxDonnee
  {
		public S40_G10_15_002_003(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
			// Controle CCH12
			Controles.Add(new CCH12(this));

			// Controle CCH13
			Controles.Add(new CCH13(this));
		}

		#region CCH12 controle
		[Serializable]
		private class CCH12 : SxxControleDonnee
		{
			internal CCH12(SxxDonnee rubrique)
				: base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 2; } }

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
			{
				// Empty values and the codes 01 and 02 pass at once; any other code is checked
				// against the nature read below.
				if ((!string.IsNullOrEmpty(valeur))
					&& (!"01".Equals(valeur))
					&& (!"02".Equals(valeur)))
				{
					// Without an enclosing S40.G01.00 group there is nothing to compare against,
					// and the value passes.
					RubriqueGroupe rGrpS40_G01_00 = rubrique.FindAncetre("S40.G01.00");
					if (rGrpS40_G01_00 != null)
					{
						string natureS40_005 = rGrpS40_G01_00.FindValeurDonneeDescendant_AsString("S40.G10.10.002.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
						if (natureS40_005 == "21")
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return false;
						}
					}
				}
				return true;
			}
		}
		#endregion

		#region CCH13 controle
		[Serializable]
		private class CCH13 : SxxControleDonnee
		{
			internal CCH13(SxxDonnee rubrique)
				: base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 3; } }

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
			{
				if (string.IsNullOrEmpty(valeur))
				{
					RubriqueGroupe rGrpS40_G01_00 = rubrique.FindAncetre("S40.G01.00");
					// As in CCH12, a missing S40.G01.00 ancestor lets the empty value pass.
					if (rGrpS40_G01_00 != null)
					{
						string natureS40_005 = rGrpS40_G01_00.FindValeurDonneeDescendant_AsString("S40.G10.10.002.002", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
						// Example: an empty value with nature 401 passes; with 402 it fails,
						// carrying the mandatory-value error code and message.
						if ((natureS40_005 != "401") 
							&& (natureS40_005 != "403")
							&& (natureS40_005 != "404")
							&& (natureS40_005 != "405"))
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurValeurObligatoire, DADSUMessages.ValeurObligatoire);
							return false;
						}
					}
				}
				return true;
			}
		}
		#endregion

	}

	#endregion

	#region S40.G15.10.025.003

	[Serializable]
  public class S40_G15_10_025_003 : SxxDonnee
  {
		public S40_G15_10_025_003(SxxGroupe parent, XmlElement element)
			: base(parent, element) 
		{
			Controles.Add(new CCH11(this));
		}

		#region CCH11 controle
		[Serializable]
		private class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique)
				: base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 1; } }

			/// <summary>
			/// A non-numeric value always passes. Otherwise it fails when it exceeds the sister
			/// value found under the code S40.G15.10.025.002. An absent sister value makes it pass.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
			{
				decimal valeurDecimal;
				// Example: value 150 with sister 120 fails, while 120 with sister 120 passes,
				// because the comparison is strictly greater.
				if (Decimal.TryParse(valeur, out valeurDecimal))
				{
					decimal? cotisationCalculee = rubrique.FindValeurDonneeSoeur_AsDecimal("S40.G15.10.025.002", message, null, action);
					// si cotisation calculé
					if (cotisationCalculee.HasValue)
					{
						if ((valeurDecimal > cotisationCalculee) && (cotisationCalculee.HasValue))
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return false;
						}
					}
				}
				return true;
			}
		}
		#endregion
	}

	#endregion

	#region S40.G30.04.033.001

	[Serializable]
  public class S40_G30_04_033_001 : SxxDonnee
  {
		public S40_G30_04_033_001(SxxGroupe parent, XmlElement element)
			: base(parent, element) { }
	}

	#endregion

	#region S40.G30.11.001.001

	[Serializable]
  public class S40_G30_11_001_001 : SxxDonnee
  {
		public S40_G30_11_001_001(SxxGroupe parent, XmlElement element)
			: base(parent, element) { }
	}

	#endregion

	#region S40.G30.11.001.002

	[Serializable]
  public class S40_G30_11_001_002 : SxxDonnee
  {
		public S40_G30_11_001_002(SxxGroupe parent, XmlElement element)
			: base(parent, element) { }
	}

	#endregion

	#region S40.G30.30.001.001

	[Serializable]
  public class S40_G30_30_001_001 : SxxDonnee
  {
		public S40_G30_30_001_001(SxxGroupe parent, XmlElement element)
			: base(parent, element) { }
	}

	#endregion

	#region S40.G30.30.002.001

	[Serializable]
  public class S40_G30_30_002_001 : SxxDonnee
  {
		public S40_G30_30_002_001(SxxGroupe parent, XmlElement element)
			: base(parent, element) 
		{
			Controles.Add(new CCH11(this));
		}

		#region CCH11 controle
		[Serializable]
		private class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique)
				: base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 1; } }

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
			{
				decimal valeurDecimal;
				// Only a value equal to zero is checked; text that does not parse, or any non-zero
				// amount, passes.
				if ((Decimal.TryParse(valeur, out valeurDecimal)) && (valeurDecimal == 0))
				{
					decimal? montantRemboursementMensuel = rubrique.FindValeurDonneeSoeur_AsDecimal("S40.G30.30.001.001", message, null, action);
					if ((montantRemboursementMensuel.HasValue) && (montantRemboursementMensuel == 0))
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}
				return true;
			}
		}
		#endregion
	}

	#endregion
}
