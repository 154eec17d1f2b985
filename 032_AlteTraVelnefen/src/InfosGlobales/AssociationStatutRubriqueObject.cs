/*
 * Links a conventional status to a rubrique by two Guids and gives read-only references to both
 * ends, taken from the property store. All values go through AssociationStatutRubriqueModel,
 * reached by the private Model accessor. Instances are created only by the nested Factory, under
 * the IAssociationStatutRubrique name.
 */
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.InfosGlobales
{
	[Serializable()]
	public sealed partial class AssociationStatutRubriqueObject : AlteTra.Velnefen.Main.PaieObject, IAssociationStatutRubrique
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationStatutRubriqueModel
		{
			/// <summary>
			/// Registers the object type with its interface name and installs a context that only
			/// forwards to the PaieObject context.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationStatutRubriqueObject), "IAssociationStatutRubrique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationStatutRubriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationStatutRubriqueModel model) : base(model)
				{
				}
			}
		}

		private AssociationStatutRubriqueObject(AssociationStatutRubriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The two ids are the only writable side of the link; StatutConventionnel and Rubrique
		/// below only read the referenced objects from the store.
		/// </summary>
		public Guid IdStatutConventionnel
		{
			get { return this.GuidPropertyValue(this.Model.IdStatutConventionnelProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdStatutConventionnelProperty, value); }
		}

		public Guid IdRubrique
		{
			get { return this.GuidPropertyValue(this.Model.IdRubriqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRubriqueProperty, value); }
		}

		public IStatutConventionnel StatutConventionnel
		{
			get { return (IStatutConventionnel) this.GetPropertyValue(this.Model.StatutConventionnelProperty); }
		}

		public IRubrique Rubrique
		{
			get { return (IRubrique) this.GetPropertyValue(this.Model.RubriqueProperty); }
		}

		private new AssociationStatutRubriqueModel Model
		{
			get { return (AssociationStatutRubriqueModel) this.GetFactory(); }
		}
	}
}
