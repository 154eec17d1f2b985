/*
 * Links an IRubrique to an IGroupeVariable at an integer position, Ordre. The group and rubrique
 * objects are read-only here, and their link is written through IdGroupeVariable and IdRubrique.
 * Every property uses the base PaieObject store with descriptors from the model, which is the same
 * Factory that built the instance.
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
	public sealed partial class AssociationGroupeRubriqueObject : AlteTra.Velnefen.Main.PaieObject, IAssociationGroupeRubrique
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationGroupeRubriqueModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationGroupeRubriqueObject), "IAssociationGroupeRubrique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationGroupeRubriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationGroupeRubriqueModel model) : base(model)
				{
				}
			}
		}

		private AssociationGroupeRubriqueObject(AssociationGroupeRubriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public IGroupeVariable Groupe
		{
			// Groupe and Rubrique have no setter in this class; the link is changed through the id
			// properties below.
			get { return (IGroupeVariable) this.GetPropertyValue(this.Model.GroupeProperty); }
		}

		public IRubrique Rubrique
		{
			get { return (IRubrique) this.GetPropertyValue(this.Model.RubriqueProperty); }
		}

		public System.Guid IdGroupeVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdGroupeVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGroupeVariableProperty, value); }
		}

		public System.Guid IdRubrique
		{
			get { return this.GuidPropertyValue(this.Model.IdRubriqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRubriqueProperty, value); }
		}

		public int Ordre
		{
			// Ordre is stored as given; nothing in this class checks its range or keeps positions
			// unique within the group.
			get { return this.IntPropertyValue(this.Model.OrdreProperty); }
			set { this.SetIntPropertyValue(this.Model.OrdreProperty, value); }
		}

		private new AssociationGroupeRubriqueModel Model
		{
			// The cast holds because the instance was created by an AssociationGroupeRubriqueModel
			// factory.
			get { return (AssociationGroupeRubriqueModel) this.GetFactory(); }
		}
	}
}
