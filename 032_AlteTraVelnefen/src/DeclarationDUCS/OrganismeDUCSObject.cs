/*
 * Stores the DUCS settings for one organisme: periodicity, payment mode, the NonDeclare and
 * Inactif flags, and the linked IOrganisme with its Guid id. It uses the same PeriodiciteDUCSEnum
 * and ModePaiementDUCSEnum types as GroupeOrganismesDUCSObject, so values can be compared between
 * the two directly. Like the other DUCS objects it keeps no fields; each accessor hands a
 * descriptor from Model to the PaieObject property methods.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	[Serializable()]
	public sealed partial class OrganismeDUCSObject : AlteTra.Velnefen.Main.PaieObject, IOrganismeDUCS
	{
		public PeriodiciteDUCSEnum Periodicite
		{
			get { return (PeriodiciteDUCSEnum) this.EnumPropertyValue(this.Model.PeriodiciteProperty); }
			set { this.SetEnumPropertyValue(this.Model.PeriodiciteProperty, value); }
		}

		public ModePaiementDUCSEnum ModePaiement
		{
			get { return (ModePaiementDUCSEnum) this.EnumPropertyValue(this.Model.ModePaiementProperty); }
			set { this.SetEnumPropertyValue(this.Model.ModePaiementProperty, value); }
		}

		public Guid IdOrganisme
		{
			get { return this.GuidPropertyValue(this.Model.IdOrganismeProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdOrganismeProperty, value); }
		}

		/// <summary>
		/// NonDeclare and Inactif are independent booleans, and no code here makes one imply the
		/// other.
		/// </summary>
		public bool NonDeclare
		{
			get { return this.BooleanPropertyValue(this.Model.NonDeclareProperty); }
			set { this.SetBooleanPropertyValue(this.Model.NonDeclareProperty, value); }
		}

		public bool Inactif
		{
			get { return this.BooleanPropertyValue(this.Model.InactifProperty); }
			set { this.SetBooleanPropertyValue(this.Model.InactifProperty, value); }
		}

		/// <summary>
		/// Organisme and IdOrganisme use distinct descriptors, and this class does not derive
		/// either one from the other.
		/// </summary>
		public IOrganisme Organisme
		{
			get { return (IOrganisme) this.GetPropertyValue(this.Model.OrganismeProperty); }
			set { this.SetPropertyValue(this.Model.OrganismeProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : OrganismeDUCSModel
		{
			/// <summary>
			/// The only place instances are produced, through NewInstance, because the object
			/// constructor is private. Context is created after the base call so that it can
			/// receive this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(OrganismeDUCSObject), "IOrganismeDUCS")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new OrganismeDUCSObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(OrganismeDUCSModel model) : base(model)
				{
				}
			}
		}

		private OrganismeDUCSObject(OrganismeDUCSModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new OrganismeDUCSModel Model
		{
			get { return (OrganismeDUCSModel) this.GetFactory(); }
		}
	}
}
