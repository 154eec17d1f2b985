/*
 * Holds a serializable snapshot of a CICE report and writes it back onto the stored ICICE
 * entities. RapportCICESauvegarde keeps one RapportCICESalarieSauvegarde per employee; each holds
 * the CICESalarie and CICEEtablissement fields plus bulletin and period snapshots. Both classes
 * fill themselves by passing themselves to the report object's ChargeSauvegarde. On save, each
 * employee snapshot is matched to an existing CICESalarie by id, or a new one is created. The
 * snapshot then writes its fields and reconciles its bulletins and periods, and unmatched records
 * are deleted afterwards under the conditions noted below.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using System.Diagnostics.CodeAnalysis;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
	[Serializable]
	public class RapportCICESalarieSauvegarde
	{
		/// <summary>
		/// When this is null, or holds an id not found in the CICE, the parent Sauve creates a new
		/// CICESalarie for the snapshot.
		/// </summary>
		internal Guid? IdCICESalarie { get; private set; }

		#region champs CICESalarie
		private Nullable<Guid> _idSalarie;
		private DeclareEnum _declare;
		private String _motifExclusionCICE;
		private UbiDate _moisReferenceProjection;
		#endregion

		#region champs CICEEtablissement
		private String _code;
		private String _nom;
		private String _prenom;
		private String _natureContratTravail;
		private String _intituleContratTravail;
		private Boolean _cotisationsBTP;
		private Guid _idCICEEtablissement;
		#endregion

		private readonly List<RapportCICEBulletinSauvegarde> _bulletins = new List<RapportCICEBulletinSauvegarde>();
		private readonly List<RapportCICEPeriodeSauvegarde> _periodes = new List<RapportCICEPeriodeSauvegarde>();

		private RapportCICESalarieSauvegarde()
		{
		}

		public RapportCICESalarieSauvegarde(RapportCICESalarie rapportSalarie)
		{
			rapportSalarie.ChargeSauvegarde(this);
		}

		[SuppressMessage("Microsoft.Usage", "CA2202:Ne pas supprimer d'objets plusieurs fois", Justification = "Validé Ubi 02/03/2012 ABC"), SuppressMessage("Microsoft.Usage", "CA2202:Ne pas supprimer d'objets plusieurs fois", Justification = "Validé Ubi 02/03/2012 ABC")]
		internal void AddPeriode(RapportCICEPeriode periode)
		{
			_periodes.Add(new RapportCICEPeriodeSauvegarde(periode));
		}

		[SuppressMessage("Microsoft.Usage", "CA2202:Ne pas supprimer d'objets plusieurs fois", Justification = "Validé Ubi 02/03/2012 ABC")]
		internal void AddBulletin(RapportCICEDetailBulletin bulletin)
		{
			_bulletins.Add(new RapportCICEBulletinSauvegarde(bulletin));
		}

		/// <summary>
		/// Assigns every snapshot field in one call. It is the only place in this class that sets
		/// them, and the only caller of IdCICESalarie's private setter.
		/// </summary>
		internal void SetProperties(Nullable<Guid> idCICESalarie, Nullable<Guid> idSalarie, DeclareEnum declare, String motifExclusionCICE, UbiDate moisReferenceProjection, String code, String nom, String prenom, String natureContratTravail, String intituleContratTravail, Boolean cotisationsBTP, Guid idCICEEtablissement)
		{
			IdCICESalarie = idCICESalarie;
			_idSalarie = idSalarie;
			_declare = declare;
			_motifExclusionCICE = motifExclusionCICE;
			_moisReferenceProjection = moisReferenceProjection;
			_code = code;
			_nom = nom;
			_prenom = prenom;
			_natureContratTravail = natureContratTravail;
			_intituleContratTravail = intituleContratTravail;
			_cotisationsBTP = cotisationsBTP;
			_idCICEEtablissement = idCICEEtablissement;
		}

		internal void Sauve(ICICESalarie ciceSalarie, IPaieMainManager mainManager)
		{
			ciceSalarie.Declare = _declare;
			ciceSalarie.MotifExclusionCICE = _motifExclusionCICE;
			ciceSalarie.MoisReferenceProjection = _moisReferenceProjection;

			// The identity and establishment fields are written only when no Salarie id was
			// captured. When an id is present, the entity keeps its current values for them.
			if (!_idSalarie.HasValue)
			{
				ciceSalarie.Code = _code;
				ciceSalarie.Nom = _nom;
				ciceSalarie.Prenom = _prenom;
				ciceSalarie.NatureContratTravail = _natureContratTravail;
				ciceSalarie.IntituleContratTravail = _intituleContratTravail;
				ciceSalarie.CotisationsBTP = _cotisationsBTP;
				ciceSalarie.IdCICEEtablissement = _idCICEEtablissement;
			}

			// A copy of the entity's current bulletins is passed to each snapshot's Sauve. Those
			// calls match against a list separate from the entity's own collection.
			List<ICICESalarieBulletin> bulletins = new List<ICICESalarieBulletin>(ciceSalarie.CICESalarieBulletins);
			foreach (RapportCICEBulletinSauvegarde ciceSalarieBulletinSauve in _bulletins)
			{
				ciceSalarieBulletinSauve.Sauve(bulletins, ciceSalarie, mainManager);
			}

			// The period copy also serves the final loop: whatever is left in it after every saved
			// period has run gets deleted.
			List<ICICESalariePeriode> periodes = new List<ICICESalariePeriode>(ciceSalarie.CICESalariePeriodes);
			foreach (RapportCICEPeriodeSauvegarde ciceSalariePeriodeSauve in _periodes)
			{
				ciceSalariePeriodeSauve.Sauve(periodes, ciceSalarie, mainManager);
			}

			// The deletion pass runs for periods only; no such pass runs for bulletins.
			foreach (ICICESalariePeriode periode in periodes)
			{
				periode.Delete();
			}
		}
	}

	[Serializable]
	public class RapportCICESauvegarde
	{
		private readonly List<RapportCICESalarieSauvegarde> _salaries = new List<RapportCICESalarieSauvegarde>();

		private RapportCICESauvegarde()
		{
		}

		public RapportCICESauvegarde(RapportCICE rapport)
		{
			rapport.ChargeSauvegarde(this);
		}

		[SuppressMessage("Microsoft.Usage", "CA2202:Ne pas supprimer d'objets plusieurs fois", Justification = "Validé Ubi 02/03/2012 ABC")]
		internal void AddSalarie(RapportCICESalarie salarie)
		{
			_salaries.Add(new RapportCICESalarieSauvegarde(salarie));
		}

		internal void Sauve(ICICE cice, IPaieMainManager mainManager, Byte asyncProgress)
		{
			UbiList<ICICESalarie> cicesalaries = cice.CICESalaries;
			// i counts processed employees for progress reporting. AffichageProgressionSalarie
			// advances it by reference against the total in nombreSalarie.
			Int32 i = 0;

			Int32 nombreSalarie = _salaries.Count;

			foreach (RapportCICESalarieSauvegarde ciceSalarieSauve in _salaries)
			{
				// A false result stops the save immediately, which also skips the deletion pass at
				// the end.
				if (!RapportCICEHelper.AffichageProgressionSalarie(asyncProgress, ref i, nombreSalarie))
				{
					return;
				}

				ICICESalarie cicESalarie = null;
				if (ciceSalarieSauve.IdCICESalarie.HasValue)
				{
					cicESalarie = cicesalaries.SuchThat(CstCICESalarie.ScriptEgalInstanceId(ciceSalarieSauve.IdCICESalarie.Value)).FirstElement;
				}

				if (cicESalarie == null)
				{
					// A new record is tied to this CICE through IdCICE before the snapshot fills
					// it.
					cicESalarie = mainManager.DeclarationCICEManager.CreateCICESalarie();
					cicESalarie.IdCICE = cice.InstanceId;
				}
				else
				{
					// Removing matched entries leaves in cicesalaries only the records no snapshot
					// claimed. For example, with 4 stored records and 3 snapshots of which 2
					// match, 2 records remain for the final loop.
					cicesalaries.Remove(cicESalarie);
				}

				ciceSalarieSauve.Sauve(cicESalarie, mainManager);
			}

			foreach (ICICESalarie cicESalarie in cicesalaries)
			{
				// Only unclaimed records without an IdSalarie are deleted; unclaimed records
				// linked to a Salarie are kept.
				if (!cicESalarie.IdSalarie.HasValue)
				{
					cicESalarie.Delete();
				}
			}
		}
	}
}
