/*
 * Holds a value of group S40.G10.24 whose mandatory rule depends on sibling 018 and, from version
 * V01_12, also on the contract motif in sibling 025.004. Two form controls are attached. CSL11 is
 * switched off from V01_12 onward, while CSL13 keeps the inherited SxxControleSiren behaviour for
 * every version, since it overrides no Validation.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S40_G10_24_019_001 : SxxDonnee
	{
		// Categorie : Identification de l'autre établissement

		public S40_G10_24_019_001(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
		    this.Controles.Add(new CSL11(this));
		    this.Controles.Add(new CSL13(this));
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			//40-G10.24.018: S40.G10.24.HRF
			if (rubrique.FindValeurDonneeSoeur_AsString("S40.G10.24.018", message, rubriquesFiltrees, action) == "910")
			{
				// Before V01_12 the 910 value alone is enough, and the contract motif is read only
				// for later versions.
				if (rubrique.Dadsu.Version < Cahier.Version._20131220_V01_12)
					return true;

				//40-G10.24.025.004: S40.G10.23.MCO
				String motifDebutContrat = rubrique.FindValeurDonneeSoeur_AsString("S40.G10.24.025.004", message, rubriquesFiltrees, action);

				// CDD
				if (motifDebutContrat == "219" || motifDebutContrat == "220" || motifDebutContrat == "221" || motifDebutContrat == "223")
					return false;

				return true;
			}

			return false;
		}

		#region CSL11 : Forme des valeurs SIRET
		[System.Serializable]
		class CSL11 : SxxControleChaineAZero
		{
			internal CSL11(SxxDonnee rubrique) : base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CSL; }
			}

			internal override int Gravite
			{
				get { return 1; } // Pas de source documentaire donc non bloquant
			}

			protected override int Indice
			{
				get { return 1; }
			}

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// From V01_12 on this control always passes, and the inherited check runs only for
				// older declarations.
				if (rubrique.Dadsu.Version >= Cahier.Version._20131220_V01_12)
					return true;

				return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
			}
		}
		#endregion Controles

		#region CSL13 : Forme des valeurs SIRET
		[System.Serializable]
		class CSL13 : SxxControleSiren
		{
			internal CSL13(SxxDonnee rubrique) : base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CSL; }
			}

			internal override int Gravite
			{
				get { return 1; } // Pas de source documentaire donc non bloquant
			}

			protected override int Indice
			{
				get { return 3; }
			}
		}
		#endregion Controles
	}
}
