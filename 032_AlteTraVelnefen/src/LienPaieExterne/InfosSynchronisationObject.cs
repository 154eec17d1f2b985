/*
 * Holds the synchronisation state of one payroll file: the file's Guid, the timestamp of the last
 * sync and the last business date sent. LienPaieExterneManagerObject exposes it as a singleton and
 * can also create it. Values go through PaieObject's accessors with descriptors from the creating
 * factory.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.LienPaieExterne
{
	[Serializable()]
	public sealed partial class InfosSynchronisationObject : AlteTra.Velnefen.Main.PaieObject, IInfosSynchronisation
	{
		[Serializable()]
		public new sealed partial class Factory : InfosSynchronisationModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(InfosSynchronisationObject), "IInfosSynchronisation")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new InfosSynchronisationObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(InfosSynchronisationModel model) : base(model)
				{
				}
			}
		}

		private InfosSynchronisationObject(InfosSynchronisationModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public System.Guid IdDossierPaie
		{
			get { return this.GuidPropertyValue(this.Model.IdDossierPaieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDossierPaieProperty, value); }
		}

		/// <summary>
		/// A full timestamp read through the generic slot and cast, unlike the date-only property
		/// below.
		/// </summary>
		public Valdera.Kernel.DateTime.UbiTimestamp DateDerniereSynchro
		{
			get { return (Valdera.Kernel.DateTime.UbiTimestamp) this.GetPropertyValue(this.Model.DateDerniereSynchroProperty); }
			set { this.SetPropertyValue(this.Model.DateDerniereSynchroProperty, value); }
		}

		/// <summary>
		/// A date without a time, stored through the date accessors and kept separate from the sync
		/// timestamp above.
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DerniereDateMetierEnvoyee
		{
			get { return this.DatePropertyValue(this.Model.DerniereDateMetierEnvoyeeProperty); }
			set { this.SetDatePropertyValue(this.Model.DerniereDateMetierEnvoyeeProperty, value); }
		}

		private new InfosSynchronisationModel Model
		{
			get { return (InfosSynchronisationModel) this.GetFactory(); }
		}
	}
}
