/*
 * Represents one link between a variable group and a variable, together with an order value, as a
 * persistent plan object whose fields all live in property slots described by its model. The
 * nested Factory is itself that model. The framework calls NewInstance on it, which passes the
 * factory to the private constructor, and every accessor later recovers it through GetFactory to
 * find its property descriptor. The link is set through the two Guid ids, while the codes and the
 * group and variable objects can only be read.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class AssociationGroupeVariableObject : AlteTra.Velnefen.Main.PaieObject, IAssociationGroupeVariable
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationGroupeVariableModel
		{
			/// <summary>
			/// Registers the concrete type and the interface name with the base model, then
			/// attaches a context built around this same factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationGroupeVariableObject), "IAssociationGroupeVariable")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationGroupeVariableObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationGroupeVariableModel model) : base(model)
				{
				}
			}
		}

		private AssociationGroupeVariableObject(AssociationGroupeVariableModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string CodeGroupe
		{
			get { return this.StringPropertyValue(this.Model.CodeGroupeProperty); }
		}

		public string CodeVariable
		{
			get { return this.StringPropertyValue(this.Model.CodeVariableProperty); }
		}

		public IGroupeVariable Groupe
		{
			get { return (IGroupeVariable) this.GetPropertyValue(this.Model.GroupeProperty); }
		}

		public IVariable Variable
		{
			get { return (IVariable) this.GetPropertyValue(this.Model.VariableProperty); }
		}

		public System.Guid IdGroupeVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdGroupeVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGroupeVariableProperty, value); }
		}

		public System.Guid IdVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdVariableProperty, value); }
		}

		public int Ordre
		{
			get { return this.IntPropertyValue(this.Model.OrdreProperty); }
			set { this.SetIntPropertyValue(this.Model.OrdreProperty, value); }
		}

		/// <summary>
		/// Casts GetFactory back to the concrete model. The cast holds because NewInstance always
		/// passes this Factory, which derives from AssociationGroupeVariableModel.
		/// </summary>
		private new AssociationGroupeVariableModel Model
		{
			get { return (AssociationGroupeVariableModel) this.GetFactory(); }
		}
	}
}
