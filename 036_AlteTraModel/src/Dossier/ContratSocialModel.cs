/*
 * Defines metadata models for social contracts. ContratSocialModel declares its fields mostly in
 * pairs: a persistent property marked as a result, and a matching Stocke/Stockee property with the
 * same domain. It also adds a link to an organisme, a collection of establishment contributions,
 * and a schema-patch step. DossierContratSocialModel extends it with collections of rubrique
 * associations, payment settings and employee-position contracts, plus a secondary key. When a
 * store is patched from a meta-model version below 83, every contract's CodeDelegataireDeGestion
 * is put in upper case and kept only if the DSN technical specification table S21.G00.70.003 lists
 * it; otherwise it is cleared, all within one transaction.
 */
using System;
using System.Resources;
using System.Collections.Generic;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel;

namespace AlteTra.Model.Dossier {
[Serializable]
public abstract class ContratSocialModel : PaieTransactableModel {
	#region Property declarations section

	public readonly UbiProperty CodeOptionRetenueProperty;
	public readonly UbiProperty CodeOptionRetenueStockeProperty;
	public readonly UbiProperty CodePopulationRattachementProperty;
	public readonly UbiProperty CodePopulationRattachementStockeProperty;
	public readonly UbiProperty DateAffiliationProperty;
	public readonly UbiProperty DateAffiliationStockeeProperty;
	public readonly UbiProperty DateResiliationProperty;
	public readonly UbiProperty DateResiliationStockeeProperty;
	public readonly UbiProperty IdOrganismeProperty;
	public readonly UbiProperty IntituleProperty;
	public readonly UbiProperty IntituleStockeProperty;
	public readonly UbiProperty ReferenceProperty;
	public readonly UbiProperty ReferenceStockeeProperty;
	public readonly UbiProperty IdOrganismeStockeProperty;
	public readonly UbiProperty CodeDelegataireDeGestionProperty;
	public readonly UbiProperty CodeDelegataireDeGestionStockeProperty;
	public readonly UbiProperty NePasDeclarerProperty;
	public readonly UbiProperty ReferenceDSNStockeeProperty;
	public readonly UbiProperty ReferenceDSNProperty;
	public readonly UbiProperty CodePopulationRattachementDSNProperty;
	public readonly UbiProperty CodePopulationRattachementDSNStockeProperty;
	public readonly UbiProperty CodeOptionRetenueDSNProperty;
	public readonly UbiProperty CodeOptionRetenueDSNStockeProperty;
	public readonly UbiProperty CodeDelegataireDeGestionDSNProperty;
	public readonly UbiProperty CodeDelegataireDeGestionDSNStockeProperty;
	public readonly UbiProperty NePasDeclarerDADSUProperty;
	public readonly UbiProperty OrganismeProperty;
	public readonly UbiProperty CotisationsEtablissementProperty;

	#endregion

	#region Constructor

		/// <summary>
		/// Initializes a new instance of ContratSocialModel.
		/// </summary>
		protected ContratSocialModel(UbiBaseWorld world, Type type) : this(world, type, "IContratSocial", "ContratSocial") {
			// This short form fixes the names to IContratSocial and ContratSocial and marks the
			// model abstract; subclasses use the four-argument form below instead.
			this.IsAbstract = true;
		}


		/// <summary>
		/// Initializes a new instance of ContratSocialModel with explicit external entity name.
		/// </summary>
		protected ContratSocialModel(UbiBaseWorld world, Type type, string name, string externalName) : base(world, type, name, externalName) {
			#region Property definition section

			// Pattern for the pairs that follow: the main property carries IsPersistent and
			// SetIsResult, while its Stocke counterpart is declared with the same domain and no
			// flags.
			CodeOptionRetenueProperty = new UbiProperty(this, "CodeOptionRetenue",UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsPersistent);
			CodeOptionRetenueProperty.SetIsResult();
			CodeOptionRetenueStockeProperty = new UbiProperty(this, "CodeOptionRetenueStocke",UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodePopulationRattachementProperty = new UbiProperty(this, "CodePopulationRattachement",UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsPersistent);
			CodePopulationRattachementProperty.SetIsResult();
			CodePopulationRattachementStockeProperty = new UbiProperty(this, "CodePopulationRattachementStocke",UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true));
			// DateAffiliation is optional and persistent; DateResiliation below is persistent but
			// not flagged optional.
			DateAffiliationProperty = new UbiProperty(this, "DateAffiliation", UbiDate.DefaultDomain, UbiProperty.Flags.IsOptional | UbiProperty.Flags.IsPersistent);
			DateAffiliationProperty.SetIsResult();
			DateAffiliationStockeeProperty = new UbiProperty(this, "DateAffiliationStockee", UbiDate.DefaultDomain);
			DateResiliationProperty = new UbiProperty(this, "DateResiliation", UbiDate.DefaultDomain, UbiProperty.Flags.IsPersistent);
			DateResiliationProperty.SetIsResult();
			DateResiliationStockeeProperty = new UbiProperty(this, "DateResiliationStockee", UbiDate.DefaultDomain);
			// A nullable GUID domain together with IsOptional lets a contract exist without an
			// organisme.
			IdOrganismeProperty = new UbiProperty(this, "IdOrganisme", UbiGuid.NullableDomain, UbiProperty.Flags.IsOptional | UbiProperty.Flags.IsPersistent);
			IdOrganismeProperty.SetIsResult();
			IntituleProperty = new UbiProperty(this, "Intitule",UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsPersistent);
			IntituleProperty.SetIsResult();
			IntituleStockeProperty = new UbiProperty(this, "IntituleStocke",UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true));
			ReferenceProperty = new UbiProperty(this, "Reference",UbiString.Domain.Make(50, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsOptional | UbiProperty.Flags.IsPersistent);
			ReferenceProperty.SetIsResult();
			ReferenceStockeeProperty = new UbiProperty(this, "ReferenceStockee",UbiString.Domain.Make(50, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true));
			IdOrganismeStockeProperty = new UbiProperty(this, "IdOrganismeStocke", UbiGuid.NullableDomain);
			// CodeDelegataireDeGestion is a result property but has no IsPersistent flag, unlike
			// the other result properties; the schema patch below reads and rewrites it.
			CodeDelegataireDeGestionProperty = new UbiProperty(this, "CodeDelegataireDeGestion",UbiString.Domain.Make(9, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeDelegataireDeGestionProperty.SetIsResult();
			CodeDelegataireDeGestionStockeProperty = new UbiProperty(this, "CodeDelegataireDeGestionStocke",UbiString.Domain.Make(9, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true));
			// NePasDeclarer and NePasDeclarerDADSU are plain booleans without result/stored pairs.
			NePasDeclarerProperty = new UbiProperty(this, "NePasDeclarer", UbiBoolean.DefaultDomain, UbiProperty.Flags.DomainIsDefiningInfo);
			ReferenceDSNStockeeProperty = new UbiProperty(this, "ReferenceDSNStockee",UbiString.Domain.Make(50, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true));
			ReferenceDSNProperty = new UbiProperty(this, "ReferenceDSN",UbiString.Domain.Make(50, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsPersistent);
			ReferenceDSNProperty.SetIsResult();
			CodePopulationRattachementDSNProperty = new UbiProperty(this, "CodePopulationRattachementDSN",UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsPersistent);
			CodePopulationRattachementDSNProperty.SetIsResult();
			CodePopulationRattachementDSNStockeProperty = new UbiProperty(this, "CodePopulationRattachementDSNStocke",UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeOptionRetenueDSNProperty = new UbiProperty(this, "CodeOptionRetenueDSN",UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsPersistent);
			CodeOptionRetenueDSNProperty.SetIsResult();
			CodeOptionRetenueDSNStockeProperty = new UbiProperty(this, "CodeOptionRetenueDSNStocke",UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeDelegataireDeGestionDSNProperty = new UbiProperty(this, "CodeDelegataireDeGestionDSN",UbiString.Domain.Make(9, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeDelegataireDeGestionDSNProperty.SetIsResult();
			CodeDelegataireDeGestionDSNStockeProperty = new UbiProperty(this, "CodeDelegataireDeGestionDSNStocke",UbiString.Domain.Make(9, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None, false, true));
			// This overload passes the property name twice.
			NePasDeclarerDADSUProperty = new UbiProperty(this, "NePasDeclarerDADSU", "NePasDeclarerDADSU", UbiBoolean.DefaultDomain, UbiProperty.Flags.DomainIsDefiningInfo);
			// Organisme resolves IdOrganisme through IOrganisme's primary-key index and is flagged
			// unloadable.
			OrganismeProperty = new UbiProperty(this, "Organisme",new UbiDomainThunk("AlteTra.Model.Dossier.IOrganisme"), "IOrganisme.IdxPrimaryKey(IdOrganisme)", UbiProperty.Flags.IsUnloadable);
			// The collection holds every ICotisationEtablissement whose IdxIdContratSocial index
			// value equals this contract's InstanceId.
			CotisationsEtablissementProperty = new UbiProperty(this, "CotisationsEtablissement", UbiCollection.DefaultDomain, "ICotisationEtablissement.IdxIdContratSocial(InstanceId)");

			#endregion

		#region Property assignation section

		// Declares that IdOrganisme holds the InstanceId of an IPaieTransactable entity.
		IdOrganismeProperty.PropertyReferences = new UbiPropertyThunk[] {
		new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"),
			};

		#endregion

			TableName = "ContratSocial";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

#endregion

	#region Collection construction section

	#region NewCollection

		/// <summary>
		/// Helper for creation a IContratSocial typed collection.
		/// <P>
		/// Dynamic source code - Do not Modify
		/// </P>
		/// </summary>
		public UbiList<IContratSocial> NewCollection() {
			return (UbiList<IContratSocial>) base.NewCollection();
		}

		/// <summary>
		/// Override of factory default implementation that re-create a correct typed UbiList collection.
		/// <P>
		/// Dynamic source code - Do not Modify
		/// </P>
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<IContratSocial>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

#endregion

#endregion

	#region Additional class methods

		///<inheritdoc/>
		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.Dossier.IContratSocial";
		}


		///<inheritdoc/>
		public override ResourceManager GetResourceManager() {
			return DossierBaseStrings.ResourceManager;
		}

		/// <inheritdoc />
		protected override bool DefinesUserDefinedSchemaPatch(Valdera.Kernel.Meta.Information.IUbiInformation fromInfo) {
			// True whenever the stored meta-model version is older than the world's current one:
			// stored 82 with current 90 gives true, equal versions give false.
			return fromInfo.VelnefenMetaModelVersion < this.WorldObject.VelnefenMetaModelVersion;
		}


		/// <inheritdoc />
		protected override void UserDefinedSchemaPatch(Valdera.Kernel.Meta.Information.IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, IList<string> sqlCommands) {
			// The base patch runs before the data rewrite below.
			base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
			IPaieMainManager mainManager = (IPaieMainManager)cache.MainManager;

			// Only stores coming from a version below 83 get the rewrite: 82 runs it, 83 skips it.
			if (fromInfo.VelnefenMetaModelVersion < 83) {
				AlteTra.CalculsDADSU.VueCahierTechnique.DSN.DSNCahierTechnique verifsCahierTechnique = null;
				AlteTra.CalculsDADSU.Cahier.SxxTable SxxTableLibDelegataireSociaux = null;

				// verifsCahierTechnique was just set to null, so this block always runs.
				if (verifsCahierTechnique == null) {
					AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier? versionDSNCahierSouhaitee = null;
					AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier? versionDSNCahierSouhaiteeDepuisNormeCT = null;
					// Version souhaitée dans la soc
					if (mainManager.DossierManager.Societe.VersionDSNSouhaitee != AlteTra.Model.DeclarationDSN.VersionDSN.Aucune) {
						versionDSNCahierSouhaitee = AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper.GetVersionCahierFromVersionDSN(mainManager.DossierManager.Societe.VersionDSNSouhaitee);
					}
					// Norme souhaitée par la CT dans la soc
					if (mainManager.DossierManager.Societe.DSNNormeCT != null)
						versionDSNCahierSouhaiteeDepuisNormeCT = AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper.GetVersionCahierFromVersionDSN(mainManager.DossierManager.Societe.DSNNormeCT.Value);

					// GetVersionCahier receives the norme-CT candidate, the preferred-version
					// candidate and NormeDSNDefaut, in that order, and picks the specification
					// version to load.
					verifsCahierTechnique = new AlteTra.CalculsDADSU.VueCahierTechnique.DSN.DSNCahierTechnique(AlteTra.CalculsDADSU.Main.DSN.DSNVersion.GetVersionCahier(versionDSNCahierSouhaiteeDepuisNormeCT, versionDSNCahierSouhaitee, AlteTra.CalculsDADSU.Main.DSN.DSNVersion.NormeDSNDefaut));
					// Loads the specification XML for the monthly declaration nature, which must
					// happen before any table lookup.
					verifsCahierTechnique.LectureXMLs(null, AlteTra.CalculsDADSU.Main.DSN.NatureDSN_Cahier.Mensuelle);

				}

				// Reference table of delegate codes used to validate every contract below.
				SxxTableLibDelegataireSociaux = verifsCahierTechnique.GetTableByNumero("S21.G00.70.003");

				// One transaction covers every contract; Commit is reached only after the whole
				// loop, so an exception mid-loop leaves the scope disposed without committing.
				using (UbiTransactionScope ts = new UbiTransactionScope(mainManager)) {
					foreach (IContratSocial contratSocial in mainManager.DossierManager.GetAllContratSocials()) {
						// Codes are compared in upper case: a stored "ab" matches a table entry
						// "AB" and is written back as "AB".
						string code = contratSocial.CodeDelegataireDeGestion.ToUpper();

						bool resultTest = ExisteCodeDelegataireDansTable(mainManager, contratSocial.CodeDelegataireDeGestion.ToUpper(), SxxTableLibDelegataireSociaux);
						
						if (resultTest) {
							contratSocial.CodeDelegataireDeGestion = code;
						}
						else {
							// A code not found in the table, including an empty one, is replaced
							// by an empty string.
							contratSocial.CodeDelegataireDeGestion = string.Empty;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Linear scan of the table rows using ordinal, case-sensitive Equals; rows with a null or
		/// empty code never match, and an empty table gives false.
		/// </summary>
		private bool ExisteCodeDelegataireDansTable(IPaieMainManager paieMainManager, string code, AlteTra.CalculsDADSU.Cahier.SxxTable table) {
			foreach (AlteTra.CalculsDADSU.Cahier.SxxLigneTable ligneTable in table.Valeurs) {
				if (!string.IsNullOrEmpty(ligneTable.Code) && ligneTable.Code.Equals(code)) {
					return true;
				}				
			}
			return false;
		}

		/// <summary>
		/// Empty hook, called at the end of the constructor.
		/// </summary>
		private void ConstructorUserCode() {
		}

	#endregion
}

/// <summary>
/// Model for contracts attached to a dossier; stored in table DossierContratSocial under external
/// name DossierContratSocial.
/// </summary>
[Serializable]
public abstract class DossierContratSocialModel : ContratSocialModel {
	#region Property declarations section

	public readonly UbiProperty AdeclarerDansCotisationEtablissementProperty;
	public readonly UbiProperty AssociationsDossierContratSocialRubriqueProperty;
	public readonly UbiProperty ParametrageVersementContratSocialsProperty;
	public readonly UbiProperty SalariePosteContratsSociauxProperty;

	#endregion

	#region Constructor

		/// <summary>
		/// Initializes a new instance of DossierContratSocialModel.
		/// </summary>
		protected DossierContratSocialModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DossierContratSocial") {
			#region Property definition section

			AdeclarerDansCotisationEtablissementProperty = new UbiProperty(this, "AdeclarerDansCotisationEtablissement", UbiBoolean.DefaultDomain, UbiProperty.Flags.DomainIsDefiningInfo);
			// Auto-owning collection found through the association's IdxSecondaryKey, matching
			// this InstanceId with any rubrique.
			AssociationsDossierContratSocialRubriqueProperty = new UbiProperty(this, "AssociationsDossierContratSocialRubrique", UbiCollection.DefaultDomain, "IAssociationDossierContratSocialRubrique.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.IsAutoOwning);
			// Payment settings for this contract are found by IdDossierContratSocial and are
			// auto-owning as well.
			ParametrageVersementContratSocialsProperty = new UbiProperty(this, "ParametrageVersementContratSocials", UbiCollection.DefaultDomain, "IParametrageVersementContratSocial.IdDossierContratSocial(InstanceId)", UbiProperty.Flags.IsAutoOwning);
			// Employee-position contracts use IdxDossierContratSocial(InstanceId,*) and, unlike
			// the two collections above, carry no IsAutoOwning flag.
			SalariePosteContratsSociauxProperty = new UbiProperty(this, "SalariePosteContratsSociaux", UbiCollection.DefaultDomain, "ISalariePosteContratSocial.IdxDossierContratSocial(InstanceId,*)");

			#endregion

		#region Secondary key definition section

		// Secondary key (ReferenceStockee, InstanceId): adding InstanceId keeps the key distinct
		// even when two contracts share a stored reference.
		MakeSecondaryKey(new UbiProperty[] {
		ReferenceStockeeProperty,
		InstanceIdProperty,
	}, true);

		#endregion

			TableName = "DossierContratSocial";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

#endregion

	#region Collection construction section

	#region NewCollection

		/// <summary>
		/// Helper for creation a IDossierContratSocial typed collection.
		/// <P>
		/// Dynamic source code - Do not Modify
		/// </P>
		/// </summary>
		public UbiList<IDossierContratSocial> NewCollection() {
			// Casting through object first lets the compiler accept the
			// UbiList<IDossierContratSocial> conversion; the runtime cast still throws if the
			// returned type differs.
			return (UbiList<IDossierContratSocial>)(object) base.NewCollection();
		}

		/// <summary>
		/// Override of factory default implementation that re-create a correct typed UbiList collection.
		/// <P>
		/// Dynamic source code - Do not Modify
		/// </P>
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<IDossierContratSocial>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

#endregion

#endregion

	#region Additional class methods

		/// <inheritdoc />
		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.Dossier.IDossierContratSocial";
		}


		/// <inheritdoc />
		public override ResourceManager GetResourceManager() {
			return DossierBaseStrings.ResourceManager;
		}


		private void ConstructorUserCode() {
		}

	#endregion
}
}
