/*
 * Holds one DSN tranche of a contract value set: a reference to its owning value set, a contract
 * Guid, an enumerated code and a flag. It is the child type that ContratExterneValeursObject lists
 * and searches by code. Values go through PaieObject's accessors with descriptors taken from the
 * creating factory, and the nested Factory is the only constructor path.
 */
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.LienPaieExterne
{
	[Serializable()]
	public sealed partial class ContratExterneValeursTrancheDSNObject : AlteTra.Velnefen.Main.PaieObject, IContratExterneValeursTrancheDSN
	{
		/// <summary>
		/// The owning value set. The parent's tranche collection and its secondary-key lookup both
		/// resolve to objects of this type.
		/// </summary>
		public AlteTra.Model.LienPaieExterne.IContratExterneValeurs ContratExterneValeurs
		{
			get { return (AlteTra.Model.LienPaieExterne.IContratExterneValeurs)this.GetPropertyValue(this.Model.ContratExterneValeursProperty); }
			set { this.SetPropertyValue(this.Model.ContratExterneValeursProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : ContratExterneValeursTrancheDSNModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ContratExterneValeursTrancheDSNObject), "IContratExterneValeursTrancheDSN")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ContratExterneValeursTrancheDSNObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ContratExterneValeursTrancheDSNModel model) : base(model)
				{
				}
			}
		}

		private ContratExterneValeursTrancheDSNObject(ContratExterneValeursTrancheDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public System.Guid IdContratExterne
		{
			get { return this.GuidPropertyValue(this.Model.IdContratExterneProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdContratExterneProperty, value); }
		}

		/// <summary>
		/// The code that the parent passes, together with its own id, into this model's secondary
		/// key. Two tranches with the same code under one value set would make that first-match
		/// lookup ambiguous.
		/// </summary>
		public string CodeEnumere
		{
			get { return this.StringPropertyValue(this.Model.CodeEnumereProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeEnumereProperty, value); }
		}

		/// <summary>
		/// A plain bool, so an unset value reads as false through BooleanPropertyValue.
		/// </summary>
		public bool ZeroADeclarer
		{
			get { return this.BooleanPropertyValue(this.Model.ZeroADeclarerProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ZeroADeclarerProperty, value); }
		}

		private new ContratExterneValeursTrancheDSNModel Model
		{
			get { return (ContratExterneValeursTrancheDSNModel) this.GetFactory(); }
		}
	}
}
