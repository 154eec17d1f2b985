/*
 * Concrete line holding an employee's activity start and end dates and the reason the work
 * contract ended, each next to its ...Initial twin. These sit on top of the identity fields
 * inherited from LigneMSASalarieObject. Its Factory doubles as the model, installs its context
 * once constructed, and is the only creator of objects through NewInstance and the private
 * constructor.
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
	public sealed partial class LigneMSASituationDatesActiviteObject : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject, ILigneMSASituationDatesActivite
	{
		[Serializable()]
		public new sealed partial class Factory : LigneMSASituationDatesActiviteModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(LigneMSASituationDatesActiviteObject), "ILigneMSASituationDatesActivite")
			{
				// Set after base construction, so the context wraps a factory whose model base is
				// already initialised.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new LigneMSASituationDatesActiviteObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject.Factory.FactoryContext
			{
				internal FactoryContext(LigneMSASituationDatesActiviteModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private: objects come only from Factory.NewInstance, which binds each one to this
		/// factory as its model.
		/// </summary>
		private LigneMSASituationDatesActiviteObject(LigneMSASituationDatesActiviteModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The start and end dates are independent, and no ordering between DateDebutActivite and
		/// DateFinActivite is enforced in these setters.
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateDebutActivite
		{
			get { return this.DatePropertyValue(this.Model.DateDebutActiviteProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutActiviteProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFinActivite
		{
			get { return this.DatePropertyValue(this.Model.DateFinActiviteProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinActiviteProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateDebutActiviteInitiale
		{
			get { return this.DatePropertyValue(this.Model.DateDebutActiviteInitialeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutActiviteInitialeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFinActiviteInitiale
		{
			get { return this.DatePropertyValue(this.Model.DateFinActiviteInitialeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinActiviteInitialeProperty, value); }
		}

		/// <summary>
		/// Stored as a plain string through the string helpers, with no check here limiting it to a
		/// set of codes.
		/// </summary>
		public string MotifRuptureContratTravail
		{
			get { return this.StringPropertyValue(this.Model.MotifRuptureContratTravailProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifRuptureContratTravailProperty, value); }
		}

		public string MotifRuptureContratTravailInitial
		{
			get { return this.StringPropertyValue(this.Model.MotifRuptureContratTravailInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifRuptureContratTravailInitialProperty, value); }
		}

		private new LigneMSASituationDatesActiviteModel Model
		{
			// The same factory the constructor received, cast to this level's model type to reach
			// the activity descriptors.
			get { return (LigneMSASituationDatesActiviteModel) this.GetFactory(); }
		}
	}
}
