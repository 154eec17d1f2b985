/*
 * Describes the SocieteParametres record: parameters tied to one societe by a stored Guid and
 * resolved to it through the ISociete primary key, with a single-key index on IdSociete. The
 * constructor builds these properties and the key reference, then sets the table name;
 * NewCollection produces typed lists. On a schema upgrade from a meta-model version below 16, the
 * patch marks the dossier manager's SocieteParametres as valid, if one exists.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Sql;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Dossier
{
	[Serializable()]
	public abstract class SocieteParametresModel : ParametresModel
	{
		#region Properties and Indexes

		public readonly UbiProperty IdSocieteProperty;
		public readonly UbiProperty SocieteProperty;
		public readonly UbiIndex IdxSocieteIndex;

		#endregion

        #region CreateWorld

        protected SocieteParametresModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "SocieteParametres")
		{
			#region Property Creations

			IdSocieteProperty = new UbiProperty(this, "IdSociete", UbiGuid.DefaultDomain, UbiProperty.Flags.IsStored);
			// The Societe reference is resolved by feeding the IdSociete value into the ISociete
			// primary-key index.
			SocieteProperty = new UbiProperty(this, "Societe", new UbiDomainThunk("AlteTra.Model.Dossier.ISociete"), "ISociete.IdxPrimaryKey(IdSociete)", UbiProperty.FlagsThatAreResetByOverride);

			#endregion

			#region Index Creations

			IdxSocieteIndex = new UbiIndex(this, "IdxSociete", new[] { IdSocieteProperty }, true, true, "", true);

			#endregion

			#region Constructor Propagation Settings

			{
				// IdSociete holds the InstanceId of an IPaieTransactable record.
				IdSocieteProperty.PropertyReferences = new[]{new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId")};
			}
			#endregion
			TableName = "SocieteParametres";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

        #endregion

        #region NewCollection

		public UbiList<ISocieteParametres> NewCollection()
		{
			// The cast succeeds only if base.NewCollection returns a UbiList<ISocieteParametres>,
			// the type the override below builds.
			return (UbiList<ISocieteParametres>) (object) base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISocieteParametres>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		#region World specific methods

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Dossier.ISocieteParametres";
		}

		public override ResourceManager GetResourceManager()
		{
			return DossierBaseStrings.ResourceManager;
		}

		protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
		{
			// True on any upgrade from an older meta-model version, so the patch is entered every
			// time; the data step inside carries its own version test.
			return fromInfo.VelnefenMetaModelVersion < WorldObject.VelnefenMetaModelVersion;
		}

		protected override void UserDefinedSchemaPatch(
			IUbiInformation fromInfo,
			UbiSqlConnection cnx,
			UbiCache cache,
			string tableName,
			IList<string> sqlCommands)
		{
			base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
			// Example: from version 15 the flag is set; from version 16 upward only the base patch
			// runs.
			if (fromInfo.VelnefenMetaModelVersion < 16)
			{
				// A database with no SocieteParametres skips the step and opens no transaction.
				if (((IPaieMainManager)cache.MainManager).DossierManager.SocieteParametres != null)
				{
					using (UbiTransactionScope tc = new UbiTransactionScope(cache.MainManager))
					{
						((IPaieMainManager)cache.MainManager).DossierManager.SocieteParametres.EntiteValide = true;
						// Committed only after the flag is set; if the assignment throws, Commit
						// is never reached.
						tc.Commit();
					}
				}
			}
		}

		private void ConstructorUserCode()
		{
		}
		#endregion
	}
}
