/*
 * Exposes one LigneMSASituationSuspensionContrat row as typed properties: DateDebutSuspension,
 * DateFinSuspension and CodeSuspension, each with an Initial or Initiale twin. All of them are
 * read and written through descriptors of the model returned by Model. The nested Factory
 * registers the type with its model and builds instances in NewInstance, which is the creation
 * path offered because the constructor is private.
 */
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationMSA
{
	[Serializable()]
	public sealed partial class LigneMSASituationSuspensionContratObject : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject, ILigneMSASituationSuspensionContrat
	{
		[Serializable()]
		public new sealed partial class Factory : LigneMSASituationSuspensionContratModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(LigneMSASituationSuspensionContratObject), "ILigneMSASituationSuspensionContrat")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new LigneMSASituationSuspensionContratObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject.Factory.FactoryContext
			{
				internal FactoryContext(LigneMSASituationSuspensionContratModel model) : base(model)
				{
				}
			}
		}

		private LigneMSASituationSuspensionContratObject(LigneMSASituationSuspensionContratModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Valdera.Kernel.DateTime.UbiDate DateDebutSuspension
		{
			// The start and end dates are written independently, each to its own descriptor, and
			// this class enforces no order between them.
			get { return this.DatePropertyValue(this.Model.DateDebutSuspensionProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutSuspensionProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFinSuspension
		{
			get { return this.DatePropertyValue(this.Model.DateFinSuspensionProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinSuspensionProperty, value); }
		}

		public string CodeSuspension
		{
			get { return this.StringPropertyValue(this.Model.CodeSuspensionProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeSuspensionProperty, value); }
		}

		/// <summary>
		/// Setting CodeSuspension does not touch CodeSuspensionInitial, and the reverse also holds.
		/// Each of the three pairs is kept separately in the same way.
		/// </summary>
		public string CodeSuspensionInitial
		{
			get { return this.StringPropertyValue(this.Model.CodeSuspensionInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeSuspensionInitialProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateDebutSuspensionInitiale
		{
			get { return this.DatePropertyValue(this.Model.DateDebutSuspensionInitialeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutSuspensionInitialeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFinSuspensionInitiale
		{
			get { return this.DatePropertyValue(this.Model.DateFinSuspensionInitialeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinSuspensionInitialeProperty, value); }
		}

		private new LigneMSASituationSuspensionContratModel Model
		{
			// The cast runs on every property access. A factory of another model type would throw
			// InvalidCastException here before any descriptor is read.
			get { return (LigneMSASituationSuspensionContratModel) this.GetFactory(); }
		}
	}
}
