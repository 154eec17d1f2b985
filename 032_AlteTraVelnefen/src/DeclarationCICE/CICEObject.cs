/*
 * Represents a CICE report: its year and title, two reference months, the date and time it was
 * last consulted, and two owned collections of CICESalarie and CICEEtablissement children. Stored
 * values go through the CICEModel descriptors reached via the private Model property. The two
 * month labels are instead computed on each read from the stored dates. Children are found by a
 * secondary-key lookup on this report's InstanceId plus the child id, and removed in bulk through
 * the collection descriptors. The IDeclarationSuivi members map tracking state onto Initialisee
 * and Titre.
 */
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel;
using Valdera.Security;

namespace AlteTra.Velnefen.DeclarationCICE
{
	[Serializable()]
	public sealed partial class CICEObject : AlteTra.Velnefen.Main.PaieObject, ICICE
	{
		/// <summary>
		/// Removes every child of the CICEEtablissements relation in one bulk call through its
		/// descriptor, not item by item through the list.
		/// </summary>
		public void DeleteAllCICEEtablissements()
		{
			BulkDeleteRelatedInstances(this.Model.CICEEtablissementsProperty);
		}

		/// <summary>
		/// Same bulk removal for the CICESalaries relation. The establishments are left in place
		/// and have their own method above.
		/// </summary>
		public void DeleteAllCICESalaries()
		{
			BulkDeleteRelatedInstances(this.Model.CICESalariesProperty);
		}

		[Serializable()]
		public new sealed partial class Factory : CICEModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CICEObject), "ICICE")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CICEObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CICEModel model) : base(model)
				{
				}
			}
		}

		private CICEObject(CICEModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public int Exercice
		{
			get { return this.IntPropertyValue(this.Model.ExerciceProperty); }
			set { this.SetIntPropertyValue(this.Model.ExerciceProperty, value); }
		}

		public string Titre
		{
			get { return this.StringPropertyValue(this.Model.TitreProperty); }
			set { this.SetStringPropertyValue(this.Model.TitreProperty, value); }
		}

		/// <summary>
		/// DernierMoisRealise and MoisReferenceProjection are the stored dates behind the two
		/// labels. Nothing is cached, so setting either date changes its label on the next read.
		/// </summary>
		public UbiDate DernierMoisRealise
		{
			get { return this.DatePropertyValue(this.Model.DernierMoisRealiseProperty); }
			set { this.SetDatePropertyValue(this.Model.DernierMoisRealiseProperty, value); }
		}

		public UbiDate MoisReferenceProjection
		{
			get { return this.DatePropertyValue(this.Model.MoisReferenceProjectionProperty); }
			set { this.SetDatePropertyValue(this.Model.MoisReferenceProjectionProperty, value); }
		}

		public UbiDate DateDerniereConsultation
		{
			get { return this.DatePropertyValue(this.Model.DateDerniereConsultationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDerniereConsultationProperty, value); }
		}

		/// <summary>
		/// The date and time of the last consultation sit in two separate properties, and each
		/// setter updates only its own value, so recording a consultation takes two assignments.
		/// </summary>
		public UbiTime HeureDerniereConsultation
		{
			get { return this.TimePropertyValue(this.Model.HeureDerniereConsultationProperty); }
			set { this.SetTimePropertyValue(this.Model.HeureDerniereConsultationProperty, value); }
		}

		public string LibelleDernierMoisRealise
		{
			get { return _libelleDernierMoisRealiseImplementation; }
		}

		public string LibelleMoisReferenceProjection
		{
			get { return _libelleMoisReferenceProjectionImplementation; }
		}

		/// <summary>
		/// Backs EstNouvelle and SetNouvelle below with the meaning inverted: Initialisee set to
		/// true means the report is no longer new.
		/// </summary>
		public bool Initialisee
		{
			get { return this.BooleanPropertyValue(this.Model.InitialiseeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.InitialiseeProperty, value); }
		}

		public UbiList<ICICESalarie> CICESalaries
		{
			get { return (UbiList<ICICESalarie>) this.CollectionPropertyValue(this.Model.CICESalariesProperty); }
		}

		public ICICESalarie GetFromCICESalaries(Guid instanceId)
		{
			// Searches the CICESalarieModel secondary key with the main manager, this report's
			// InstanceId and the child id, in that order. The result is cast straight to
			// ICICESalarie, so a null result stays null.
			return (ICICESalarie)World.DeclarationCICEModel.CICESalarieModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public UbiList<ICICEEtablissement> CICEEtablissements
		{
			get { return (UbiList<ICICEEtablissement>) this.CollectionPropertyValue(this.Model.CICEEtablissementsProperty); }
		}

		public ICICEEtablissement GetFromCICEEtablissements(Guid instanceId)
		{
			// Same lookup as GetFromCICESalaries, run against the CICEEtablissementModel key.
			return (ICICEEtablissement)World.DeclarationCICEModel.CICEEtablissementModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		/// <summary>
		/// Results, not stored: the month of each date under its name, as the report names its months
		/// (RapportCICEHelper.GetNomMois, e.g. "Novembre 2026"); an empty date gives an empty label.
		/// </summary>
		private string _libelleDernierMoisRealiseImplementation
		{
			get { return RapportCICEHelper.GetNomMois(DernierMoisRealise); }
		}

		private string _libelleMoisReferenceProjectionImplementation
		{
			get { return RapportCICEHelper.GetNomMois(MoisReferenceProjection); }
		}

		#region IDeclarationSuivi
		// A CICE report is a projection: it is never sent nor closed, and it stays editable and deletable; it is new until first opened.
		public bool EnvoiAutorise { get { return false; } }
		public bool SuppressionAutorisee { get { return true; } }
		public bool ModificationAutorisee { get { return true; } }
		/// <summary>
		/// Worked example: SetNouvelle(true) stores Initialisee = false, so EstNouvelle reads true.
		/// SetNouvelle(false) stores true, and EstNouvelle then reads false.
		/// </summary>
		public bool EstNouvelle { get { return !Initialisee; } }
		public bool EstEnvoyee { get { return false; } }
		public bool EstTerminee { get { return false; } }
		public void SetNouvelle(bool nouvelle) { Initialisee = !nouvelle; }
		/// <summary>
		/// Both setters ignore their argument, so after SetEnvoyee(true) EstEnvoyee still reads
		/// false.
		/// </summary>
		public void SetEnvoyee(bool envoyee) { }
		public void SetTerminee(bool terminee) { }
		/// <summary>
		/// Label reads the current Titre on each call. Resume is always null, and
		/// IdDeclarationSuivi is this object's InstanceId.
		/// </summary>
		public string Label { get { return Titre; } }
		public string Resume { get { return null; } }
		public Guid IdDeclarationSuivi { get { return InstanceId; } }
		#endregion

		/// <summary>
		/// The cast holds when GetFactory() returns CICEObject.Factory, which derives from
		/// CICEModel.
		/// </summary>
		private new CICEModel Model
		{
			get { return (CICEModel) this.GetFactory(); }
		}
	}
}
