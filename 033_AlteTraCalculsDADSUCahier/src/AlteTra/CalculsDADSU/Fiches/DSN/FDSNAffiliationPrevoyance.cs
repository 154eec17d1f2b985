/*
 * Models an affiliation under an S21.G00.40 contract group and reads its own S21.G00.70 rubriques.
 * The constructor attaches the fiche to that contract and to the dynamic table
 * DYN_DSN_AffiliationPrevoyance. Contract-level details such as reference, title and organisme
 * code are not stored here. Each of those getters resolves the matching adhesion through the
 * S21.G00.11 establishment ancestor and this fiche's technical adhesion id, then forwards to it.
 * Nothing is cached, so every read repeats the lookup.
 */
using System;
using static AlteTra.CalculsDADSU.Cahier.SxxBase;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Fiches.DSN;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
	[Serializable]
	public class FDSNAffiliationPrevoyance : FDSNAncetre
	{
		public FDSNContrat Contrat
		{
			get;
			private set;
		}

		public FDSNAffiliationPrevoyance(DSNBase dsn, RubriqueGroupe groupe)
			: base(dsn, groupe)
		{
			// Without an S21.G00.40 ancestor, Contrat stays null and nothing is registered; a
			// found ancestor whose contract lookup returns null still lands in the dynamic table.
			RubriqueGroupe groupeContrat = groupe.FindAncetre("S21.G00.40");
			if (groupeContrat != null)
			{
				Contrat = dsn.GetContratOfGroupe(groupeContrat);
				if(Contrat != null)
					Contrat.AddAffiliationPrevoyance(this);
				dsn.AddTableDynamique("DYN_DSN_AffiliationPrevoyance", this);
			}
		}

		/// <summary>
		/// Retourne l'adhésion à la prévoyance correspondant à l'IDTechniqueAdhesion
		/// </summary>
		/// <returns></returns>
		private FDSNAdhesionPrevoyance FindAdhesionPrevoyance()
		{
			FDSNAdhesionPrevoyance adhesionPrevoyance = null;
			// A null at any step, whether the ancestor group or the establishment fiche, leaves
			// the result null, so every forwarding getter below returns null.
			RubriqueGroupe groupeEtablissement = Groupe.FindAncetre("S21.G00.11");
			if(groupeEtablissement != null)
			{
				FDSNEtablissement etablissement = Dsn.GetEtablissementOfGroupe(groupeEtablissement);
				if(etablissement != null)
					adhesionPrevoyance = etablissement.FindAdhesionPrevoyance(IDTechniqueAdhesion);
			}
			return adhesionPrevoyance;
		}

		public string ReferenceContrat
		{
			get
			{
				FDSNAdhesionPrevoyance adhesion = FindAdhesionPrevoyance();
				if(adhesion != null)
					return adhesion.ReferenceContrat;
				return null;
			}
		}

		public string IntituleContrat
		{
			get
			{
				FDSNAdhesionPrevoyance adhesion = FindAdhesionPrevoyance();
				if(adhesion != null)
					return adhesion.IntituleContrat;
				return null;
			}
		}

		public string CodeOrganisme
		{
			get
			{
				FDSNAdhesionPrevoyance adhesion = FindAdhesionPrevoyance();
				if(adhesion != null)
					return adhesion.CodeOrganisme;
				return null;
			}
		}

		public string LibelleOrganisme
		{
			get
			{
				// The label is resolved against the DSN table using the code forwarded from the
				// adhesion; when no adhesion is found, a null code is passed to LibelleFromCode.
				var table = Dsn.GetTableByNumero("S21.G00.15.002");
				if(table != null)
					return (table.LibelleFromCode(CodeOrganisme));
				return null;
			}
		}

		public string CodeOption
		{
			get
			{
				return GetValeur("S21.G00.70.004");
			}
		}

		public string CodePopulation
		{
			get
			{
				return GetValeur("S21.G00.70.005");
			}
		}

		public string NombreAyantsDroitAdultes
		{
			get
			{
				return GetValeur("S21.G00.70.008");
			}
		}

		public string NombreAyantsDroit
		{
			get
			{
				return GetValeur("S21.G00.70.009");
			}
		}

		public string NombreAyantsDroitAutres
		{
			get
			{
				return GetValeur("S21.G00.70.010");
			}
		}

		public string NombreAyantsDroitEnfants
		{
			get
			{
				return GetValeur("S21.G00.70.011");
			}
		}

		public string IDTechniqueAffiliation
		{
			get
			{
				return GetValeur("S21.G00.70.012");
			}
		}

		public string IDTechniqueAdhesion
		{
			get
			{
				// This value links the affiliation to its adhesion: FindAdhesionPrevoyance
				// searches the establishment with it.
				return GetValeur("S21.G00.70.013");
			}
		}

		public override string Label
		{
			get
			{
				// Each part runs its own adhesion lookup. One label costs three
				// FindAdhesionPrevoyance calls when the organisme table exists, because
				// LibelleOrganisme reads CodeOrganisme, and two calls when it does not.
				return string.Format("{0} - {1} - {2}", this.ReferenceContrat, this.IntituleContrat, this.LibelleOrganisme);
			}
		}

		public override string CodeTableDynamique
		{
			get
			{
				// Entries are keyed by the affiliation's own id, not the adhesion id, so
				// affiliations sharing one adhesion are told apart.
				return this.IDTechniqueAffiliation;
			}
		}

		public override string LibelleTableDynamique
		{
			get
			{
				return this.Label;
			}
		}
	}
}
