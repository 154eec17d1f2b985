/*
 * Holds a Sens value together with the ids of an ICalculDonnee and an ICumul. The two Guid ids are
 * writable, while CalculDonnee and Cumul are read-only references taken from the store. All values
 * go through descriptors of AssociationCalculDonneeCumulModel via Model, and instances come from
 * Factory.NewInstance.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Declarations
{
	[Serializable()]
	public sealed partial class AssociationCalculDonneeCumulObject : AlteTra.Velnefen.Main.PaieObject, IAssociationCalculDonneeCumul
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationCalculDonneeCumulModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationCalculDonneeCumulObject), "IAssociationCalculDonneeCumul")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationCalculDonneeCumulObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationCalculDonneeCumulModel model) : base(model)
				{
				}
			}
		}

		private AssociationCalculDonneeCumulObject(AssociationCalculDonneeCumulModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public System.Guid IdCalculDonnee
		{
			// IdCalculDonnee and IdCumul are the only writable links in this class, because
			// CalculDonnee and Cumul below have no setter.
			get { return this.GuidPropertyValue(this.Model.IdCalculDonneeProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCalculDonneeProperty, value); }
		}

		public System.Guid IdCumul
		{
			get { return this.GuidPropertyValue(this.Model.IdCumulProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCumulProperty, value); }
		}

		public AlteTra.Model.PlanPaie.AjoutEnum Sens
		{
			// Sens is read through EnumPropertyValue and cast to AlteTra.Model.PlanPaie.AjoutEnum.
			get { return (AlteTra.Model.PlanPaie.AjoutEnum) this.EnumPropertyValue(this.Model.SensProperty); }
			set { this.SetEnumPropertyValue(this.Model.SensProperty, value); }
		}

		public AlteTra.Model.Declarations.ICalculDonnee CalculDonnee
		{
			// The stored object is cast to ICalculDonnee. A null stays null, and an object of
			// another type throws InvalidCastException; Cumul behaves the same way with ICumul.
			get { return (AlteTra.Model.Declarations.ICalculDonnee) this.GetPropertyValue(this.Model.CalculDonneeProperty); }
		}

		public AlteTra.Model.PlanPaie.ICumul Cumul
		{
			get { return (AlteTra.Model.PlanPaie.ICumul) this.GetPropertyValue(this.Model.CumulProperty); }
		}

		private new AssociationCalculDonneeCumulModel Model
		{
			// The cast runs on every access and throws InvalidCastException for a factory of
			// another model type.
			get { return (AssociationCalculDonneeCumulModel) this.GetFactory(); }
		}
	}
}
