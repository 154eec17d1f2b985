/*
 * Holds one selection criterion of an entry grid model: a criterion type, the id of the chosen
 * element, and the owning grid as both an id and an object reference. Accessors delegate to the
 * base value store with descriptors from the Factory model. TypeCritere sits in a generic enum
 * slot and is cast back on read. ModeleSaisieGrilleObject.GetFromSelections looks these up by grid
 * id, TypeCritere and IdCritere, and returns the first match for those three values.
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
	public sealed partial class ModeleSaisieGrilleSelectionObject : AlteTra.Velnefen.Main.PaieObject, IModeleSaisieGrilleSelection
	{
		[Serializable()]
		public new sealed partial class Factory : ModeleSaisieGrilleSelectionModel
		{
			/// <summary>
			/// Registers the concrete selection type under its interface name and attaches its
			/// context.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ModeleSaisieGrilleSelectionObject), "IModeleSaisieGrilleSelection")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ModeleSaisieGrilleSelectionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ModeleSaisieGrilleSelectionModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so Factory.NewInstance is the only creator.
		/// </summary>
		private ModeleSaisieGrilleSelectionObject(ModeleSaisieGrilleSelectionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdCritere
		{
			get { return this.GuidPropertyValue(this.Model.IdCritereProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCritereProperty, value); }
		}

		/// <summary>
		/// Stored through the generic enum slot; the getter casts the stored value back to
		/// ModeleSaisieGrilleSelectionEnum.
		/// </summary>
		public ModeleSaisieGrilleSelectionEnum TypeCritere
		{
			get { return (ModeleSaisieGrilleSelectionEnum) this.EnumPropertyValue(this.Model.TypeCritereProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeCritereProperty, value); }
		}

		/// <summary>
		/// Owner grid id; it is the first key part when the grid looks up its selections.
		/// </summary>
		public Guid IdModeleSaisie
		{
			get { return this.GuidPropertyValue(this.Model.IdModeleSaisieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdModeleSaisieProperty, value); }
		}

		public IModeleSaisieGrille ModeleSaisieGrille
		{
			get { return (IModeleSaisieGrille) this.GetPropertyValue(this.Model.ModeleSaisieGrilleProperty); }
			set { this.SetPropertyValue(this.Model.ModeleSaisieGrilleProperty, value); }
		}

		/// <summary>
		/// Narrows Model to the selection model; every accessor above reads its property
		/// descriptors from here.
		/// </summary>
		private new ModeleSaisieGrilleSelectionModel Model
		{
			get { return (ModeleSaisieGrilleSelectionModel) this.GetFactory(); }
		}
	}
}
