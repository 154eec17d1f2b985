/*
 * Represents one employee inside a CICE report and owns two child collections: bulletin entries
 * and periods. Lookups into either collection go through the child model's secondary key with this
 * object's InstanceId followed by the child's own key values. The DeleteAll methods clear a whole
 * relation in one bulk call. Scalar values, the ids of the parent CICE and CICE establishment, and
 * the CICE reference are all read and written through CICESalarieModel descriptors reached via the
 * private Model property. The two month labels are read-only here.
 */
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationCICE
{
	[Serializable()]
	public sealed partial class CICESalarieObject : AlteTra.Velnefen.Main.PaieObject, ICICESalarie
	{
		/// <summary>
		/// The five values follow the main manager and this employee's InstanceId, in the order the
		/// index receives them. A null numeroBulletin is passed as is, matching entries stored
		/// without a number. The result is cast straight to ICICESalarieBulletin, so a null result
		/// stays null.
		/// </summary>
		public ICICESalarieBulletin GetFromCICESalarieBulletins(UbiDate dateDebutBulletin, UbiDate dateFinBulletin, UbiDate dateValiditeBulletin, int? numeroBulletin, TypeValeurCICE typeValeur)
		{
			UbiIndex index = World.DeclarationCICEModel.CICESalarieBulletinModel.SecondaryKey;
			return (ICICESalarieBulletin)index.GetFirstThat(MainManagerObject, InstanceId, dateDebutBulletin, dateFinBulletin, dateValiditeBulletin, numeroBulletin, typeValeur);
		}

		/// <summary>
		/// Same pattern for periods: the key is this employee's InstanceId, then dateDebut and
		/// dateFin.
		/// </summary>
		public ICICESalariePeriode GetFromCICESalariePeriodes(UbiDate dateDebut, UbiDate dateFin)
		{
			UbiIndex index = World.DeclarationCICEModel.CICESalariePeriodeModel.SecondaryKey;
			return (ICICESalariePeriode)index.GetFirstThat(MainManagerObject, InstanceId, dateDebut, dateFin);
		}


		/// <summary>
		/// Bulk removal of every bulletin entry in the relation. The period collection is left
		/// untouched and has its own method below.
		/// </summary>
		public void DeleteAllCICESalarieBulletins()
		{
			BulkDeleteRelatedInstances(this.Model.CICESalarieBulletinsProperty);
		}

		public void DeleteAllCICESalariePeriodes()
		{
			BulkDeleteRelatedInstances(this.Model.CICESalariePeriodesProperty);
		}

		[Serializable()]
		public new sealed partial class Factory : CICESalarieModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CICESalarieObject), "ICICESalarie")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CICESalarieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CICESalarieModel model) : base(model)
				{
				}
			}
		}

		private CICESalarieObject(CICESalarieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdCICE
		{
			get { return this.GuidPropertyValue(this.Model.IdCICEProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCICEProperty, value); }
		}

		/// <summary>
		/// Nullable, unlike IdCICE and IdCICEEtablissement, so an employee row can carry no
		/// IdSalarie; the setter accepts null.
		/// </summary>
		public Guid? IdSalarie
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Nom
		{
			get { return this.StringPropertyValue(this.Model.NomProperty); }
			set { this.SetStringPropertyValue(this.Model.NomProperty, value); }
		}

		public string Prenom
		{
			get { return this.StringPropertyValue(this.Model.PrenomProperty); }
			set { this.SetStringPropertyValue(this.Model.PrenomProperty, value); }
		}

		public Guid IdCICEEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdCICEEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCICEEtablissementProperty, value); }
		}

		/// <summary>
		/// The stored value is cast to DeclareEnum on read.
		/// </summary>
		public DeclareEnum Declare
		{
			get { return (DeclareEnum) this.EnumPropertyValue(this.Model.DeclareProperty); }
			set { this.SetEnumPropertyValue(this.Model.DeclareProperty, value); }
		}

		/// <summary>
		/// ExclusionCICE and MotifExclusionCICE are independent properties: setting the flag
		/// neither fills nor clears the reason.
		/// </summary>
		public bool ExclusionCICE
		{
			get { return this.BooleanPropertyValue(this.Model.ExclusionCICEProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ExclusionCICEProperty, value); }
		}

		public string MotifExclusionCICE
		{
			get { return this.StringPropertyValue(this.Model.MotifExclusionCICEProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifExclusionCICEProperty, value); }
		}

		/// <summary>
		/// DecalagePaieDebut and DecalagePaieFin are two separate flags, one for each end.
		/// </summary>
		public bool DecalagePaieDebut
		{
			get { return this.BooleanPropertyValue(this.Model.DecalagePaieDebutProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DecalagePaieDebutProperty, value); }
		}

		public bool DecalagePaieFin
		{
			get { return this.BooleanPropertyValue(this.Model.DecalagePaieFinProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DecalagePaieFinProperty, value); }
		}

		public UbiDate DernierMoisPaie
		{
			get { return this.DatePropertyValue(this.Model.DernierMoisPaieProperty); }
			set { this.SetDatePropertyValue(this.Model.DernierMoisPaieProperty, value); }
		}

		public string NatureContratTravail
		{
			get { return this.StringPropertyValue(this.Model.NatureContratTravailProperty); }
			set { this.SetStringPropertyValue(this.Model.NatureContratTravailProperty, value); }
		}

		public string IntituleContratTravail
		{
			get { return this.StringPropertyValue(this.Model.IntituleContratTravailProperty); }
			set { this.SetStringPropertyValue(this.Model.IntituleContratTravailProperty, value); }
		}

		/// <summary>
		/// Read from a model property instead of being computed like the labels of CICEObject. It
		/// has no setter here, and this class does not derive it from DernierMoisPaie.
		/// </summary>
		public string LibelleDernierMoisPaie
		{
			get { return this.StringPropertyValue(this.Model.LibelleDernierMoisPaieProperty); }
		}

		public bool CotisationsBTP
		{
			get { return this.BooleanPropertyValue(this.Model.CotisationsBTPProperty); }
			set { this.SetBooleanPropertyValue(this.Model.CotisationsBTPProperty, value); }
		}

		public UbiDate MoisReferenceProjection
		{
			get { return this.DatePropertyValue(this.Model.MoisReferenceProjectionProperty); }
			set { this.SetDatePropertyValue(this.Model.MoisReferenceProjectionProperty, value); }
		}

		/// <summary>
		/// Like LibelleDernierMoisPaie, this label is read-only here and comes from the model, not
		/// from MoisReferenceProjection.
		/// </summary>
		public string LibelleMoisReferenceProjection
		{
			get { return this.StringPropertyValue(this.Model.LibelleMoisReferenceProjectionProperty); }
		}

		/// <summary>
		/// The two owned relations are exposed as UbiList casts of the model's collection values,
		/// and the DeleteAll methods above clear them in bulk.
		/// </summary>
		public UbiList<ICICESalarieBulletin> CICESalarieBulletins
		{
			get { return (UbiList<ICICESalarieBulletin>) this.CollectionPropertyValue(this.Model.CICESalarieBulletinsProperty); }
		}

		public UbiList<ICICESalariePeriode> CICESalariePeriodes
		{
			get { return (UbiList<ICICESalariePeriode>) this.CollectionPropertyValue(this.Model.CICESalariePeriodesProperty); }
		}

		/// <summary>
		/// This reference to the parent CICE is held apart from IdCICE. A null value stays null
		/// after the cast, and any other type throws InvalidCastException.
		/// </summary>
		public ICICE CICE
		{
			get { return (ICICE) this.GetPropertyValue(this.Model.CICEProperty); }
			set { this.SetPropertyValue(this.Model.CICEProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with CICESalarieModel; the cast relies on GetFactory() returning
		/// this class's Factory.
		/// </summary>
		private new CICESalarieModel Model
		{
			get { return (CICESalarieModel) this.GetFactory(); }
		}
	}
}
