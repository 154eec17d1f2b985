/*
 * Represents a payment run: its period, payment type, execution date and the emitters that pay it.
 * Values live in property slots described by PaiementModel and are reached through the typed Model
 * accessor. The Factory is that model and builds instances through the private constructor.
 * Emitters read DateDebut, DateFin and DateExecution from here when they fill printed headers and
 * build transfer files.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Paiements;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Paiements
{
	[Serializable()]
	public sealed partial class PaiementObject : AlteTra.Velnefen.Main.PaieObject, IPaiement
	{
		[Serializable()]
		public new sealed partial class Factory : PaiementModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(PaiementObject), "IPaiement")
			{
				// The context is created after base construction because it takes the finished
				// factory as its model.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new PaiementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(PaiementModel model) : base(model)
				{
				}
			}
		}

		private PaiementObject(PaiementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		public TypePaiementEnum TypePaiement
		{
			get { return (TypePaiementEnum) this.EnumPropertyValue(this.Model.TypePaiementProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypePaiementProperty, value); }
		}

		/// <summary>
		/// Used by the emitters for three things: the five-character CFONB header date, the SEPA
		/// requested execution date and the yyyyMMdd part of the SEPA message reference.
		/// </summary>
		public UbiDate DateExecution
		{
			get { return this.DatePropertyValue(this.Model.DateExecutionProperty); }
			set { this.SetDatePropertyValue(this.Model.DateExecutionProperty, value); }
		}

		public UbiList<IPaiementEmetteur> PaiementsEmetteur
		{
			get { return (UbiList<IPaiementEmetteur>) this.CollectionPropertyValue(this.Model.PaiementsEmetteurProperty); }
		}

		/// <summary>
		/// Finds one emitter through the emitter model's SecondaryKey, using this run's InstanceId
		/// and the given id, instead of scanning PaiementsEmetteur.
		/// </summary>
		public IPaiementEmetteur GetFromPaiementsEmetteur(System.Guid instanceId)
		{
			return (IPaiementEmetteur)World.PaiementsModel.PaiementEmetteurModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		private new PaiementModel Model
		{
			get { return (PaiementModel) this.GetFactory(); }
		}
	}
}
