using System;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Sql;
//$no-warning 618

namespace AlteTra.Orchestra.Model.IsisCiel
{
	#region IsisClientCielModel
	/// <summary>
	///  Metamodel class for IIsisClientCiel.
	/// <code>
	///  Generator   : Metamodel Class Generator, version 6.5.0
	///  Date        : lunedì 15 dicembre 2025
	/// </code>
	/// </summary>
	[Serializable]
	public abstract class IsisClientCielModel : AlteTra.Orchestra.Model.Main.PaieOrchestraTransactableModel
	{
		/// <summary> Meta version of the property CodeClient. </summary>
		public readonly UbiProperty CodeClientProperty;
		/// <summary> Meta version of the property RaisonSociale. </summary>
		public readonly UbiProperty RaisonSocialeProperty;
		/// <summary> Meta version of the property RaisonSocialeComplementaire. </summary>
		public readonly UbiProperty RaisonSocialeComplementaireProperty;
		/// <summary> Meta version of the property FamilleClient. </summary>
		public readonly UbiProperty FamilleClientProperty;
		/// <summary> Meta version of the property Adresse1. </summary>
		public readonly UbiProperty Adresse1Property;
		/// <summary> Meta version of the property Adresse2. </summary>
		public readonly UbiProperty Adresse2Property;
		/// <summary> Meta version of the property Adresse3. </summary>
		public readonly UbiProperty Adresse3Property;
		/// <summary> Meta version of the property CodePostal. </summary>
		public readonly UbiProperty CodePostalProperty;
		/// <summary> Meta version of the property Ville. </summary>
		public readonly UbiProperty VilleProperty;
		/// <summary> Meta version of the property Pays. </summary>
		public readonly UbiProperty PaysProperty;
		/// <summary> Meta version of the property Nom. </summary>
		public readonly UbiProperty NomProperty;
		/// <summary> Meta version of the property Prenom. </summary>
		public readonly UbiProperty PrenomProperty;
		/// <summary> Meta version of the property Email. </summary>
		public readonly UbiProperty EmailProperty;
		/// <summary> Meta version of the property Telephone. </summary>
		public readonly UbiProperty TelephoneProperty;
		/// <summary> Meta version of the property IDClient. </summary>
		public readonly UbiProperty IDClientProperty;
		/// <summary> Meta version of the property IdClientSage. </summary>
		public readonly UbiProperty IdClientSageProperty;
		/// <summary> Meta version of the property ClientTest. </summary>
		public readonly UbiProperty ClientTestProperty;
		/// <summary> Meta version of the property SupprimeIsis. </summary>
		public readonly UbiProperty SupprimeIsisProperty;
		/// <summary> Meta version of the property ProduitsActifsClient. </summary>
		public readonly UbiProperty ProduitsActifsClientProperty;
		/// <summary> Meta version of the property TypeClient. </summary>
		public readonly UbiProperty TypeClientProperty;
		/// <summary> Meta version of the property Siret. </summary>
		public readonly UbiProperty SiretProperty;
		/// <summary> Meta version of the property IDClientISIS. </summary>
		public readonly UbiProperty IDClientISISProperty;
		/// <summary> Meta version of the property CodeClientISIS. </summary>
		public readonly UbiProperty CodeClientISISProperty;
		/// <summary> Meta version of the property Produits. </summary>
		public readonly UbiProperty ProduitsProperty;
		/// <summary> Meta version of the property ClientSage. </summary>
		public readonly UbiProperty ClientSageProperty;
		/// <summary> Meta version of the property IdxIsisClientByClientSage. </summary>
		public readonly UbiIndex IdxIsisClientByClientSageIndex;
		/// <summary> Meta version of the property IdxSiret. </summary>
		public readonly UbiIndex IdxSiretIndex;
		#region Constructors
		/// <summary> Model class constructor. </summary>
		/// <remarks> Used only by derived classes. </remarks>
		protected IsisClientCielModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "IsisClientCiel")
		{
			#region Properties instantiation
			// CodeClient and CodeClientISIS are required, up to 15 chars, and compared with
			// EqNull. Other text fields use ReducedEqNull.
			CodeClientProperty = new UbiProperty(this, "CodeClient", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.EqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed), UbiProperty.Flags.None | UbiProperty.Flags.Required);
			RaisonSocialeProperty = new UbiProperty(this, "RaisonSociale", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ReducedEqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed, false, true));
			RaisonSocialeComplementaireProperty = new UbiProperty(this, "RaisonSocialeComplementaire", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ReducedEqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed, false, true));
			FamilleClientProperty = new UbiProperty(this, "FamilleClient", UbiCSharpEnum.Domain.MakeDomain(typeof(FamilleEnum), false), UbiProperty.Flags.None | UbiProperty.Flags.Required);
			Adresse1Property = new UbiProperty(this, "Adresse1", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ReducedEqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed, false, true));
			Adresse2Property = new UbiProperty(this, "Adresse2", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ReducedEqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed, false, true));
			Adresse3Property = new UbiProperty(this, "Adresse3", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ReducedEqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed, false, true));
			// CodePostal is capped at 10 characters. The other address and contact text fields
			// allow 100.
			CodePostalProperty = new UbiProperty(this, "CodePostal", Valdera.Kernel.Core.UbiString.Domain.Make(10, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ReducedEqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed, false, true));
			VilleProperty = new UbiProperty(this, "Ville", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ReducedEqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed, false, true));
			PaysProperty = new UbiProperty(this, "Pays", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ReducedEqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed, false, true));
			NomProperty = new UbiProperty(this, "Nom", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ReducedEqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed, false, true));
			PrenomProperty = new UbiProperty(this, "Prenom", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ReducedEqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed, false, true));
			EmailProperty = new UbiProperty(this, "Email", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ReducedEqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed, false, true));
			TelephoneProperty = new UbiProperty(this, "Telephone", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ReducedEqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed, false, true));
			// IDClient and IDClientISIS are required Int64 values.
			IDClientProperty = new UbiProperty(this, "IDClient", UbiInteger.Int64Domain, UbiProperty.Flags.None | UbiProperty.Flags.Required);
			// IdClientSage is a nullable Guid. It is the only link from this record to a
			// ClientSage.
			IdClientSageProperty = new UbiProperty(this, "IdClientSage", UbiGuid.NullableDomain);
			ClientTestProperty = new UbiProperty(this, "ClientTest", UbiBoolean.DefaultDomain, UbiProperty.Flags.None | UbiProperty.Flags.Required);
			SupprimeIsisProperty = new UbiProperty(this, "SupprimeIsis", UbiBoolean.DefaultDomain, UbiProperty.Flags.None | UbiProperty.Flags.Required);
			// ProduitsActifsClient is marked as a result and as not modifiable. It is filled by
			// computation, so it cannot be assigned.
			ProduitsActifsClientProperty = new UbiProperty(this, "ProduitsActifsClient", UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Orchestra.Model.IsisCiel.IIsisProduit")), UbiProperty.Flags.None | UbiProperty.Flags.Result | UbiProperty.Flags.NonModifiable | UbiProperty.Flags.Transient);
			ProduitsActifsClientProperty.SetIsResult();
			TypeClientProperty = new UbiProperty(this, "TypeClient", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeClientEnum), false), UbiProperty.Flags.None | UbiProperty.Flags.Required);
			// Siret is capped at 14 characters. Longer values fall outside the domain.
			SiretProperty = new UbiProperty(this, "Siret", Valdera.Kernel.Core.UbiString.Domain.Make(14, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ReducedEqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed, false, true));
			IDClientISISProperty = new UbiProperty(this, "IDClientISIS", UbiInteger.Int64Domain, UbiProperty.Flags.None | UbiProperty.Flags.Required);
			CodeClientISISProperty = new UbiProperty(this, "CodeClientISIS", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.EqNull, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.CharsAllowed), UbiProperty.Flags.None | UbiProperty.Flags.Required);
			// Produits is loaded through IIsisProduit.IdxIsisClientCiel using this record's
			// InstanceId. The collection is held on the product side, not in this table.
			ProduitsProperty = new UbiProperty(this, "Produits", UbiCollection.DefaultDomain, "IIsisProduit.IdxIsisClientCiel(InstanceId,*)", UbiProperty.Flags.None | UbiProperty.Flags.Relation);
			// ClientSage is a synchronised result looked up from IdClientSage. Changing
			// IdClientSage changes which account it resolves to.
			ClientSageProperty = new UbiProperty(this, "ClientSage", new UbiDomainThunk("AlteTra.Orchestra.Model.Administration.IClientSage"), "IClientSage.IdxPrimaryKey(IdClientSage)", UbiProperty.Flags.None | UbiProperty.Flags.SynchResult);
			#endregion
			#region Indices instantiation
			// The only key column of this index is IdClientSage, so ClientSage resolves through
			// this index. Empty references are cleared during the upgrade, so all unlinked records
			// share null here instead of the empty Guid.
			IdxIsisClientByClientSageIndex = new UbiIndex(this, "IdxIsisClientByClientSage", new UbiProperty[] {IdClientSageProperty}, false, true, "", true);
			// Siret is optional (max 14 chars), so many records may hold no value in this index's
			// only key column. Its flags are the same as IdxIsisClientByClientSage's.
			IdxSiretIndex = new UbiIndex(this, "IdxSiret", new UbiProperty[] {SiretProperty}, false, true, "", true);
			#endregion
			#region Properties initialization
			IsEntity = true;
			HasCreateService = true;
			HasUpdateService = true;
			// IDClient is the secondary key. It is a required 64-bit integer and is kept apart
			// from InstanceId, which is the key IdClientSage points to.
			MakeSecondaryKey(new[] { IDClientProperty });
			// IdClientSage holds an InstanceId of an IPaieOrchestraTransactable, the same key
			// ClientSage follows through IClientSage.IdxPrimaryKey. A null here means no linked
			// account.
			IdClientSageProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
			#endregion
			#region Class creation
			// The table name is fixed at IsisClientCiel. The patch receives its own tableName from
			// stored information, which may differ from this value.
			TableName = "IsisClientCiel";
			#endregion
			#region User defined code
			ConstructorUserCode();
			#endregion
		}
		#endregion
		/// <summary> Create Collection on current Model. </summary>
		public Valdera.Kernel.Collections.UbiList<IIsisClientCiel> NewCollection()
		{
			#region User code allowed : Extension
			return (Valdera.Kernel.Collections.UbiList<IIsisClientCiel>) base.NewCollection();
			#endregion
		}
		//-----
		/// <summary> Creates an empty collection with specified domain. </summary>
		/// <remarks> Use "NewCollection" name instead. </remarks>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			#region User code allowed : Extension
			// Every collection of this model is typed as UbiList<IIsisClientCiel>. The cast in the
			// parameterless NewCollection relies on this.
			return new UbiList<IIsisClientCiel>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
			#endregion
		}
		//-----
		/// <summary> Default mapping to contract mechanism. </summary>
		/// <remarks> May be overloaded by user but shouldn't be modified. </remarks>
		protected override string GetDefaultRegistrationKey()
		{
			#region User code allowed : Extension
			// This key maps the model to the IIsisClientCiel contract. Changing it breaks that
			// mapping.
			return "AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel";
			#endregion
		}
		//-----
		/// <summary> Gets the resource manager for this Ubikit object. </summary>
		/// <remarks> Ubikit internal use only. </remarks>
		public override System.Resources.ResourceManager GetResourceManager()
		{
			#region User code allowed : Extension
			return AlteTra.Orchestra.Model.IsisCiel.IsisCielBaseStrings.ResourceManager;
			#endregion
		}
		//-----
		/// <summary> Tells if current model defines a user defined schema patch. </summary>
		/// <param name="fromInfo">"Old" version of the model (before function call).</param>
		/// <remarks> Ubikit internal use only. </remarks>
		protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
		{
			#region User code allowed : Extension
			// A user-defined patch is reported only when the stored metamodel version is lower
			// than the current one. With equal versions nothing is patched, so the data pass in
			// UserDefinedSchemaPatch is reached only on an upgrade.
			return fromInfo.VelnefenMetaModelVersion < this.WorldObject.VelnefenMetaModelVersion;
			#endregion
		}
		//-----
		/// <summary> Makes schema patch considering the user redefined one. </summary>
		/// <param name="fromInfo">"Old" version of the model (before function call).</param>
		/// <param name="cnx">Connection to the data source.
		/// Value is null for storage without RDBMS (when interface IUbiSqlStorage is not implemented).
		/// In such a case, method must filled in the sqlCommands list.</param>
		/// <param name="cache">Structure (MainManager AND DataSource) instance to be transmited to UpdateSchemaPatch method.
		/// It must be filled with the new meta model elements by the caller (along with connection parameter).</param>
		/// <param name="tableName">Name to be used as table name for the corresponding generated sql.
		/// Coming from UbiInformation : may be different from model.</param>
		/// <param name="sqlCommands">List of sql commands to be exectued to update the schema.</param>
		/// <remarks> Ubikit internal use only. </remarks>
		protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, IList<string> sqlCommands)
		{
			#region User code allowed : Extension
			// The base patch runs first, so whatever schema changes it makes are in place before
			// the record data below is touched.
			base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
			AlteTra.Orchestra.Model.Main.IPaieOrchestraMainManager mainManager = (AlteTra.Orchestra.Model.Main.IPaieOrchestraMainManager)cache.MainManager;
			// Only records stored before metamodel version 60 get this pass. Later upgrades skip
			// it, and so does a store already at version 60 or above, so it runs at most once per
			// store.
			if (fromInfo.VelnefenMetaModelVersion < 60)
			{
				// The scope is built on the cache's main manager, so it runs against that
				// manager's store rather than through cnx or sqlCommands. The cast assumes that
				// manager is a UbiMainManager; any other type throws here.
				using (UbiTransactionScope txScope = new UbiTransactionScope(mainManager))
				{
					foreach (var o in mainManager.IsisCielManager.GetAllIsisClientCiels())
					{
						// An all-empty Guid in IdClientSage is treated as no reference and set to
						// null. Nulls are left as they are, and any other Guid is kept unchanged.
						var guid = o.IdClientSage;
						if (guid == Guid.Empty)
							o.IdClientSage = null;
					}
					// None of the null assignments are kept until Commit is reached. If an
					// exception is thrown while the records are being walked, the scope is
					// disposed without a commit, and every record keeps its empty Guid.
					txScope.Commit();
				}
			}
			#endregion
		}
		#region User code allowed : Body Extension
		private void ConstructorUserCode() {}
		#endregion
	}
	#endregion
}
