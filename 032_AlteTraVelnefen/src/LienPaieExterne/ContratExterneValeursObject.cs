/*
 * Holds the value set of an external contract: a reference back to its event, a child collection
 * of DSN tranches, contract, option and population codes in two parallel families (plain and DSN),
 * an affiliation date and several counts of beneficiaries. All values go through PaieObject's
 * property accessors, using descriptors taken from the factory that created the instance. One
 * method looks up a single tranche by code through the tranche model's secondary key. The nested
 * Factory is the only constructor path.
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
	public sealed partial class ContratExterneValeursObject : AlteTra.Velnefen.Main.PaieObject, IContratExterneValeurs
	{
		/// <summary>
		/// Finds one child tranche by its code without walking the list. It uses the tranche
		/// model's SecondaryKey and passes three values in order: the main manager, this object's
		/// InstanceId and the code. For example, a call with "X" asks the index for the first
		/// tranche keyed on this value set and "X". The result is cast to the tranche interface,
		/// and if there is no match the index result is returned as is.
		/// </summary>
		public global::AlteTra.Model.LienPaieExterne.IContratExterneValeursTrancheDSN GetFromContratExterneValeursTranchesDSN(string codeEnumere)
		{
			UbiIndex index = World.LienPaieExterneModel.ContratExterneValeursTrancheDSNModel.SecondaryKey;
			return (global::AlteTra.Model.LienPaieExterne.IContratExterneValeursTrancheDSN)index.GetFirstThat(MainManagerObject, InstanceId, codeEnumere);
		}


		/// <summary>
		/// The back reference to the owning event, read through the generic slot and cast to the
		/// interface.
		/// </summary>
		public AlteTra.Model.LienPaieExterne.IContratExterneEvenement ContratExterneEvenement
		{
			get { return (AlteTra.Model.LienPaieExterne.IContratExterneEvenement)this.GetPropertyValue(this.Model.ContratExterneEvenementProperty); }
			set { this.SetPropertyValue(this.Model.ContratExterneEvenementProperty, value); }
		}

		/// <summary>
		/// Read-only: the property returns the live collection from CollectionPropertyValue and has
		/// no setter, so callers add or remove tranches on that list and never replace it.
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<AlteTra.Model.LienPaieExterne.IContratExterneValeursTrancheDSN> ContratExterneValeursTranchesDSN
		{
			get { return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.LienPaieExterne.IContratExterneValeursTrancheDSN>)this.CollectionPropertyValue(this.Model.ContratExterneValeursTranchesDSNProperty); }
		}

		[Serializable()]
		public new sealed partial class Factory : ContratExterneValeursModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ContratExterneValeursObject), "IContratExterneValeurs")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ContratExterneValeursObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ContratExterneValeursModel model) : base(model)
				{
				}
			}
		}

		private ContratExterneValeursObject(ContratExterneValeursModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The three codes here have DSN twins further down. The two families are separate
		/// properties, and neither is derived from the other in this class.
		/// </summary>
		public string ReferenceContrat
		{
			get { return this.StringPropertyValue(this.Model.ReferenceContratProperty); }
			set { this.SetStringPropertyValue(this.Model.ReferenceContratProperty, value); }
		}

		public string CodeOption
		{
			get { return this.StringPropertyValue(this.Model.CodeOptionProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeOptionProperty, value); }
		}

		public string CodePopulation
		{
			get { return this.StringPropertyValue(this.Model.CodePopulationProperty); }
			set { this.SetStringPropertyValue(this.Model.CodePopulationProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateAffiliation
		{
			get { return this.DatePropertyValue(this.Model.DateAffiliationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateAffiliationProperty, value); }
		}

		/// <summary>
		/// These counts are nullable, so a stored null comes back as null, which is distinct from
		/// 0. The cast from the generic slot keeps that difference.
		/// </summary>
		public System.Nullable<int> NbEnfantsAyantsDroit
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbEnfantsAyantsDroitProperty); }
			set { this.SetPropertyValue(this.Model.NbEnfantsAyantsDroitProperty, value); }
		}

		public System.Nullable<int> NbAdultesAyantsDroit
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbAdultesAyantsDroitProperty); }
			set { this.SetPropertyValue(this.Model.NbAdultesAyantsDroitProperty, value); }
		}

		public System.Nullable<int> NbAutresAyantsDroit
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbAutresAyantsDroitProperty); }
			set { this.SetPropertyValue(this.Model.NbAutresAyantsDroitProperty, value); }
		}

		/// <summary>
		/// Unlike the nullable counts, this total is a plain int with only a getter, so it cannot
		/// be set through this class.
		/// </summary>
		public int NbAyantsDroit
		{
			get { return this.IntPropertyValue(this.Model.NbAyantsDroitProperty); }
		}

		public System.Guid IdContratExterneEvenement
		{
			get { return this.GuidPropertyValue(this.Model.IdContratExterneEvenementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdContratExterneEvenementProperty, value); }
		}

		public string CodeOptionDSN
		{
			get { return this.StringPropertyValue(this.Model.CodeOptionDSNProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeOptionDSNProperty, value); }
		}

		public string CodePopulationDSN
		{
			get { return this.StringPropertyValue(this.Model.CodePopulationDSNProperty); }
			set { this.SetStringPropertyValue(this.Model.CodePopulationDSNProperty, value); }
		}

		public string ReferenceContratDSN
		{
			get { return this.StringPropertyValue(this.Model.ReferenceContratDSNProperty); }
			set { this.SetStringPropertyValue(this.Model.ReferenceContratDSNProperty, value); }
		}

		/// <summary>
		/// A nullable count kept apart from NbAyantsDroit above; the two are separate properties
		/// and this class does not relate them.
		/// </summary>
		public System.Nullable<int> NbAyantsDroitPaie
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbAyantsDroitPaieProperty); }
			set { this.SetPropertyValue(this.Model.NbAyantsDroitPaieProperty, value); }
		}

		/// <summary>
		/// Casts the creating factory to ContratExterneValeursModel so the accessors above can
		/// reach their descriptors.
		/// </summary>
		private new ContratExterneValeursModel Model
		{
			get { return (ContratExterneValeursModel) this.GetFactory(); }
		}
	}
}
