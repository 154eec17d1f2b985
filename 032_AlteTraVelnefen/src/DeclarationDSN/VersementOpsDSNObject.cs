/*
 * Represents one payment to a social body for a DSN, storing its amounts, periods, identifiers and
 * links through model descriptors. The paying DSN ancestors are not held directly: they are
 * reached through association objects held in the AssociationsVersementOpsDSN collection.
 * DSNAncetrePayeurs reads through those associations, AddDSNAncetrePayeurs builds a new one, and
 * GetFromAssociationsVersementOpsDSN finds one by ancestor through a secondary key. The nested
 * Factory is the model and the only creator of instances.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class VersementOpsDSNObject : AlteTra.Velnefen.Main.PaieObject, IVersementOpsDSN
	{
		public UbiList<IDSNAncetre> DSNAncetrePayeurs
		{
			// Passes the association property to GetIndirectCollection, which yields the ancestors
			// standing behind the associations, not the associations themselves.
			get { return (UbiList<IDSNAncetre>)GetIndirectCollection(Model.AssociationsVersementOpsDSNProperty); }
		}


		/// <summary>
		/// A null dSNAncetre throws a NullReferenceException when its InstanceId is read.
		/// </summary>
		public IAssociationVersementOpsDSNToDSNAncetre AddDSNAncetrePayeurs(IDSNAncetre dSNAncetre)
		{
			// The association is created through the DSN manager. It is linked to both ends only
			// by the identifiers set next, not by object references.
			IAssociationVersementOpsDSNToDSNAncetre association = MainManager.DeclarationDSNManager.CreateAssociationVersementOpsDSNToDSNAncetre();
			association.IdVersementOpsDSN = InstanceId;
			association.IdDSNAncetre = dSNAncetre.InstanceId;
			// The new association is returned so that the caller can work with it further.
			return association;
		}


		[Serializable()]
		public new sealed partial class Factory : VersementOpsDSNModel
		{
			/// <summary>
			/// The context takes this model, so it is set after base construction.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(VersementOpsDSNObject), "IVersementOpsDSN")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The factory passes itself as the model, which keeps the Model cast below valid.
				return new VersementOpsDSNObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(VersementOpsDSNModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private; instances come only from Factory.NewInstance.
		/// </summary>
		private VersementOpsDSNObject(VersementOpsDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdDsnOrigine
		{
			get { return this.GuidPropertyValue(this.Model.IdDsnOrigineProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDsnOrigineProperty, value); }
		}

		public TypeOrganismeEnum TypeOrganisme
		{
			get { return (TypeOrganismeEnum) this.EnumPropertyValue(this.Model.TypeOrganismeProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeOrganismeProperty, value); }
		}

		public PeriodiciteEnum Periodicite
		{
			get { return (PeriodiciteEnum) this.EnumPropertyValue(this.Model.PeriodiciteProperty); }
			set { this.SetEnumPropertyValue(this.Model.PeriodiciteProperty, value); }
		}

		public string CodePopulation
		{
			get { return this.StringPropertyValue(this.Model.CodePopulationProperty); }
			set { this.SetStringPropertyValue(this.Model.CodePopulationProperty, value); }
		}

		public string CodeDelegataireGestion
		{
			get { return this.StringPropertyValue(this.Model.CodeDelegataireGestionProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeDelegataireGestionProperty, value); }
		}

		public string IdOps
		{
			get { return this.StringPropertyValue(this.Model.IdOpsProperty); }
			set { this.SetStringPropertyValue(this.Model.IdOpsProperty, value); }
		}

		public UbiDate DebutPeriodeRattachement
		{
			get { return this.DatePropertyValue(this.Model.DebutPeriodeRattachementProperty); }
			set { this.SetDatePropertyValue(this.Model.DebutPeriodeRattachementProperty, value); }
		}

		public UbiDate FinPeriodeRattachement
		{
			get { return this.DatePropertyValue(this.Model.FinPeriodeRattachementProperty); }
			set { this.SetDatePropertyValue(this.Model.FinPeriodeRattachementProperty, value); }
		}

		public decimal Montant
		{
			get { return this.DecimalPropertyValue(this.Model.MontantProperty); }
			set { this.SetDecimalPropertyValue(this.Model.MontantProperty, value); }
		}

		public UbiDate DateEcheancePaiement
		{
			get { return this.DatePropertyValue(this.Model.DateEcheancePaiementProperty); }
			set { this.SetDatePropertyValue(this.Model.DateEcheancePaiementProperty, value); }
		}

		public Guid IdEtablissementPayeur
		{
			// Payer and origin establishments are plain Guids, whereas the declaring establishment
			// further down is nullable.
			get { return this.GuidPropertyValue(this.Model.IdEtablissementPayeurProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementPayeurProperty, value); }
		}

		public Guid IdEtablissementOrigine
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementOrigineProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementOrigineProperty, value); }
		}

		public UbiDate DateDsnOrigine
		{
			get { return this.DatePropertyValue(this.Model.DateDsnOrigineProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDsnOrigineProperty, value); }
		}

		public Guid? IdSalarie
		{
			// Read as a nullable Guid, so a payment not tied to one employee reads as null; the
			// setter stores a null as given.
			get { return this.NullableGuidPropertyValue(this.Model.IdSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}

		public Guid? IdDSNGroupeAncetreOrigine
		{
			// An identifier stored beside the DSNGroupeAncetre reference; these accessors do not
			// keep the two in step.
			get { return this.NullableGuidPropertyValue(this.Model.IdDSNGroupeAncetreOrigineProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDSNGroupeAncetreOrigineProperty, value); }
		}

		public string EntiteAffectation
		{
			get { return this.StringPropertyValue(this.Model.EntiteAffectationProperty); }
			set { this.SetStringPropertyValue(this.Model.EntiteAffectationProperty, value); }
		}

		public string ReferenceContrat
		{
			get { return this.StringPropertyValue(this.Model.ReferenceContratProperty); }
			set { this.SetStringPropertyValue(this.Model.ReferenceContratProperty, value); }
		}

		public string TypePopulation
		{
			get { return this.StringPropertyValue(this.Model.TypePopulationProperty); }
			set { this.SetStringPropertyValue(this.Model.TypePopulationProperty, value); }
		}

		public string CodeCotisation
		{
			get { return this.StringPropertyValue(this.Model.CodeCotisationProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeCotisationProperty, value); }
		}

		public Guid? IdCotisationEtablissementDSN
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdCotisationEtablissementDSNProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCotisationEtablissementDSNProperty, value); }
		}

		public UbiDate DateDeclarationCotisation
		{
			get { return this.DatePropertyValue(this.Model.DateDeclarationCotisationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDeclarationCotisationProperty, value); }
		}

		public Guid? IdEtablissementDeclarant
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdEtablissementDeclarantProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementDeclarantProperty, value); }
		}

		public string IntituleContrat
		{
			get { return this.StringPropertyValue(this.Model.IntituleContratProperty); }
			set { this.SetStringPropertyValue(this.Model.IntituleContratProperty, value); }
		}

		public bool EstPASRAU
		{
			get { return this.BooleanPropertyValue(this.Model.EstPASRAUProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstPASRAUProperty, value); }
		}

		public UbiList<IAssociationVersementOpsDSNToDSNAncetre> AssociationsVersementOpsDSN
		{
			// Read-only list; this collection property also drives DSNAncetrePayeurs.
			get { return (UbiList<IAssociationVersementOpsDSNToDSNAncetre>) this.CollectionPropertyValue(this.Model.AssociationsVersementOpsDSNProperty); }
		}

		public IAssociationVersementOpsDSNToDSNAncetre GetFromAssociationsVersementOpsDSN(Guid idDSNAncetre)
		{
			// The arguments follow the association key order: main manager, this payment's id,
			// then the ancestor's id. Passing the InstanceId of an ancestor added through
			// AddDSNAncetrePayeurs returns that ancestor's first association for this payment.
			return (IAssociationVersementOpsDSNToDSNAncetre)World.DeclarationDSNModel.AssociationVersementOpsDSNToDSNAncetreModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idDSNAncetre);
		}

		public IDSNAncetre DSNAncetreDeclarant
		{
			// A direct reference to the declaring ancestor, separate from the payers reached
			// through associations.
			get { return (IDSNAncetre) this.GetPropertyValue(this.Model.DSNAncetreDeclarantProperty); }
			set { this.SetPropertyValue(this.Model.DSNAncetreDeclarantProperty, value); }
		}

		public IDSNGroupeAncetre DSNGroupeAncetre
		{
			get { return (IDSNGroupeAncetre) this.GetPropertyValue(this.Model.DSNGroupeAncetreProperty); }
			set { this.SetPropertyValue(this.Model.DSNGroupeAncetreProperty, value); }
		}

		private new VersementOpsDSNModel Model
		{
			// The cast holds because NewInstance always passes this type's factory as the model.
			get { return (VersementOpsDSNModel) this.GetFactory(); }
		}
	}
}
