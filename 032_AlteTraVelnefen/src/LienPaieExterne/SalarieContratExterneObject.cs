/*
 * Ties a salarié to an external contract on top of ContratExterneObject: a salarié id and
 * reference, a folder label, a deactivation flag and a collection of DADSU contract/organisme
 * records. All values go through base accessors keyed by descriptors on the nested Factory, which
 * also creates instances through the private constructor. GetFromDADSUSalarieContratsOrganismes
 * finds a DADSU record through the secondary key index of the DADSU model instead of walking the
 * collection.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.LienPaieExterne
{
	[Serializable()]
	public sealed partial class SalarieContratExterneObject : AlteTra.Velnefen.LienPaieExterne.ContratExterneObject, ISalarieContratExterne
	{
		/// <summary>
		/// Queries the SecondaryKey index with the main manager, this object's InstanceId, the
		/// given contract id and the date range, passed in that order, and returns the first hit.
		/// The cast throws InvalidCastException if the index yields an object of another type.
		/// </summary>
		public AlteTra.Model.DeclarationDADSU.IDADSUSalarieContratOrganisme GetFromDADSUSalarieContratsOrganismes(System.Guid idSalarieContratExterne, UbiDate dateDebut, UbiDate dateFin)
		{
			UbiIndex index = World.DeclarationDADSUModel.DADSUSalarieContratOrganismeModel.SecondaryKey;
			return (AlteTra.Model.DeclarationDADSU.IDADSUSalarieContratOrganisme)index.GetFirstThat(MainManagerObject, InstanceId, idSalarieContratExterne, dateDebut, dateFin);
		}


		[Serializable()]
		public new sealed partial class Factory : SalarieContratExterneModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieContratExterneObject), "ISalarieContratExterne")
			{
				// Built after the base constructor because the context wraps this factory.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Only place the private constructor is called; the new object is bound to the
				// given main manager.
				return new SalarieContratExterneObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.LienPaieExterne.ContratExterneObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieContratExterneModel model) : base(model)
				{
				}
			}
		}

		private SalarieContratExterneObject(SalarieContratExterneModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public System.Guid IdSalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}

		public string IntituleDossierContratSocial
		{
			get { return this.StringPropertyValue(this.Model.IntituleDossierContratSocialProperty); }
			set { this.SetStringPropertyValue(this.Model.IntituleDossierContratSocialProperty, value); }
		}

		public bool Desactive
		{
			get { return this.BooleanPropertyValue(this.Model.DesactiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DesactiveProperty, value); }
		}

		/// <summary>
		/// There is no setter: the list comes from the base, so callers change its contents rather
		/// than replace it.
		/// </summary>
		public UbiList<AlteTra.Model.DeclarationDADSU.IDADSUSalarieContratOrganisme> DADSUSalarieContratsOrganismes
		{
			get { return (UbiList<AlteTra.Model.DeclarationDADSU.IDADSUSalarieContratOrganisme>) this.CollectionPropertyValue(this.Model.DADSUSalarieContratsOrganismesProperty); }
		}

		/// <summary>
		/// Salarie and IdSalarie are set through separate descriptors, and this class does not copy
		/// one into the other.
		/// </summary>
		public AlteTra.Model.Salaries.ISalarie Salarie
		{
			get { return (AlteTra.Model.Salaries.ISalarie) this.GetPropertyValue(this.Model.SalarieProperty); }
			set { this.SetPropertyValue(this.Model.SalarieProperty, value); }
		}

		/// <summary>
		/// Casts GetFactory's result to the concrete model so the descriptors declared on it are
		/// reachable; it hides the inherited Model.
		/// </summary>
		private new SalarieContratExterneModel Model
		{
			get { return (SalarieContratExterneModel) this.GetFactory(); }
		}
	}
}
