/*
 * Declares a data item that is mandatory only in Complete or TDS messages of an annual
 * declaration, and attaches one CCH check to it. From versions after V01R04 on, the check rejects
 * a non-zero integer value in Complete or TDS messages when the declaration type is Neant.
 */
using System;
using System.Collections.Generic;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

using SxxAction = AlteTra.CalculsDADSU.Cahier.SxxBase.Action;


namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S80_G01_00_004_001 : SxxDonnee
	{

		#region CCH12

		[Serializable]
		private class CCH12 : SxxControleDonnee
		{
			/// <summary>
			/// Constructeur.
			/// </summary>
			/// <param name="rubrique">La donnée.</param>
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle
			{
				get
				{
					return ControleGenerique.CCH;
				}
			}

			internal override Int32 Gravite { get { return 1; } }

			protected override Int32 Indice { get { return 2; } }

			protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxAction action, Boolean pourEclatement)
			{
				// Declarations at V01R04 or earlier skip the check and always pass.
				if (rubrique.Dadsu.Version <= VersionDADSU_Cahier.V01R04)
					return true;

				// A value that does not parse as an integer, including an empty one, passes; "3"
				// parses to 3 and goes on to the message test.
				if (Int32.TryParse(valeur, out Int32 val))
				{
					if (val != 0)
					{
						if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
						{
							if (rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Neant)
							{
								// The error is only assigned on failure, so on success the
								// caller's rubriqueErreur is left as it was.
								rubriqueErreur = this.CreateRubriqueErreur(rubrique);
								return false;
							}
						}
					}
				}

				return true;
			}
		}

		#endregion

		public S80_G01_00_004_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			this.Controles.Add(new CCH12(this));
		}

		protected override Boolean EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxAction action, Boolean pourEclatement)
		{
			// Both conditions must hold: a TDS message of a non-annual declaration leaves the item
			// optional.
			return (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS) && rubrique.Dadsu.Periodicite == PeriodiciteDADSU_Cahier.Annuelle;
		}
	}
}
