/*
 * Wraps a DSN rubrique group read under S21.G00.15 numbers as a fiche tied to its establishment.
 * The constructor walks up to the S21.G00.11 ancestor, registers the fiche with that establishment
 * and with the dynamic table DYN_DSN_AdhesionPrevoyance. The properties then read values on demand
 * through GetValeur and the DSN lookup tables.
 */
using System;
using static AlteTra.CalculsDADSU.Cahier.SxxBase;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Fiches.DSN;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
	[Serializable]
	public class FDSNAdhesionPrevoyance : FDSNAncetre
	{
		public FDSNEtablissement Etablissement
		{
			get;
			private set;
		}

		public FDSNAdhesionPrevoyance(DSNBase dsn, RubriqueGroupe groupe)
			: base (dsn, groupe)
		{
			// Without an S21.G00.11 ancestor, Etablissement stays null and the fiche is neither
			// attached nor added to the dynamic table.
			RubriqueGroupe groupeEtablissement = groupe.FindAncetre("S21.G00.11");
			if(groupeEtablissement != null)
			{
				Etablissement = dsn.GetEtablissementOfGroupe(groupeEtablissement);
				// Once the ancestor is found, the fiche enters the dynamic table even if the
				// establishment lookup returned null.
				if(Etablissement != null)
					Etablissement.AddAdhesionPrevoyance(this);
				dsn.AddTableDynamique("DYN_DSN_AdhesionPrevoyance", this);
			}
		}

		public string ReferenceContrat
		{
			get
			{
				return GetValeur("S21.G00.15.001");
			}
		}

		public string IntituleContrat
		{
			get
			{
				if(Groupe != null)
					return Dsn.GetIntituleContrat(Groupe);
				return null;
			}
		}

		public string CodeOrganisme
		{
			get
			{
				return GetValeur("S21.G00.15.002");
			}
		}

		public string LibelleOrganisme
		{
			get
			{
				// The label comes from the lookup table keyed by the same rubrique number as the
				// code; with no such table the result is null.
				var table = Dsn.GetTableByNumero("S21.G00.15.002");
				if(table != null)
					return (table.LibelleFromCode(CodeOrganisme));
				return null;
			}
		}
		public string CodeDelegataireDeGestion
		{
			get
			{
				return GetValeur("S21.G00.15.003");
			}
		}

		public string IDTechniqueAdhesion
		{
			get
			{
				return GetValeur("S21.G00.15.005");
			}
		}

		public override string Label
		{
			get
			{
				// string.Format renders null parts as empty text, so reference C1 with no title
				// and no label gives "C1 -  - ".
				return string.Format("{0} - {1} - {2}", this.ReferenceContrat, this.IntituleContrat, this.LibelleOrganisme);
			}
		}

		public override string CodeTableDynamique
		{
			get
			{
				// The technical adhesion id is also the value an affiliation passes to its
				// establishment's FindAdhesionPrevoyance.
				return this.IDTechniqueAdhesion;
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
