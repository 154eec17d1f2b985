/*
 * Links one collective agreement to one conventional status by their two Guids. The ids are the
 * writable side of the link. The ConventionCollective and StatutConventionnel references are
 * read-only and come from the property store through the model's reference properties, and the two
 * Code properties read through those references. Instances come only from the nested Factory,
 * which registers the type under IAssociationConventionStatut.
 */
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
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
	public sealed partial class AssociationConventionStatutObject : AlteTra.Velnefen.Main.PaieObject, IAssociationConventionStatut
	{
		public IConventionCollective ConventionCollective
		{
			get { return (IConventionCollective)this.GetPropertyValue(((AssociationConventionStatutModel)this.GetFactory()).ConventionCollectiveProperty); }
		}

		public IStatutConventionnel StatutConventionnel
		{
			get { return (IStatutConventionnel)this.GetPropertyValue(((AssociationConventionStatutModel)this.GetFactory()).StatutConventionnelProperty); }
		}

		public string CodeConventionCollective
		{
			// Returns null instead of throwing when there is no referenced agreement; the status
			// code below follows the same rule.
			get { return ConventionCollective == null ? null : ConventionCollective.Code; }
		}

		public string CodeStatutConventionnel
		{
			get { return StatutConventionnel == null ? null : StatutConventionnel.Code; }
		}

		/// <summary>
		/// Set the ids to change the link, because the reference properties have no setter.
		/// ConventionCollectiveObject.AddStatutsConventionnels fills both ids this way.
		/// </summary>
		public Guid IdConventionCollective
		{
			get { return this.GuidPropertyValue(((AssociationConventionStatutModel)this.GetFactory()).IdConventionCollectiveProperty); }
			set { this.SetGuidPropertyValue(((AssociationConventionStatutModel)this.GetFactory()).IdConventionCollectiveProperty, value); }
		}

		public Guid IdStatutConventionnel
		{
			get { return this.GuidPropertyValue(((AssociationConventionStatutModel)this.GetFactory()).IdStatutConventionnelProperty); }
			set { this.SetGuidPropertyValue(((AssociationConventionStatutModel)this.GetFactory()).IdStatutConventionnelProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : AssociationConventionStatutModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationConventionStatutObject), "IAssociationConventionStatut")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Creates the object bound to this factory and the given manager; the private
			/// constructor leaves this as the only way to create one.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationConventionStatutObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationConventionStatutModel model) : base(model)
				{
				}
			}
		}

		private AssociationConventionStatutObject(AssociationConventionStatutModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new AssociationConventionStatutModel Model
		{
			get { return (AssociationConventionStatutModel) this.GetFactory(); }
		}
	}
}
