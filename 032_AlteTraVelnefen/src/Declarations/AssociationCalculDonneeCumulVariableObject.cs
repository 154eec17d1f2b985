/*
 * Stores one link between a CalculDonnee and a CumulVariable: the two Guids plus an AjoutEnum
 * Sens. Each property reads or writes through a descriptor taken from the model, which Model
 * recovers by casting GetFactory(). The nested Factory is that model, and its NewInstance is the
 * only way to reach the private constructor. CalculDonnee and CumulVariable are getter-only views
 * of the link, while the two Guid setters are what CalculDonneeObject.AddCumulsVariables fills in.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel;

namespace AlteTra.Velnefen.Declarations
{
	[Serializable()]
	public sealed partial class AssociationCalculDonneeCumulVariableObject : AlteTra.Velnefen.Main.PaieObject, IAssociationCalculDonneeCumulVariable
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationCalculDonneeCumulVariableModel
		{
			/// <summary>
			/// Passes the concrete object type and the interface name to the model base, then
			/// attaches a context that is built with this same factory as its model.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationCalculDonneeCumulVariableObject), "IAssociationCalculDonneeCumulVariable")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationCalculDonneeCumulVariableObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationCalculDonneeCumulVariableModel model) : base(model)
				{
				}
			}
		}

		private AssociationCalculDonneeCumulVariableObject(AssociationCalculDonneeCumulVariableModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdCalculDonnee
		{
			get { return this.GuidPropertyValue(this.Model.IdCalculDonneeProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCalculDonneeProperty, value); }
		}

		public Guid IdCumulVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdCumulVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCumulVariableProperty, value); }
		}

		public AjoutEnum Sens
		{
			get { return (AjoutEnum) this.EnumPropertyValue(this.Model.SensProperty); }
			set { this.SetEnumPropertyValue(this.Model.SensProperty, value); }
		}

		public ICalculDonnee CalculDonnee
		{
			get { return (ICalculDonnee) this.GetPropertyValue(this.Model.CalculDonneeProperty); }
		}

		public ICumulVariable CumulVariable
		{
			get { return (ICumulVariable) this.GetPropertyValue(this.Model.CumulVariableProperty); }
		}

		private new AssociationCalculDonneeCumulVariableModel Model
		{
			// The cast holds for objects built by NewInstance, which hands this Factory, a
			// subclass of the model type, to the base constructor.
			get { return (AssociationCalculDonneeCumulVariableModel) this.GetFactory(); }
		}
	}
}
