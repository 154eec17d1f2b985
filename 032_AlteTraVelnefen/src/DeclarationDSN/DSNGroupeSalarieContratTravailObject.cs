/*
 * Exposes one employee contract row of a DSN employee group as a typed persistent object. Each
 * property reads and writes through base accessors, keyed by a property descriptor of the model
 * that GetFactory returns, so the object declares no fields of its own. The nested Factory is that
 * model: it builds instances through NewInstance and installs its own FactoryContext when it is
 * constructed. The contract's absences come back as a collection read from the model, and a single
 * absence can also be fetched through the absence model's secondary key.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Security.Model;
using Valdera.Security;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class DSNGroupeSalarieContratTravailObject : AlteTra.Velnefen.DeclarationDSN.DSNGroupeAncetreObject, IDSNGroupeSalarieContratTravail
	{
		[Serializable()]
		public new sealed partial class Factory : DSNGroupeSalarieContratTravailModel
		{
			/// <summary>
			/// Passes the concrete object type and the interface name to the base model. The
			/// context is created last, so it receives a factory whose base part is already built.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNGroupeSalarieContratTravailObject), "IDSNGroupeSalarieContratTravail")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DSNGroupeSalarieContratTravailObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNGroupeAncetreObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNGroupeSalarieContratTravailModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// The constructor is private, so instances are only created through Factory.NewInstance.
		/// </summary>
		private DSNGroupeSalarieContratTravailObject(DSNGroupeSalarieContratTravailModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public System.Guid IdDSNGroupeSalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdDSNGroupeSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDSNGroupeSalarieProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFinPrevisionnelle
		{
			get { return this.DatePropertyValue(this.Model.DateFinPrevisionnelleProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinPrevisionnelleProperty, value); }
		}

		public bool Exclu
		{
			get { return this.BooleanPropertyValue(this.Model.ExcluProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ExcluProperty, value); }
		}

		public UbiList<IDSNGroupeSalarieAbsence> DSNGroupeSalarieAbsences
		{
			get { return (UbiList<IDSNGroupeSalarieAbsence>) this.CollectionPropertyValue(this.Model.DSNGroupeSalarieAbsencesProperty); }
		}

		/// <summary>
		/// Combines this contract's InstanceId with the given id to query the secondary key of the
		/// absence model, and returns the first match. It does not search the
		/// DSNGroupeSalarieAbsences list.
		/// </summary>
		public IDSNGroupeSalarieAbsence GetFromDSNGroupeSalarieAbsences(System.Guid instanceId)
		{
			return (IDSNGroupeSalarieAbsence)World.DeclarationDSNModel.DSNGroupeSalarieAbsenceModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		/// <summary>
		/// The object link is stored through its own descriptor, apart from the IdDSNGroupeSalarie
		/// Guid above; this class reads and writes the two independently.
		/// </summary>
		public IDSNGroupeSalarie DSNGroupeSalarie
		{
			get { return (IDSNGroupeSalarie) this.GetPropertyValue(this.Model.DSNGroupeSalarieProperty); }
			set { this.SetPropertyValue(this.Model.DSNGroupeSalarieProperty, value); }
		}

		/// <summary>
		/// Hides the base Model by casting GetFactory to this model type, so every descriptor used
		/// above comes from DSNGroupeSalarieContratTravailModel.
		/// </summary>
		private new DSNGroupeSalarieContratTravailModel Model
		{
			get { return (DSNGroupeSalarieContratTravailModel) this.GetFactory(); }
		}
	}
}
