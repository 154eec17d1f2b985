/*
 * Holds a value of group S40.G10.25 with a two-path mandatory rule and two form controls. It is
 * mandatory when sibling 018 is 910 and EstFonctionnaire holds. For versions before V01_14 only,
 * it is also mandatory when the contract motif lies between 100 and 199 and EstCNRACL holds. CSL11
 * always runs the inherited SxxControleSiren check, while CSL12 is skipped from V01_12 on, a
 * threshold different from the V01_14 one used here.
 */
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S40_G10_25_019_001 : SxxDonnee
	{
		// Categorie : Affectation

		public S40_G10_25_019_001(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
		    this.Controles.Add(new CSL11(this));
		    this.Controles.Add(new CSL12(this));
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);

			// Without an activity period neither path can apply, so the rule returns false before
			// reading any sibling.
			if (periodeActivite == null)
				return false;

			//40-G10.25.018: S40.G10.25.HRF
			if (rubrique.FindValeurDonneeSoeur_AsString("S40.G10.25.018", message, rubriquesFiltrees, action) == "910"
			 && periodeActivite.EstFonctionnaire(message, rubriquesFiltrees, action)
			)
			{
				return true;
			}

			// From V01_14 on only the 910 path remains. For example, motif 150 with EstCNRACL true
			// makes the value mandatory in an older declaration but optional in a newer one.
			if (rubrique.Dadsu.Version < Cahier.Version._20131220_V01_14)
			{
				//40-G10.25.025.004: S40.G10.23.MME
				string motifDebutContrat = rubrique.FindValeurDonneeSoeur_AsString("S40.G10.25.025.004", message, rubriquesFiltrees, action);

				// Recrutement pour accroissement temporaire d'activité OU Fin de cet accroissement temporaire d'activité
				if (System.String.Compare(motifDebutContrat, "100") >= 0 && System.String.Compare(motifDebutContrat, "199") <= 0)
				{
					return periodeActivite.EstCNRACL(message, rubriquesFiltrees, action);
				}
			}
			return false;
		}

		#region CSL11 : Forme des valeurs SIREN
		[System.Serializable]
		class CSL11 : SxxControleSiren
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
		}
		#endregion Controles

		#region CSL12 : Forme des valeurs NIC
		[System.Serializable]
		class CSL12 : SxxControleChaineAZero
		{
			internal CSL12(SxxDonnee rubrique) : base(rubrique)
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
				get { return 2; }
			}

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// Declarations at V01_12 or later accept any value here, and older ones get the
				// inherited check.
				if (rubrique.Dadsu.Version >= Cahier.Version._20131220_V01_12)
					return true;

				return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
			}
		}
		#endregion
	}
}
