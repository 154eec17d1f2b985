/*
 * Defines the abstract person-like business object. Each value lives in a property slot described
 * by PersonneModel, and every accessor reads or writes that slot through the base object's typed
 * helpers, using descriptors taken from the factory. The nested Factory is that model, but it
 * refuses to build instances. Only concrete subclasses, such as TiersContactObject, whose own
 * factory overrides NewInstance, can therefore be created.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Outils
{
	[Serializable()]
	public abstract partial class PersonneObject : AlteTra.Velnefen.Main.PaieObject, IPersonne
	{
		[Serializable()]
		public new class Factory : PersonneModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(PersonneObject))
			{
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// This runs only when this abstract model is asked for an instance directly.
				// Concrete subclasses replace the factory, so their instances never come through
				// here.
				throw new UbiException("Can't create an instance of abstract class 'PersonneObject'");
			}

			public abstract new class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				protected FactoryContext(PersonneModel model) : base(model)
				{
				}
			}
		}

		protected PersonneObject(PersonneModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Nom
		{
			get { return this.StringPropertyValue(this.Model.NomProperty); }
			set { this.SetStringPropertyValue(this.Model.NomProperty, value); }
		}

		public string Prenom
		{
			get { return this.StringPropertyValue(this.Model.PrenomProperty); }
			set { this.SetStringPropertyValue(this.Model.PrenomProperty, value); }
		}

		public CiviliteEnum Civilite
		{
			get { return (CiviliteEnum) this.EnumPropertyValue(this.Model.CiviliteProperty); }
			set { this.SetEnumPropertyValue(this.Model.CiviliteProperty, value); }
		}

		/// <summary>
		/// Unlike Civilite, no setter is exposed, so code using this class can read the sex but
		/// cannot assign it through this property.
		/// </summary>
		public SexeEnum Sexe
		{
			get { return (SexeEnum) this.EnumPropertyValue(this.Model.SexeProperty); }
		}

		public IPersonneAdresse Adresse
		{
			get { return (IPersonneAdresse) this.GetPropertyValue(this.Model.AdresseProperty); }
			set { this.SetPropertyValue(this.Model.AdresseProperty, value); }
		}

		/// <summary>
		/// Hides the base Model so the accessors above can reach the PersonneModel descriptors. The
		/// cast holds because the constructor only accepts a PersonneModel, and subclass models
		/// such as TiersContactModel are passed in as one.
		/// </summary>
		private new PersonneModel Model
		{
			get { return (PersonneModel) this.GetFactory(); }
		}
	}
}
