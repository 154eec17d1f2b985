/*
 * Exposes one line of an entry grid model as a typed object. Its properties have no fields of
 * their own: each one reads and writes a slot described by the nested Factory model. The Factory
 * is both the metadata model for this type and the only creator of its instances. Its constructor
 * registers the concrete type under the interface name and attaches a FactoryContext, and
 * NewInstance is the only path to the private constructor. Raw ids such as IdVariable sit next to
 * object references such as Variable, and each has its own property descriptor.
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
	public sealed partial class ModeleSaisieGrilleLigneObject : AlteTra.Velnefen.Main.PaieObject, IModeleSaisieGrilleLigne
	{
		[Serializable()]
		public new sealed partial class Factory : ModeleSaisieGrilleLigneModel
		{
			/// <summary>
			/// Passes the concrete type and the interface name to the base model. The context is
			/// created afterwards because it takes this factory as its argument, which only makes
			/// sense once the base constructor has run.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ModeleSaisieGrilleLigneObject), "IModeleSaisieGrilleLigne")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ModeleSaisieGrilleLigneObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ModeleSaisieGrilleLigneModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances only come from Factory.NewInstance, which passes itself as the
		/// model.
		/// </summary>
		private ModeleSaisieGrilleLigneObject(ModeleSaisieGrilleLigneModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Id of the owning grid model; ModeleSaisieGrilleObject.GetFromLignes searches the line
		/// index with that grid's InstanceId as the first key.
		/// </summary>
		public Guid IdModeleSaisie
		{
			get { return this.GuidPropertyValue(this.Model.IdModeleSaisieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdModeleSaisieProperty, value); }
		}

		public int OrdreColonne
		{
			get { return this.IntPropertyValue(this.Model.OrdreColonneProperty); }
			set { this.SetIntPropertyValue(this.Model.OrdreColonneProperty, value); }
		}

		/// <summary>
		/// Read with the nullable getter so a line may carry no variable, but written through the
		/// same SetGuidPropertyValue as the non-nullable IdModeleSaisie.
		/// </summary>
		public Guid? IdVariable
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdVariableProperty, value); }
		}

		public Guid? IdRubrique
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdRubriqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRubriqueProperty, value); }
		}

		public bool DesactiveUtilisateur
		{
			get { return this.BooleanPropertyValue(this.Model.DesactiveUtilisateurProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DesactiveUtilisateurProperty, value); }
		}

		public IVariable Variable
		{
			get { return (IVariable) this.GetPropertyValue(this.Model.VariableProperty); }
			set { this.SetPropertyValue(this.Model.VariableProperty, value); }
		}

		public IRubrique Rubrique
		{
			get { return (IRubrique) this.GetPropertyValue(this.Model.RubriqueProperty); }
			set { this.SetPropertyValue(this.Model.RubriqueProperty, value); }
		}

		public IModeleSaisieGrille ModeleSaisieGrille
		{
			get { return (IModeleSaisieGrille) this.GetPropertyValue(this.Model.ModeleSaisieGrilleProperty); }
			set { this.SetPropertyValue(this.Model.ModeleSaisieGrilleProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with the concrete model type. The cast holds because GetFactory
		/// returns the Factory that built this object, and that Factory derives from
		/// ModeleSaisieGrilleLigneModel.
		/// </summary>
		private new ModeleSaisieGrilleLigneModel Model
		{
			get { return (ModeleSaisieGrilleLigneModel) this.GetFactory(); }
		}
	}
}
