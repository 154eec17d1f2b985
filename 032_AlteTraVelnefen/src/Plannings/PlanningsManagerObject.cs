/*
 * Gives one entry point for the planning types: events, event natures, event value lines,
 * calendars and calendar days. For each type it can create, fetch by id, fetch by code or
 * composite key, list, filter and delete. Its Factory builds the five type factories in
 * InitSubFactories. Every method hands the matching factory, its secondary key or its collection
 * property to a base-class helper and casts the result to the interface. Delete methods assert a
 * non-null argument and then return the base Delete result, passing the error container through.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Plannings;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.Plannings
{
	[Serializable]
	public sealed partial class PlanningsManagerObject : PaieManagerObject, IPlanningsManager
	{
		[Serializable]
		public new sealed class Factory : PlanningsManagerModel
		{
			public Factory(PaieModel model)
				: base(model, typeof(PlanningsManagerObject), "PlanningsManager", "PlanningsManager")
			{
			}

			/// <summary>
			/// Each sub-factory is given WorldObject as its PaieModel, and every lookup below
			/// reaches these factories through Model.
			/// </summary>
			protected override void InitSubFactories()
			{
				EvenementModel = new EvenementObject.Factory(WorldObject);
				NatureEvenementModel = new NatureEvenementObject.Factory(WorldObject);
				EvenementValeurModel = new EvenementValeurObject.Factory(WorldObject);
				CalendrierModel = new CalendrierObject.Factory(WorldObject);
				CalendrierJourModel = new CalendrierJourObject.Factory(WorldObject);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new PlanningsManagerObject(this, mainManager);
			}
		}

		private PlanningsManagerObject(PlanningsManagerModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
		}

		private new PlanningsManagerModel Model
		{
			get { return (PlanningsManagerModel)GetFactory(); }
		}

		public IEvenement GetEvenementByPK(Guid instanceId)
		{
			// Primary-key lookup by instance id in the event factory.
			return (IEvenement)GetInstanceFromPK(Model.EvenementModel, instanceId);
		}

		public UbiList<IEvenement> GetAllEvenements()
		{
			return (UbiList<IEvenement>)GetAllInstances(Model.ColEvenementProperty);
		}

		public bool DeleteEvenement(IEvenement evenement, UbiErrorContainer errorContainer)
		{
			// Checked by assertion only; the base Delete receives the argument as given, and the
			// other Delete methods follow the same pattern.
			UbiCore.Assert(evenement != null);

			return Delete(evenement, errorContainer);
		}

		/// <summary>
		/// suchThat, distinctOn and sortedBy are passed to GetAllInstances unchanged;
		/// GetAllEvenements makes the same call without them.
		/// </summary>
		public UbiList<IEvenement> GetEvenements(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IEvenement>)GetAllInstances(Model.ColEvenementProperty, suchThat, distinctOn, sortedBy);
		}

		public INatureEvenement GetNatureEvenementByPK(Guid instanceId)
		{
			return (INatureEvenement)GetInstanceFromPK(Model.NatureEvenementModel, instanceId);
		}

		/// <summary>
		/// Lookup by code through the nature model's secondary key; calendars use the same pattern.
		/// </summary>
		public INatureEvenement GetNatureEvenementBySK(string code)
		{
			return (INatureEvenement)GetInstanceFromIndex(Model.NatureEvenementModel.SecondaryKey, code);
		}

		public UbiList<INatureEvenement> GetAllNaturesEvenement()
		{
			return (UbiList<INatureEvenement>)GetAllInstances(Model.ColNatureEvenementProperty);
		}

		public bool DeleteNatureEvenement(INatureEvenement natureEvenement, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(natureEvenement != null);

			return Delete(natureEvenement, errorContainer);
		}

		public IEvenementValeur GetEvenementValeurByPK(Guid instanceId)
		{
			return (IEvenementValeur)GetInstanceFromPK(Model.EvenementValeurModel, instanceId);
		}

		/// <summary>
		/// Composite key of the event id and then the line id, the same order
		/// EvenementObject.GetFromValeurs uses with its own id.
		/// </summary>
		public IEvenementValeur GetEvenementValeurBySK(Guid idEvenement, Guid instanceId)
		{
			return (IEvenementValeur)GetInstanceFromIndex(Model.EvenementValeurModel.SecondaryKey, idEvenement, instanceId);
		}

		public UbiList<IEvenementValeur> GetAllEvenementValeurs()
		{
			return (UbiList<IEvenementValeur>)GetAllInstances(Model.ColEvenementValeurProperty);
		}

		public bool DeleteEvenementValeur(IEvenementValeur evenementValeur, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(evenementValeur != null);

			return Delete(evenementValeur, errorContainer);
		}

		public ICalendrier GetCalendrierByPK(Guid instanceId)
		{
			return (ICalendrier)GetInstanceFromPK(Model.CalendrierModel, instanceId);
		}

		public ICalendrier GetCalendrierBySK(string code)
		{
			return (ICalendrier)GetInstanceFromIndex(Model.CalendrierModel.SecondaryKey, code);
		}

		public UbiList<ICalendrier> GetAllCalendriers()
		{
			return (UbiList<ICalendrier>)GetAllInstances(Model.ColCalendrierProperty);
		}

		public bool DeleteCalendrier(ICalendrier calendrier, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(calendrier != null);

			return Delete(calendrier, errorContainer);
		}

		public ICalendrierJour GetCalendrierJourByPK(Guid instanceId)
		{
			return (ICalendrierJour)GetInstanceFromPK(Model.CalendrierJourModel, instanceId);
		}

		/// <summary>
		/// Calendar days have no secondary-key lookup, unlike calendars and natures.
		/// </summary>
		public UbiList<ICalendrierJour> GetAllCalendrierJours()
		{
			return (UbiList<ICalendrierJour>)GetAllInstances(Model.ColCalendrierJourProperty);
		}

		public bool DeleteCalendrierJour(ICalendrierJour calendrierJour, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(calendrierJour != null);

			return Delete(calendrierJour, errorContainer);
		}

		public IEvenement CreateEvenement()
		{
			// Creation goes through the base helper with the matching factory, and this method
			// sets no properties on the result.
			return (IEvenement)CreateInstance(Model.EvenementModel);
		}

		public INatureEvenement CreateNatureEvenement()
		{
			return (INatureEvenement)CreateInstance(Model.NatureEvenementModel);
		}

		public IEvenementValeur CreateEvenementValeur()
		{
			return (IEvenementValeur)CreateInstance(Model.EvenementValeurModel);
		}

		public ICalendrier CreateCalendrier()
		{
			return (ICalendrier)CreateInstance(Model.CalendrierModel);
		}

		public ICalendrierJour CreateCalendrierJour()
		{
			return (ICalendrierJour)CreateInstance(Model.CalendrierJourModel);
		}

	}
}
