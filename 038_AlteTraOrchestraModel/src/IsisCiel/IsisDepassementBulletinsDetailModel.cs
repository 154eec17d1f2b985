/*
 * Declares metadata for a per-month detail row attached to one billing record: an integer month,
 * year and quantity, plus a non-null Guid naming the owning IsisFacturation. The constructor
 * declares these properties and a navigation property resolved through the owner's primary key. It
 * then makes (IdIsisFacturation, Annee, Mois) the secondary key, ties the Guid to transactable
 * instance ids and sets the table name. The NewCollection overloads hand out lists typed to
 * IIsisDepassementBulletinsDetail.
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
	public abstract class IsisDepassementBulletinsDetailModel : PaieOrchestraTransactableModel {
	
		public readonly UbiProperty IdIsisFacturationProperty;
		public readonly UbiProperty MoisProperty;
		public readonly UbiProperty AnneeProperty;
		public readonly UbiProperty QuantiteProperty;
		public readonly UbiProperty IsisFacturationProperty;
		
		protected IsisDepassementBulletinsDetailModel(UbiBaseWorld world, Type type, string name)
				: base(world, type, name, @"IsisDepassementBulletinsDetail") {
			IdIsisFacturationProperty = new UbiProperty(this, "IdIsisFacturation", UbiGuid.DefaultDomain, UbiProperty.Flags.NoNull);
			MoisProperty = new UbiProperty(this, "Mois", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			AnneeProperty = new UbiProperty(this, "Annee", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			QuantiteProperty = new UbiProperty(this, "Quantite", UbiInteger.Int32Domain, UbiProperty.Flags.NoNull);
			// The navigation property is resolved by looking up IsisFacturation's primary-key
			// index with this row's IdIsisFacturation value, so both properties always point at
			// the same record.
			IsisFacturationProperty = new UbiProperty(this, "IsisFacturation", UbiBaseObject.DefaultDomain, @"IIsisFacturation.IdxPrimaryKey(IdIsisFacturation)", UbiProperty.Flags.NoNull);
			// Putting the facturation id first lets IsisFacturationModel fetch a record's details
			// as IdxSecondaryKey(InstanceId,*,*), fixing the owner and leaving year and month
			// open.
			MakeSecondaryKey(new UbiProperty[] {
						IdIsisFacturationProperty, 
						AnneeProperty, 
						MoisProperty}, true);
			
			// The Guid is declared as a reference to InstanceId on the common transactable
			// interface rather than on IIsisFacturation itself.
			IdIsisFacturationProperty.PropertyReferences = new UbiPropertyThunk[] {
						new UbiPropertyThunk(WorldObject, @"IPaieOrchestraTransactable", @"InstanceId")};
			
			TableName = @"IsisDepassementBulletinsDetail";
			ConstructorUserCode();
		}
		
		/// <summary>
		/// Allow the creation of a <see cref="UbiList`1" /> of <see cref="IIsisDepassementBulletinsDetail" />.
		/// </summary>
		/// <returns>A new <see cref="UbiList`1" /> of <see cref="IIsisDepassementBulletinsDetail" />.</returns>
		public UbiList<IIsisDepassementBulletinsDetail> NewCollection() {
			// The cast holds because the override below builds exactly a
			// UbiList<IIsisDepassementBulletinsDetail> for this model.
			return (UbiList<IIsisDepassementBulletinsDetail>)base.NewCollection();
		}
		
		/// <summary>
		/// Create a collection of <see cref="IIsisDepassementBulletinsDetail" />. Allow type safe BizLogic code.
		/// </summary>
		/// <param name="contents">List of instances (or <c>null</c>).</param>
		/// <param name="sortExpressions">Sort specification (or <c>null</c>).</param>
		/// <param name="sortBits">Sort bit mask.</param>
		/// <param name="restrictingValues">Context for restriction expressions.</param>
		/// <param name="readOnly">Read-only flag.</param>
		/// <returns>The new collection of <see cref="IIsisDepassementBulletinsDetail" />.</returns>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<IIsisDepassementBulletinsDetail>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override string GetDefaultRegistrationKey() {
			// The key is the fully qualified interface name, not this model class's name.
			return @"AlteTra.Orchestra.Model.IsisCiel.IIsisDepassementBulletinsDetail";
		}
		
		public override global::System.Resources.ResourceManager GetResourceManager() {
			return global::AlteTra.Orchestra.Model.IsisCiel.IsisCielBaseStrings.ResourceManager;
		}
		
		/// <summary>
		/// Empty hook, invoked as the constructor's final step.
		/// </summary>
		private void ConstructorUserCode() {
		}
	}
}
