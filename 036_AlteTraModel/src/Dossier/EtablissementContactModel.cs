/*
 * Describes the EtablissementContact record: a person tied to one etablissement by a stored Guid,
 * carrying an EstContactDUCS flag and indexed by etablissement and instance. The constructor
 * creates the properties, the index and the key reference before setting the table name, and
 * NewCollection builds typed lists of contacts. On a schema upgrade from a meta-model version
 * below 61, the patch flags the first contact of each etablissement as its DUCS contact, all
 * inside one transaction.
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
using AlteTra.Model.Outils;
using AlteTra.Model.Main;

namespace AlteTra.Model.Dossier
{
	[Serializable()]
	public abstract class EtablissementContactModel : PersonneModel
	{
		#region Properties and Indexes

		public readonly UbiProperty IdEtablissementProperty;
		public readonly UbiProperty EstContactDUCSProperty;
		public readonly UbiProperty EtablissementProperty;
		public readonly UbiIndex IdxEtablissementIndex;

		#endregion

        #region CreateWorld

        protected EtablissementContactModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementContact")
		{
			#region Property Creations

			IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.IsStored);
			EstContactDUCSProperty = new UbiProperty(this, "EstContactDUCS", UbiBoolean.DefaultDomain, UbiProperty.Flags.IsTransientAndStored);
			EstContactDUCSProperty.SetIsResult();
			// The Etablissement reference is resolved by feeding the IdEtablissement value into
			// the IEtablissement primary-key index.
			EtablissementProperty = new UbiProperty(this, "Etablissement", UbiBaseObject.DefaultDomain, "IEtablissement.IdxPrimaryKey(IdEtablissement)", UbiProperty.Flags.IsStored);

			#endregion

			#region Index Creations

			IdxEtablissementIndex = new UbiIndex(this, "IdxEtablissement", new[] { IdEtablissementProperty, InstanceIdProperty }, true, true, "", true);

			#endregion

			#region Constructor Propagation Settings

			{
				// Declares that IdEtablissement holds the InstanceId of an IPaieTransactable
				// record, which links the foreign key to its target.
				IdEtablissementProperty.PropertyReferences = new[]{new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId")};
			}
			#endregion
			TableName = "EtablissementContact";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

        #endregion

        #region NewCollection

		public UbiList<IEtablissementContact> NewCollection()
		{
			// The cast through object compiles whatever the static types are. It succeeds only if
			// base.NewCollection returns a UbiList<IEtablissementContact>, the type the override
			// below builds.
			return (UbiList<IEtablissementContact>) (object) base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IEtablissementContact>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		#region World specific methods

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Dossier.IEtablissementContact";
		}

		public override ResourceManager GetResourceManager()
		{
			return DossierBaseStrings.ResourceManager;
		}

		protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
		{
			// True whenever the stored meta-model version is older than the running one, so
			// UserDefinedSchemaPatch is entered on every upgrade, not only on upgrades from below
			// 61.
			return fromInfo.VelnefenMetaModelVersion < WorldObject.VelnefenMetaModelVersion;
		}

		protected override void UserDefinedSchemaPatch(
			IUbiInformation fromInfo,
			UbiSqlConnection cnx,
			UbiCache cache,
			string tableName,
			IList<string> sqlCommands)
		{
			// The base patch runs first, so its changes are in place before the data step below.
			base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);

			IPaieMainManager paieMainManager = ((IPaieMainManager)cache.MainManager);
			// Example: a database stored at version 60 gets the data step; one at 61 or later gets
			// only the base patch.
			if (fromInfo.VelnefenMetaModelVersion < 61)
			{
				using (UbiTransactionScope tc = new UbiTransactionScope(paieMainManager))
				{
					foreach (IEtablissement etablissement in paieMainManager.DossierManager.GetAllEtablissements())
					{
						// Etablissements with no contacts are skipped. Only the first contact is
						// flagged; the others keep whatever value they had.
						if (etablissement.EtablissementContacts.FirstElement != null)
						{
							etablissement.EtablissementContacts.FirstElement.EstContactDUCS = true;
						}
					}

					// Committed only after the whole loop; if anything throws earlier, Commit is
					// never reached.
					tc.Commit();
				}
			}
		}

		private void ConstructorUserCode()
		{
		}
		#endregion
	}
}
