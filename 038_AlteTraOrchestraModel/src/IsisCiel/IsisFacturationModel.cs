/*
 * Declares metadata for a billing record per client, product, year, month, billing case and order
 * number. Each record carries client and product codes with 64-bit ids, a main quantity plus
 * eleven more quantity columns, a billing month and year, and flags. It also holds action and case
 * enums, a product link and an optional link to a principal billing record. The constructor
 * declares these properties, two secondary indexes, the entity flag, a six-column secondary key
 * and the table name. UserDefinedSchemaPatch upgrades older stored data, rewriting
 * principal-record ids equal to Guid.Empty as null inside one transaction when the stored
 * meta-model version is below 60.
 */
namespace AlteTra.Orchestra.Model.IsisCiel {
	using System;
	using System.Collections.Generic;
	using Valdera.Kernel;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Domains;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Meta.Information;
	using Valdera.Kernel.Sql;
	using Valdera.Kernel.Threading;
	using AlteTra.Orchestra.Model.Main;
	
	[Serializable]
	public abstract class IsisFacturationModel : PaieOrchestraTransactableModel {
	
		public readonly UbiProperty CodeClientProperty;
		public readonly UbiProperty IDClientProperty;
		public readonly UbiProperty CodeProduitProperty;
		public readonly UbiProperty IDProduitProperty;
		public readonly UbiProperty QuantiteProperty;
		public readonly UbiProperty MoisProperty;
		public readonly UbiProperty AnneeProperty;
		public readonly UbiProperty DateFinContratProperty;
		public readonly UbiProperty DateDemandeProperty;
		public readonly UbiProperty FacturationFaiteProperty;
		public readonly UbiProperty IdIsisProduitProperty;
		public readonly UbiProperty ActionProperty;
		public readonly UbiProperty CommentaireProperty;
		public readonly UbiProperty NoOrdreProperty;
		public readonly UbiProperty QuantiteM1Property;
		public readonly UbiProperty QuantiteM2Property;
		public readonly UbiProperty QuantiteM3Property;
		public readonly UbiProperty QuantiteM4Property;
		public readonly UbiProperty QuantiteM5Property;
		public readonly UbiProperty QuantiteM6Property;
		public readonly UbiProperty QuantiteM7Property;
		public readonly UbiProperty QuantiteM8Property;
		public readonly UbiProperty QuantiteM9Property;
		public readonly UbiProperty QuantiteM10Property;
		public readonly UbiProperty QuantiteM11Property;
		public readonly UbiProperty MoisDeFacturationProperty;
		public readonly UbiProperty AnneeDeFacturationProperty;
		public readonly UbiProperty NePasFacturerProperty;
		public readonly UbiProperty CasFacturationProperty;
		public readonly UbiProperty IdFacturationPrincipaleProperty;
		public readonly UbiProperty IsisDepassementBulletinsDetailsProperty;
		public readonly UbiProperty IsisFacturationsLieesProperty;
		public readonly UbiProperty IsisProduitProperty;
		public readonly UbiProperty IsisFacturationPrincipaleProperty;
		public readonly UbiIndex IdxIsisProduitIndex;
		public readonly UbiIndex IdxFacturationPrincipaleIndex;
		
		protected IsisFacturationModel(UbiBaseWorld world, Type type, string name)
				: base(world, type, name, @"IsisFacturation") {
			// Both code properties use a 15-character string domain and are non-null, while the
			// matching IDClient and IDProduit are Int64 values.
			CodeClientProperty = new UbiProperty(this, "CodeClient", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Size, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.NoNull);
			IDClientProperty = new UbiProperty(this, "IDClient", UbiInteger.Int64Domain, UbiProperty.Flags.NoNull);
			CodeProduitProperty = new UbiProperty(this, "CodeProduit", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Size, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.NoNull);
			IDProduitProperty = new UbiProperty(this, "IDProduit", UbiInteger.Int64Domain, UbiProperty.Flags.NoNull);
			QuantiteProperty = new UbiProperty(this, "Quantite", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			MoisProperty = new UbiProperty(this, "Mois", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			AnneeProperty = new UbiProperty(this, "Annee", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			// Like Commentaire and IdFacturationPrincipale, these two dates carry no NoNull flag,
			// so a record may leave them empty.
			DateFinContratProperty = new UbiProperty(this, "DateFinContrat", UbiDate.DefaultDomain);
			DateDemandeProperty = new UbiProperty(this, "DateDemande", UbiDate.DefaultDomain);
			FacturationFaiteProperty = new UbiProperty(this, "FacturationFaite", UbiBoolean.DefaultDomain, UbiProperty.Flags.NoNull);
			IdIsisProduitProperty = new UbiProperty(this, "IdIsisProduit", UbiGuid.DefaultDomain, UbiProperty.Flags.NoNull);
			ActionProperty = new UbiProperty(this, "Action", UbiCSharpEnum.Domain.MakeDomain(typeof(ActionEnum), false), UbiProperty.Flags.NoNull);
			// Commentaire is the only free-text field: up to 100 characters and nullable.
			CommentaireProperty = new UbiProperty(this, "Commentaire", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Minimal, UbiString.Domain.CharConstraintEnum.None, false, true));
			NoOrdreProperty = new UbiProperty(this, "NoOrdre", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			// Together with Quantite, QuantiteM1 to QuantiteM11 give twelve separate non-null
			// integer columns rather than a child collection.
			QuantiteM1Property = new UbiProperty(this, "QuantiteM1", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			QuantiteM2Property = new UbiProperty(this, "QuantiteM2", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			QuantiteM3Property = new UbiProperty(this, "QuantiteM3", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			QuantiteM4Property = new UbiProperty(this, "QuantiteM4", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			QuantiteM5Property = new UbiProperty(this, "QuantiteM5", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			QuantiteM6Property = new UbiProperty(this, "QuantiteM6", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			QuantiteM7Property = new UbiProperty(this, "QuantiteM7", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			QuantiteM8Property = new UbiProperty(this, "QuantiteM8", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			QuantiteM9Property = new UbiProperty(this, "QuantiteM9", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			QuantiteM10Property = new UbiProperty(this, "QuantiteM10", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			QuantiteM11Property = new UbiProperty(this, "QuantiteM11", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			MoisDeFacturationProperty = new UbiProperty(this, "MoisDeFacturation", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			AnneeDeFacturationProperty = new UbiProperty(this, "AnneeDeFacturation", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			NePasFacturerProperty = new UbiProperty(this, "NePasFacturer", UbiBoolean.DefaultDomain, UbiProperty.Flags.NoNull);
			CasFacturationProperty = new UbiProperty(this, "CasFacturation", UbiCSharpEnum.Domain.MakeDomain(typeof(CasFacturationEnum), false), UbiProperty.Flags.NoNull);
			// A nullable Guid domain lets a record have no principal record; the schema patch
			// below converts older Guid.Empty values here to null.
			IdFacturationPrincipaleProperty = new UbiProperty(this, "IdFacturationPrincipale", UbiGuid.NullableDomain);
			// Detail rows are fetched by fixing the first column of the detail model's secondary
			// key to this record's InstanceId, leaving year and month as wildcards.
			IsisDepassementBulletinsDetailsProperty = new UbiProperty(this, "IsisDepassementBulletinsDetails", UbiCollection.DefaultDomain, @"IIsisDepassementBulletinsDetail.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Collection);
			// Linked records are the IsisFacturation rows whose IdFacturationPrincipale equals
			// this record's InstanceId, found through IdxFacturationPrincipale declared below.
			IsisFacturationsLieesProperty = new UbiProperty(this, "IsisFacturationsLiees", UbiCollection.DefaultDomain, @"IIsisFacturation.IdxFacturationPrincipale(InstanceId,*)", UbiProperty.Flags.Collection);
			IsisProduitProperty = new UbiProperty(this, "IsisProduit", UbiBaseObject.DefaultDomain, @"IIsisProduit.IdxPrimaryKey(IdIsisProduit)", UbiProperty.Flags.NoNull);
			// Unlike IsisProduit, this reference has no NoNull flag, because
			// IdFacturationPrincipale itself may be null.
			IsisFacturationPrincipaleProperty = new UbiProperty(this, "IsisFacturationPrincipale", UbiBaseObject.DefaultDomain, @"IIsisFacturation.IdxPrimaryKey(IdFacturationPrincipale)");
			// Appending InstanceId after IdIsisProduit makes each index entry distinct per row,
			// even when many records share one product.
			IdxIsisProduitIndex = new UbiIndex(this, "IdxIsisProduit", new UbiProperty[] {
						IdIsisProduitProperty, 
						InstanceIdProperty}, true, true, "", true);
			// Same shape as the product index; the IsisFacturationsLiees collection queries it
			// with (InstanceId,*).
			IdxFacturationPrincipaleIndex = new UbiIndex(this, "IdxFacturationPrincipale", new UbiProperty[] {
						IdFacturationPrincipaleProperty, 
						InstanceIdProperty}, true, true, "", true);
			// Of the two models that declare a secondary key in this folder, only this one sets
			// IsEntity.
			IsEntity = true;
			// Two records for the same client, product, year and month are told apart only by
			// CasFacturation and NoOrdre. The manager's isisFacturations collection passes six
			// wildcards to match these six columns.
			MakeSecondaryKey(new UbiProperty[] {
						IDClientProperty, 
						IDProduitProperty, 
						AnneeProperty, 
						MoisProperty, 
						CasFacturationProperty, 
						NoOrdreProperty}, true);
			
			// IdIsisProduit is declared as a reference to InstanceId on the common transactable
			// interface, matching how IsisProduit is resolved by primary key.
			IdIsisProduitProperty.PropertyReferences = new UbiPropertyThunk[] {
						new UbiPropertyThunk(WorldObject, @"IPaieOrchestraTransactable", @"InstanceId")};
			
			TableName = @"IsisFacturation";
			ConstructorUserCode();
		}
		
		/// <summary>
		/// Allow the creation of a <see cref="UbiList`1" /> of <see cref="IIsisFacturation" />.
		/// </summary>
		/// <returns>A new <see cref="UbiList`1" /> of <see cref="IIsisFacturation" />.</returns>
		public UbiList<IIsisFacturation> NewCollection() {
			return (UbiList<IIsisFacturation>)base.NewCollection();
		}
		
		/// <summary>
		/// Create a collection of <see cref="IIsisFacturation" />. Allow type safe BizLogic code.
		/// </summary>
		/// <param name="contents">List of instances (or <c>null</c>).</param>
		/// <param name="sortExpressions">Sort specification (or <c>null</c>).</param>
		/// <param name="sortBits">Sort bit mask.</param>
		/// <param name="restrictingValues">Context for restriction expressions.</param>
		/// <param name="readOnly">Read-only flag.</param>
		/// <returns>The new collection of <see cref="IIsisFacturation" />.</returns>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<IIsisFacturation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override string GetDefaultRegistrationKey() {
			return @"AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation";
		}
		
		public override global::System.Resources.ResourceManager GetResourceManager() {
			return global::AlteTra.Orchestra.Model.IsisCiel.IsisCielBaseStrings.ResourceManager;
		}
		
		/// <summary>
		/// The patch hook runs whenever the stored meta-model version is older than the current
		/// one; the body then decides which steps apply to that starting version.
		/// </summary>
		protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo) {
			return fromInfo.VelnefenMetaModelVersion < WorldObject.VelnefenMetaModelVersion;
		}
		
		protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, IList<string> sqlCommands) {
			// Base patching runs first, so its steps precede the data rewrite below.
			base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
			// The cast assumes the cache's main manager implements IPaieOrchestraMainManager; any
			// other manager type throws InvalidCastException here.
			var manager = (IPaieOrchestraMainManager)cache.MainManager;
			
			
			//When version is below 60, set all IDFacturationPrincipale who are Guid.Empty to null
			if (fromInfo.VelnefenMetaModelVersion < 60) {
				using (var transaction = new UbiTransactionScope(manager)) {
					// Every facturation is loaded and updated in place inside the scope; no
					// per-record save is called, and all changes are committed together below.
					foreach (var fact in manager.IsisCielManager.GetAllIsisFacturations()) {
						if (fact.IdFacturationPrincipale == Guid.Empty) {
							fact.IdFacturationPrincipale = null;	
						}
					}
					// Commit is reached only after the loop has visited every record.
					transaction.Commit();
				}
			}
			
			
		}
		
		private void ConstructorUserCode() {
		}
	}
}
