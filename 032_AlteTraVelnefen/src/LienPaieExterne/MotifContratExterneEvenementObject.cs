/*
 * Exposes a stored record with a code, a label and two TypeMotifContratExterneEvenement values,
 * one for the types offered and one for the default. No property keeps its value in a field of
 * this class: each one reads and writes through the PaieObject base accessors, keyed by the
 * property descriptors on the nested Factory. The Factory registers the class under the
 * "IMotifContratExterneEvenement" name. Its NewInstance is the only caller of the private
 * constructor.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.LienPaieExterne
{
	[Serializable()]
	public sealed partial class MotifContratExterneEvenementObject : AlteTra.Velnefen.Main.PaieObject, IMotifContratExterneEvenement
	{
		[Serializable()]
		public new sealed partial class Factory : MotifContratExterneEvenementModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(MotifContratExterneEvenementObject), "IMotifContratExterneEvenement")
			{
				// The context takes the factory itself, so it can only be built once the base
				// constructor has run.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The constructor is private, so this is the only way to get an instance; the main
				// manager is handed on to the base as the owner.
				return new MotifContratExterneEvenementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(MotifContratExterneEvenementModel model) : base(model)
				{
				}
			}
		}

		private MotifContratExterneEvenementObject(MotifContratExterneEvenementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		public TypeMotifContratExterneEvenement TypesDispo
		{
			get { return (TypeMotifContratExterneEvenement) this.EnumPropertyValue(this.Model.TypesDispoProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypesDispoProperty, value); }
		}

		public TypeMotifContratExterneEvenement TypeDefaut
		{
			get { return (TypeMotifContratExterneEvenement) this.EnumPropertyValue(this.Model.TypeDefautProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeDefautProperty, value); }
		}

		/// <summary>
		/// Casts the factory from GetFactory back to the concrete model so the typed property
		/// descriptors can be reached; it hides the inherited Model with new.
		/// </summary>
		private new MotifContratExterneEvenementModel Model
		{
			get { return (MotifContratExterneEvenementModel) this.GetFactory(); }
		}
	}
}
