/*
 * Links an ICompteur to an IGroupeVariable at an integer position, Ordre. The linked objects are
 * read-only here, and the link is written through the two id properties. All values go through the
 * base PaieObject store with descriptors from the model, which is the Factory that built the
 * instance.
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
	public sealed partial class AssociationGroupeCompteurObject : AlteTra.Velnefen.Main.PaieObject, IAssociationGroupeCompteur
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationGroupeCompteurModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationGroupeCompteurObject), "IAssociationGroupeCompteur")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationGroupeCompteurObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationGroupeCompteurModel model) : base(model)
				{
				}
			}
		}

		private AssociationGroupeCompteurObject(AssociationGroupeCompteurModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public ICompteur Compteur
		{
			// Compteur and Groupe have no setter in this class; to relink, set IdCompteur or
			// IdGroupeVariable.
			get { return (ICompteur) this.GetPropertyValue(this.Model.CompteurProperty); }
		}

		public IGroupeVariable Groupe
		{
			get { return (IGroupeVariable) this.GetPropertyValue(this.Model.GroupeProperty); }
		}

		public System.Guid IdGroupeVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdGroupeVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGroupeVariableProperty, value); }
		}

		public System.Guid IdCompteur
		{
			get { return this.GuidPropertyValue(this.Model.IdCompteurProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCompteurProperty, value); }
		}

		public int Ordre
		{
			// Ordre is a plain int, and nothing in this class checks its range or keeps it unique
			// within a group.
			get { return this.IntPropertyValue(this.Model.OrdreProperty); }
			set { this.SetIntPropertyValue(this.Model.OrdreProperty, value); }
		}

		private new AssociationGroupeCompteurModel Model
		{
			// The cast holds because the object was created by an AssociationGroupeCompteurModel
			// factory.
			get { return (AssociationGroupeCompteurModel) this.GetFactory(); }
		}
	}
}
