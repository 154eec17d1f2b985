/*
 * Abstract base for the per-employee lines of the declaration, holding the identity fields its
 * subclasses share: codes, birth date, establishment and employee identifiers, and names. Each
 * field has an ...Initial twin and is read and written through the model's descriptors. Its
 * Factory registers the abstract type but refuses to build instances, so concrete objects come
 * only from the subclasses' own factories, which pass their model down through the protected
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
	public abstract partial class LigneMSASalarieObject : AlteTra.Velnefen.DeclarationMSA.LigneMSAAncetreObject, ILigneMSASalarie
	{
		[Serializable()]
		public new class Factory : LigneMSASalarieModel
		{
			/// <summary>
			/// Unlike the concrete factories, this one passes no interface name and installs no
			/// context, since the FactoryContext here is abstract.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(LigneMSASalarieObject))
			{
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Asking this factory for an object always throws UbiException.
				throw new UbiException("Can't create an instance of abstract class 'LigneMSASalarieObject'");
			}

			/// <summary>
			/// Abstract with a protected constructor, so the only contexts that exist are the
			/// subclasses' concrete ones, which forward their model here.
			/// </summary>
			public abstract new class FactoryContext : AlteTra.Velnefen.DeclarationMSA.LigneMSAAncetreObject.Factory.FactoryContext
			{
				protected FactoryContext(LigneMSASalarieModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Receives the concrete factory as its model. The cast in Model below relies on that
		/// factory deriving from LigneMSASalarieModel.
		/// </summary>
		protected LigneMSASalarieObject(LigneMSASalarieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string CodeActiviteProfessionnelle
		{
			get { return this.StringPropertyValue(this.Model.CodeActiviteProfessionnelleProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeActiviteProfessionnelleProperty, value); }
		}

		public string CodeActiviteProfessionnelleInitial
		{
			get { return this.StringPropertyValue(this.Model.CodeActiviteProfessionnelleInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeActiviteProfessionnelleInitialProperty, value); }
		}

		/// <summary>
		/// DateNaissance and DateNaissanceInitiale are separate date properties, and setting one
		/// leaves the other unchanged.
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateNaissance
		{
			get { return this.DatePropertyValue(this.Model.DateNaissanceProperty); }
			set { this.SetDatePropertyValue(this.Model.DateNaissanceProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateNaissanceInitiale
		{
			get { return this.DatePropertyValue(this.Model.DateNaissanceInitialeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateNaissanceInitialeProperty, value); }
		}

		public string IdentifiantEtablissement
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantEtablissementProperty); }
			set { this.SetStringPropertyValue(this.Model.IdentifiantEtablissementProperty, value); }
		}

		public string IdentifiantEtablissementInitial
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantEtablissementInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.IdentifiantEtablissementInitialProperty, value); }
		}

		public string IdentifiantSalarie
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantSalarieProperty); }
			set { this.SetStringPropertyValue(this.Model.IdentifiantSalarieProperty, value); }
		}

		public string IdentifiantSalarieInitial
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantSalarieInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.IdentifiantSalarieInitialProperty, value); }
		}

		public string NomSalarie
		{
			get { return this.StringPropertyValue(this.Model.NomSalarieProperty); }
			set { this.SetStringPropertyValue(this.Model.NomSalarieProperty, value); }
		}

		public string NomSalarieInitial
		{
			get { return this.StringPropertyValue(this.Model.NomSalarieInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.NomSalarieInitialProperty, value); }
		}

		public string PrenomSalarie
		{
			get { return this.StringPropertyValue(this.Model.PrenomSalarieProperty); }
			set { this.SetStringPropertyValue(this.Model.PrenomSalarieProperty, value); }
		}

		public string PrenomSalarieInitial
		{
			get { return this.StringPropertyValue(this.Model.PrenomSalarieInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.PrenomSalarieInitialProperty, value); }
		}

		/// <summary>
		/// Private and hiding, so subclasses never see this cast. Each subclass declares its own
		/// Model for its own descriptors, while these accessors keep using LigneMSASalarieModel.
		/// </summary>
		private new LigneMSASalarieModel Model
		{
			get { return (LigneMSASalarieModel) this.GetFactory(); }
		}
	}
}
