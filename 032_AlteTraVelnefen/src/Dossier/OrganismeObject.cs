/*
 * Holds an organisme, built on the shared third-party base: its type, declaration codes and flags,
 * and its links to a DUCS entry, a bank entry and a DUCS group. It ties the organisme to
 * rubriques, establishments and employee positions through association objects. For each of these
 * there is an Add method that builds the association through the matching manager, a direct list
 * of associations, an indirect list of the targets, and a lookup of one association by an index on
 * the organisme id and target id. Values go through the OrganismeModel descriptors; instances come
 * only from the nested Factory.
 */
using AlteTra.Model.DeclarationASSEDIC;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Types;
using Valdera.Kernel;

namespace AlteTra.Velnefen.Dossier
{
	[Serializable()]
	public sealed partial class OrganismeObject : AlteTra.Velnefen.Outils.TiersObject, IOrganisme
	{
		/// <summary>
		/// Searches the CotisationEtablissement id index with the id passed as argument, not with
		/// this object's InstanceId. It returns the first match cast to the interface.
		/// </summary>
		public ICotisationEtablissement GetFromCotisationsEtablissement(Guid idOrganisme)
		{
			return (ICotisationEtablissement)World.DeclarationDSNModel.CotisationEtablissementModel.IdxIdOrganismeIndex.GetFirstThat(MainManagerObject, idOrganisme);
		}

		/// <summary>
		/// Returns the same list as the AssociationsOrganismeRubrique property, exposed as a
		/// method.
		/// </summary>
		public UbiList<IAssociationOrganismeRubrique> GetAssociationsOrganismeRubrique()
		{
			return AssociationsOrganismeRubrique;
		}

		[Serializable()]
		public new sealed partial class Factory : OrganismeModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(OrganismeObject), "IOrganisme")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new OrganismeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.TiersObject.Factory.FactoryContext
			{
				internal FactoryContext(OrganismeModel model) : base(model)
				{
				}
			}
		}

		private OrganismeObject(OrganismeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public TypeOrganismeEnum TypeOrganisme
		{
			get { return (TypeOrganismeEnum) this.EnumPropertyValue(this.Model.TypeOrganismeProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeOrganismeProperty, value); }
		}

		public string CodeDUE
		{
			get { return this.StringPropertyValue(this.Model.CodeDUEProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeDUEProperty, value); }
		}

		/// <summary>
		/// Nullable id of the organisme group; assigning null through the setter clears it.
		/// </summary>
		public Guid? IdGroupeOrganisme
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdGroupeOrganismeProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGroupeOrganismeProperty, value); }
		}

		public string CodeInstitutionDUCS
		{
			get { return this.StringPropertyValue(this.Model.CodeInstitutionDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeInstitutionDUCSProperty, value); }
		}

		public string CodeQualifiantLigneCotisationDUCS
		{
			get { return this.StringPropertyValue(this.Model.CodeQualifiantLigneCotisationDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeQualifiantLigneCotisationDUCSProperty, value); }
		}

		public string CodeInstitutionDADSU
		{
			get { return this.StringPropertyValue(this.Model.CodeInstitutionDADSUProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeInstitutionDADSUProperty, value); }
		}

		/// <summary>
		/// Two separate flags; setting one leaves the other unchanged.
		/// </summary>
		public bool NepasdeclarerDADSU
		{
			get { return this.BooleanPropertyValue(this.Model.NepasdeclarerDADSUProperty); }
			set { this.SetBooleanPropertyValue(this.Model.NepasdeclarerDADSUProperty, value); }
		}

		public bool NepasdeclarerDSN
		{
			get { return this.BooleanPropertyValue(this.Model.NepasdeclarerDSNProperty); }
			set { this.SetBooleanPropertyValue(this.Model.NepasdeclarerDSNProperty, value); }
		}

		public string CodeInstitutionDSN
		{
			get { return this.StringPropertyValue(this.Model.CodeInstitutionDSNProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeInstitutionDSNProperty, value); }
		}

		public string SiretGroupe
		{
			get { return this.StringPropertyValue(this.Model.SiretGroupeProperty); }
			set { this.SetStringPropertyValue(this.Model.SiretGroupeProperty, value); }
		}

		/// <summary>
		/// Read-only, like SiretAffiche below; this class gives no way to write them.
		/// </summary>
		public string CodeInstitution
		{
			get { return this.StringPropertyValue(this.Model.CodeInstitutionProperty); }
		}

		public string SiretAffiche
		{
			get { return this.StringPropertyValue(this.Model.SiretAfficheProperty); }
		}

		/// <summary>
		/// Builds an association through the DUCS manager and fills both ids from this organisme
		/// and the given rubrique. It returns the association to the caller. A null rubrique throws
		/// on reading its InstanceId, after the association has already been created.
		/// </summary>
		public IAssociationOrganismeRubrique AddRubriques(IRubrique rubrique)
		{
			IAssociationOrganismeRubrique association = this.MainManager.DeclarationDUCSManager.CreateAssociationOrganismeRubrique();
			association.IdOrganisme = this.InstanceId;
			association.IdRubrique = rubrique.InstanceId;
			return association;
		}

		/// <summary>
		/// Reaches the rubriques through the association descriptor, so the list follows whatever
		/// associations exist.
		/// </summary>
		public UbiList<IRubrique> Rubriques
		{
			get { return (UbiList<IRubrique>) this.GetIndirectCollection(this.Model.AssociationsOrganismeRubriqueProperty); }
		}

		/// <summary>
		/// The associations themselves, from the same descriptor that Rubriques goes through.
		/// </summary>
		public UbiList<IAssociationOrganismeRubrique> AssociationsOrganismeRubrique
		{
			get { return (UbiList<IAssociationOrganismeRubrique>) this.CollectionPropertyValue(this.Model.AssociationsOrganismeRubriqueProperty); }
		}

		public IOrganismeDUCS OrganismeDUCS
		{
			get { return (IOrganismeDUCS) this.GetPropertyValue(this.Model.OrganismeDUCSProperty); }
			set { this.SetPropertyValue(this.Model.OrganismeDUCSProperty, value); }
		}

		public IOrganismeBanque OrganismeBanque
		{
			get { return (IOrganismeBanque) this.GetPropertyValue(this.Model.OrganismeBanqueProperty); }
			set { this.SetPropertyValue(this.Model.OrganismeBanqueProperty, value); }
		}

		public IGroupeOrganismesDUCS GroupesOrganismesDUCS
		{
			get { return (IGroupeOrganismesDUCS) this.GetPropertyValue(this.Model.GroupesOrganismesDUCSProperty); }
			set { this.SetPropertyValue(this.Model.GroupesOrganismesDUCSProperty, value); }
		}

		/// <summary>
		/// Same steps as AddRubriques, but through the dossier manager: it creates the association,
		/// sets this organisme's id and the establishment's id, and returns it.
		/// </summary>
		public IAssociationEtablissementOrganisme AddEtablissements(IEtablissement etablissement)
		{
			IAssociationEtablissementOrganisme association = this.MainManager.DossierManager.CreateAssociationEtablissementOrganisme();
			association.IdOrganisme = this.InstanceId;
			association.IdEtablissement = etablissement.InstanceId;
			return association;
		}

		/// <summary>
		/// Establishments reached through the establishment–organisme associations.
		/// </summary>
		public UbiList<IEtablissement> Etablissements
		{
			get { return (UbiList<IEtablissement>) this.GetIndirectCollection(this.Model.AssociationsEtablissementOrganismeProperty); }
		}

		public UbiList<IAssociationEtablissementOrganisme> AssociationsEtablissementOrganisme
		{
			get { return (UbiList<IAssociationEtablissementOrganisme>) this.CollectionPropertyValue(this.Model.AssociationsEtablissementOrganismeProperty); }
		}

		/// <summary>
		/// Same steps again through the employee manager, linking this organisme to one employee
		/// position.
		/// </summary>
		public IAssociationSalariePosteOrganisme AddSalariesPoste(ISalariePoste salariePoste)
		{
			IAssociationSalariePosteOrganisme association = this.MainManager.SalariesManager.CreateAssociationSalariePosteOrganisme();
			association.IdOrganisme = this.InstanceId;
			association.IdSalariePoste = salariePoste.InstanceId;
			return association;
		}

		/// <summary>
		/// Employee positions reached through the position–organisme associations.
		/// </summary>
		public UbiList<ISalariePoste> SalariesPoste
		{
			get { return (UbiList<ISalariePoste>) this.GetIndirectCollection(this.Model.AssociationsSalariePosteOrganismeProperty); }
		}

		public UbiList<IAssociationSalariePosteOrganisme> AssociationsSalariePosteOrganisme
		{
			get { return (UbiList<IAssociationSalariePosteOrganisme>) this.CollectionPropertyValue(this.Model.AssociationsSalariePosteOrganismeProperty); }
		}

		/// <summary>
		/// Read-only collection of establishment contribution entries taken from the model.
		/// </summary>
		public UbiList<ICotisationEtablissement> CotisationsEtablissement
		{
			get { return (UbiList<ICotisationEtablissement>) this.CollectionPropertyValue(this.Model.CotisationsEtablissementProperty); }
		}

		/// <summary>
		/// Searches the rubrique association model's secondary key with this organisme's InstanceId
		/// first and the rubrique id second. It returns the first match.
		/// </summary>
		public IAssociationOrganismeRubrique GetFromAssociationsOrganismeRubrique(Guid idRubrique)
		{
			return (IAssociationOrganismeRubrique)World.DeclarationDUCSModel.AssociationOrganismeRubriqueModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idRubrique);
		}

		/// <summary>
		/// Same search pattern on the ByOrganismeIndex of the establishment association model: this
		/// organisme's id, then the establishment id.
		/// </summary>
		public IAssociationEtablissementOrganisme GetFromAssociationsEtablissementOrganisme(Guid idEtablissement)
		{
			return (IAssociationEtablissementOrganisme)World.DossierModel.AssociationEtablissementOrganismeModel.ByOrganismeIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idEtablissement);
		}

		/// <summary>
		/// Same search pattern on the ByOrganismeIndex of the position association model: this
		/// organisme's id, then the employee position id.
		/// </summary>
		public IAssociationSalariePosteOrganisme GetFromAssociationsSalariePosteOrganisme(Guid idSalariePoste)
		{
			return (IAssociationSalariePosteOrganisme)World.SalariesModel.AssociationSalariePosteOrganismeModel.ByOrganismeIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idSalariePoste);
		}

		/// <summary>
		/// Every accessor in this class reads its descriptor through this cast of GetFactory.
		/// </summary>
		private new OrganismeModel Model
		{
			get { return (OrganismeModel) this.GetFactory(); }
		}
	}
}
