/*
 * Represents an auxiliary account with a code, a label and an optional collective general account.
 * Its values are kept in model property descriptors, and the nested Factory acts as the model and
 * the only shown creator.
 */
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Comptabilite
{
	[Serializable()]
	public sealed partial class CompteAuxiliaireObject : AlteTra.Velnefen.Main.PaieObject, ICompteAuxiliaire
	{
		[Serializable()]
		public new sealed partial class Factory : CompteAuxiliaireModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CompteAuxiliaireObject), "ICompteAuxiliaire")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CompteAuxiliaireObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CompteAuxiliaireModel model) : base(model)
				{
				}
			}
		}

		private CompteAuxiliaireObject(CompteAuxiliaireModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public String Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public String Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		/// <summary>
		/// Read-only and read from its own descriptor rather than from CompteCollectif. The code
		/// getters of the association classes, by contrast, go through their reference.
		/// </summary>
		public String CodeCompteCollectif
		{
			get { return this.StringPropertyValue(this.Model.CodeCompteCollectifProperty); }
		}

		/// <summary>
		/// Nullable, so an auxiliary account can exist without a collective account. The id and the
		/// CompteCollectif reference are separate properties, each set on its own.
		/// </summary>
		public Guid? IdCompteCollectif
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdCompteCollectifProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCompteCollectifProperty, value); }
		}

		public ICompteGeneral CompteCollectif
		{
			get { return (ICompteGeneral) this.GetPropertyValue(this.Model.CompteCollectifProperty); }
			set { this.SetPropertyValue(this.Model.CompteCollectifProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with CompteAuxiliaireModel. The cast relies on GetFactory returning
		/// the Factory passed at construction.
		/// </summary>
		private new CompteAuxiliaireModel Model
		{
			get { return (CompteAuxiliaireModel) this.GetFactory(); }
		}
	}
}
