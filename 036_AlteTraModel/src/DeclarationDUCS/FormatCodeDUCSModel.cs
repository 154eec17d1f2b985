/*
 * Declares the schema for format-code rows stored in table FormatCodeDUCS. Each row has a
 * mandatory Code and an optional Libelle. It also holds four mandatory Guid columns, each pointing
 * to a suffix row. The constructor builds the properties first, then the indexes and secondary key
 * that use them, then the cross-references, and runs ConstructorUserCode last. Two collection
 * properties reach the suffixes and the codes that belong to this format through their index keys.
 * When the stored meta-model version is older than the world's, a schema patch step runs.
 */
using System.Collections.Generic;
using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Sql;

namespace AlteTra.Model.DeclarationDUCS
{
	[Serializable]
	public abstract class FormatCodeDUCSModel : PaieTransactableModel
	{		
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty IdSuffixeMontantProperty;
		public readonly UbiProperty IdSuffixeMontant2Property;
		public readonly UbiProperty IdSuffixePourcentageCotisationProperty;
		public readonly UbiProperty IdSuffixeQuantite2Property;
		public readonly UbiProperty SuffixesCodeDUCSProperty;
		public readonly UbiProperty SuffixeMontantProperty;
		public readonly UbiProperty SuffixeMontant2Property;
		public readonly UbiProperty SuffixePourcentageCotisationProperty;
		public readonly UbiProperty SuffixeQuantite2Property;
		public readonly UbiProperty CodesDUCSProperty;
		public readonly UbiIndex IdxSuffixeMontantIndex;
		public readonly UbiIndex IdxSuffixeMontant2Index;
		public readonly UbiIndex IdxSuffixePourcentageCotisationIndex;
		public readonly UbiIndex IdxSuffixeQuantite2Index;

		/// <summary>
		/// Order matters here: the indexes and the secondary key take the property objects as
		/// arguments, so those objects must already exist.
		/// </summary>
		protected FormatCodeDUCSModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "FormatCodeDUCS")
		{
			// Code is mandatory and limited to 40 alphanumeric characters. Libelle below allows
			// 100 and is not flagged Mandatory.
			this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Less, UbiString.Domain.CharConstraintEnum.AlphanumericString), UbiProperty.Flags.Mandatory);
			this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Less, UbiString.Domain.CharConstraintEnum.AlphanumericString, false, true));
			this.IdSuffixeMontantProperty = new UbiProperty(this, "IdSuffixeMontant", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			this.IdSuffixeMontant2Property = new UbiProperty(this, "IdSuffixeMontant2", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			this.IdSuffixePourcentageCotisationProperty = new UbiProperty(this, "IdSuffixePourcentageCotisation", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			this.IdSuffixeQuantite2Property = new UbiProperty(this, "IdSuffixeQuantite2", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			// Looks up suffix rows through ISuffixeFormatCodeDUCS.IdxSecondaryKey, using this
			// row's InstanceId and a wildcard. SuffixeFormatCodeDUCSModel builds that key as
			// (IdFormatCodeDUCS, InstanceId), so the lookup matches every suffix whose
			// IdFormatCodeDUCS equals this format's InstanceId.
			this.SuffixesCodeDUCSProperty = new UbiProperty(this, "SuffixesCodeDUCS", UbiCollection.DefaultDomain, "ISuffixeFormatCodeDUCS.IdxSecondaryKey(InstanceId,*)");
			// Resolves one suffix object by primary-key lookup on the Guid in IdSuffixeMontant.
			// The three properties that follow do the same for their own Id columns.
			this.SuffixeMontantProperty = new UbiProperty(this, "SuffixeMontant", new UbiDomainThunk("AlteTra.Model.DeclarationDUCS.ISuffixeFormatCodeDUCS"), "ISuffixeFormatCodeDUCS.IdxPrimaryKey(IdSuffixeMontant)", (UbiProperty.Flags)257L);
			this.SuffixeMontant2Property = new UbiProperty(this, "SuffixeMontant2", new UbiDomainThunk("AlteTra.Model.DeclarationDUCS.ISuffixeFormatCodeDUCS"), "ISuffixeFormatCodeDUCS.IdxPrimaryKey(IdSuffixeMontant2)", (UbiProperty.Flags)257L);
			this.SuffixePourcentageCotisationProperty = new UbiProperty(this, "SuffixePourcentageCotisation", new UbiDomainThunk("AlteTra.Model.DeclarationDUCS.ISuffixeFormatCodeDUCS"), "ISuffixeFormatCodeDUCS.IdxPrimaryKey(IdSuffixePourcentageCotisation)", (UbiProperty.Flags)257L);
			this.SuffixeQuantite2Property = new UbiProperty(this, "SuffixeQuantite2", new UbiDomainThunk("AlteTra.Model.DeclarationDUCS.ISuffixeFormatCodeDUCS"), "ISuffixeFormatCodeDUCS.IdxPrimaryKey(IdSuffixeQuantite2)", (UbiProperty.Flags)257L);
			// Returns the code rows found through ICodeDUCS.IdxFormatCodeDUCS, keyed by this row's
			// InstanceId with a wildcard for the rest of the key.
			this.CodesDUCSProperty = new UbiProperty(this, "CodesDUCS", UbiCollection.DefaultDomain, "ICodeDUCS.IdxFormatCodeDUCS(InstanceId,*)");
			// Indexes each of the four suffix Guid columns on its own, so the suffix lookups above
			// can go through an index per column.
			this.IdxSuffixeMontantIndex = new UbiIndex(this, "IdxSuffixeMontant", new UbiProperty[] { this.IdSuffixeMontantProperty }, true, true, "", true);
			this.IdxSuffixeMontant2Index = new UbiIndex(this, "IdxSuffixeMontant2", new UbiProperty[] { this.IdSuffixeMontant2Property }, true, true, "", true);
			this.IdxSuffixePourcentageCotisationIndex = new UbiIndex(this, "IdxSuffixePourcentageCotisation", new UbiProperty[] { this.IdSuffixePourcentageCotisationProperty }, true, true, "", true);
			this.IdxSuffixeQuantite2Index = new UbiIndex(this, "IdxSuffixeQuantite2", new UbiProperty[] { this.IdSuffixeQuantite2Property }, true, true, "", true);
		
			// The secondary key is on Code alone.
			this.MakeSecondaryKey(new UbiProperty[] { this.CodeProperty }, true);
		
			// Marks each suffix Guid as referring to an IPaieTransactable InstanceId. The same
			// reference is set for all four columns.
			this.IdSuffixeMontantProperty.PropertyReferences = new UbiPropertyThunk[] 
			{
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
			};
			this.IdSuffixeMontant2Property.PropertyReferences = new UbiPropertyThunk[] 
			{
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
			};
			this.IdSuffixePourcentageCotisationProperty.PropertyReferences = new UbiPropertyThunk[] 
			{
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
			};
			this.IdSuffixeQuantite2Property.PropertyReferences = new UbiPropertyThunk[] 
			{
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
			};
			
			this.TableName = "FormatCodeDUCS";
			base.CanHaveFactoryPatcher = true;
			this.ConstructorUserCode();
		}
		
		/// <summary>
		/// Hides the untyped base method and returns a typed list. The cast throws
		/// InvalidCastException if the base call returns any other collection type.
		/// </summary>
		public new UbiList<IFormatCodeDUCS> NewCollection()
		{
			return (UbiList<IFormatCodeDUCS>)base.NewCollection();
		}

		/// <summary>
		/// Every collection built for this domain is a UbiList&lt;IFormatCodeDUCS&gt; carrying the
		/// given contents, sort settings, restricting values and read-only flag.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IFormatCodeDUCS>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDUCS.IFormatCodeDUCS";
		}

        public override ResourceManager GetResourceManager()
        {
            return DeclarationDUCSBaseStrings.ResourceManager;
        }
		#region Code utilisateur

		/// <summary>
		/// Asks for a user-defined patch only when the stored schema is older than the current one.
		/// For example, stored 3 against current 5 gives true, while equal versions give false.
		/// </summary>
		protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
		{
			return fromInfo.VelnefenMetaModelVersion < this.WorldObject.VelnefenMetaModelVersion;
		}

		/// <summary>
		/// The base patch runs first. The cast of cache.MainManager throws InvalidCastException if
		/// the manager does not implement IPaieMainManager.
		/// </summary>
		protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, IList<string> sqlCommands)
		{
			base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
			AlteTra.Model.Main.IPaieMainManager paieMainManager = (AlteTra.Model.Main.IPaieMainManager)cache.MainManager;
		}


		private void ConstructorUserCode()
		{			
		}
		#endregion		
	}
}
