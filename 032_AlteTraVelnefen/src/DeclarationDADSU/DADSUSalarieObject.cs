/*
 * Persistent DADS-U employee record that owns lists of activity periods, inactivity periods and
 * contract-body records, and offers keyed lookups into each of them. The lookups do not scan those
 * lists. Each asks the child model's secondary index for the first object matching this object's
 * InstanceId followed by the caller's values. All other members go through the base property store
 * using descriptors from the nested Factory. Several are read-only here: the name fields, the
 * DADSU and SalarieDADSU references, and CodeSalarie, which is derived from SalarieDADSU.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	[Serializable()]
	public sealed partial class DADSUSalarieObject : AlteTra.Velnefen.Main.PaieObject, IDADSUSalarie
	{
		/// <summary>
		/// Key order is InstanceId, contract id, start, end: a call with contract C, start S and
		/// end E sends (InstanceId, C, S, E), and the first match is cast to the interface.
		/// </summary>
		public IDADSUSalarieContratOrganisme GetFromDADSUSalarieContratsOrganismes(Guid idSalarieContratExterne, UbiDate dateDebut, UbiDate dateFin)
		{
			UbiIndex index = World.DeclarationDADSUModel.DADSUSalarieContratOrganismeModel.SecondaryKey;
			return (IDADSUSalarieContratOrganisme)index.GetFirstThat(MainManagerObject, InstanceId, idSalarieContratExterne, dateDebut, dateFin);
		}

		/// <summary>
		/// Same pattern on the activity period index, with the two dates before the two motifs.
		/// </summary>
		public IDADSUSalariePeriodeActivite GetFromDADSUSalariePeriodesActivite(UbiDate dateDebut, UbiDate dateFin, string motifDebut, string motifFin)
		{
			UbiIndex index = World.DeclarationDADSUModel.DADSUSalariePeriodeActiviteModel.SecondaryKey;
			return (IDADSUSalariePeriodeActivite)index.GetFirstThat(MainManagerObject, InstanceId, dateDebut, dateFin, motifDebut, motifFin);
		}

		/// <summary>
		/// The end date is the first parameter and is sent before the start date, so callers must
		/// pass the end first; swapping them searches for a different key.
		/// </summary>
		public IDADSUSalariePeriodeInactivite GetFromDADSUSalariePeriodesInactivite(UbiDate dateFin, UbiDate dateDebut, string motif)
		{
			UbiIndex index = World.DeclarationDADSUModel.DADSUSalariePeriodeInactiviteModel.SecondaryKey;
			return (IDADSUSalariePeriodeInactivite)index.GetFirstThat(MainManagerObject, InstanceId, dateFin, dateDebut, motif);
		}


		[Serializable()]
		public new sealed partial class Factory : DADSUSalarieModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSUSalarieObject), "IDADSUSalarie")
			{
				// Created after the base model is initialised, so the context wraps a complete
				// model.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Passing this factory is what lets the Model accessor cast GetFactory() back to
				// DADSUSalarieModel.
				return new DADSUSalarieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DADSUSalarieModel model) : base(model)
				{
				}
			}
		}

		private DADSUSalarieObject(DADSUSalarieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdDADSU
		{
			get { return this.GuidPropertyValue(this.Model.IdDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDADSUProperty, value); }
		}

		public Guid IdSalarieDADSU
		{
			get { return this.GuidPropertyValue(this.Model.IdSalarieDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieDADSUProperty, value); }
		}

		public DeclareEnum Declare
		{
			get { return (DeclareEnum) this.EnumPropertyValue(this.Model.DeclareProperty); }
			set { this.SetEnumPropertyValue(this.Model.DeclareProperty, value); }
		}

		/// <summary>
		/// The null-conditional yields null instead of throwing when SalarieDADSU is unset; there
		/// is no setter because the value is not stored on this object.
		/// </summary>
		public string CodeSalarie
		{
			// A result: the code of its employee record.
			get { return this.SalarieDADSU?.CodeSalarie; }
		}

		/// <summary>
		/// Getter only, so the name can be read from the store but not set through this class.
		/// </summary>
		public string NomSalarie
		{
			get { return this.StringPropertyValue(this.Model.NomSalarieProperty); }
		}

		public string PrenomSalarie
		{
			get { return this.StringPropertyValue(this.Model.PrenomSalarieProperty); }
		}

		public bool PeriodesActivitesPersonnalisees
		{
			get { return this.BooleanPropertyValue(this.Model.PeriodesActivitesPersonnaliseesProperty); }
			set { this.SetBooleanPropertyValue(this.Model.PeriodesActivitesPersonnaliseesProperty, value); }
		}

		public bool PeriodesInactivitesPersonnalisees
		{
			get { return this.BooleanPropertyValue(this.Model.PeriodesInactivitesPersonnaliseesProperty); }
			set { this.SetBooleanPropertyValue(this.Model.PeriodesInactivitesPersonnaliseesProperty, value); }
		}

		public bool DeclarableDADSU
		{
			get { return this.BooleanPropertyValue(this.Model.DeclarableDADSUProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DeclarableDADSUProperty, value); }
		}

		public string MotifExclusionDsn
		{
			get { return this.StringPropertyValue(this.Model.MotifExclusionDsnProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifExclusionDsnProperty, value); }
		}

		/// <summary>
		/// Read-only here, unlike IdDADSU, which can be set; the reference comes from its own
		/// descriptor.
		/// </summary>
		public IDADSU DADSU
		{
			get { return (IDADSU) this.GetPropertyValue(this.Model.DADSUProperty); }
		}

		public ISalarieDADSU SalarieDADSU
		{
			get { return (ISalarieDADSU) this.GetPropertyValue(this.Model.SalarieDADSUProperty); }
		}

		/// <summary>
		/// None of the three collections has a setter; each returns the list held in the store.
		/// </summary>
		public UbiList<IDADSUSalariePeriodeActivite> DADSUSalariePeriodesActivite
		{
			get { return (UbiList<IDADSUSalariePeriodeActivite>) this.CollectionPropertyValue(this.Model.DADSUSalariePeriodesActiviteProperty); }
		}

		public UbiList<IDADSUSalariePeriodeInactivite> DADSUSalariePeriodesInactivite
		{
			get { return (UbiList<IDADSUSalariePeriodeInactivite>) this.CollectionPropertyValue(this.Model.DADSUSalariePeriodesInactiviteProperty); }
		}

		public UbiList<IDADSUSalarieContratOrganisme> DADSUSalarieContratsOrganismes
		{
			get { return (UbiList<IDADSUSalarieContratOrganisme>) this.CollectionPropertyValue(this.Model.DADSUSalarieContratsOrganismesProperty); }
		}

		/// <summary>
		/// The cast holds because the private constructor is reached only through
		/// Factory.NewInstance, which passes a DADSUSalarieModel-derived factory.
		/// </summary>
		private new DADSUSalarieModel Model
		{
			get { return (DADSUSalarieModel) this.GetFactory(); }
		}
	}
}
