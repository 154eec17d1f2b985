/*
 * Holds one contract event record: a contract reference, a value-set reference, an enum type, a
 * code, a date, a contract Guid and an exclusion flag. Every property reads and writes through the
 * typed accessors inherited from PaieObject. Each accessor passes a property descriptor that the
 * Model property takes from the factory that built the instance. The nested Factory is the only
 * place that constructs the object, because the constructor is private, and it attaches a
 * FactoryContext of its own when it is created.
 */
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.LienPaieExterne
{
	[Serializable()]
	public sealed partial class ContratExterneEvenementObject : AlteTra.Velnefen.Main.PaieObject, IContratExterneEvenement
	{
		/// <summary>
		/// The reference to the contract goes through the generic GetPropertyValue slot and is cast
		/// to the interface on every read, so any other type of value stored in that slot would
		/// fail the cast here.
		/// </summary>
		public AlteTra.Model.LienPaieExterne.IContratExterne ContratExterne
		{
			get { return (AlteTra.Model.LienPaieExterne.IContratExterne)this.GetPropertyValue(this.Model.ContratExterneProperty); }
			set { this.SetPropertyValue(this.Model.ContratExterneProperty, value); }
		}

		public AlteTra.Model.LienPaieExterne.IContratExterneValeurs ContratExterneValeurs
		{
			get { return (AlteTra.Model.LienPaieExterne.IContratExterneValeurs)this.GetPropertyValue(this.Model.ContratExterneValeursProperty); }
			set { this.SetPropertyValue(this.Model.ContratExterneValeursProperty, value); }
		}

		/// <summary>
		/// The enum goes through the dedicated enum accessors, not the generic slot used by the
		/// references above, and is cast back to TypeMotifContratExterneEvenement on read.
		/// </summary>
		public AlteTra.Model.LienPaieExterne.TypeMotifContratExterneEvenement Type
		{
			get { return (AlteTra.Model.LienPaieExterne.TypeMotifContratExterneEvenement)this.EnumPropertyValue(this.Model.TypeProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : ContratExterneEvenementModel
		{
			/// <summary>
			/// Registers this object type under the interface name and installs its own
			/// FactoryContext. NewInstance below is the only caller of the private constructor.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ContratExterneEvenementObject), "IContratExterneEvenement")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ContratExterneEvenementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ContratExterneEvenementModel model) : base(model)
				{
				}
			}
		}

		private ContratExterneEvenementObject(ContratExterneEvenementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate Date
		{
			get { return this.DatePropertyValue(this.Model.DateProperty); }
			set { this.SetDatePropertyValue(this.Model.DateProperty, value); }
		}

		/// <summary>
		/// This Guid is stored as its own property next to the ContratExterne reference, and
		/// nothing in this class sets one from the other.
		/// </summary>
		public System.Guid IdContratExterne
		{
			get { return this.GuidPropertyValue(this.Model.IdContratExterneProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdContratExterneProperty, value); }
		}

		public bool Exclu
		{
			get { return this.BooleanPropertyValue(this.Model.ExcluProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ExcluProperty, value); }
		}

		/// <summary>
		/// Gets the factory that created this instance and casts it, giving every accessor its
		/// property descriptors. The cast holds because only Factory.NewInstance constructs this
		/// type.
		/// </summary>
		private new ContratExterneEvenementModel Model
		{
			get { return (ContratExterneEvenementModel) this.GetFactory(); }
		}
	}
}
