/*
 * Describes the EtablissementParametres record: parameters tied to one etablissement by a stored
 * Guid. It carries a back-reference collection of the record's historique entries and an
 * Etablissement reference resolved from that Guid. The constructor builds the properties, a
 * single-key index on IdEtablissement and the key reference, then sets the table name;
 * NewCollection produces typed lists.
 */
using System;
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
	public abstract class EtablissementParametresModel : ParametresModel
	{
		#region Properties and Indexes

		public readonly UbiProperty IdEtablissementProperty;
		public readonly UbiProperty EtablissementParametresHistoriquesProperty;
		public readonly UbiProperty EtablissementProperty;
		public readonly UbiIndex IdxEtablissementIndex;

		#endregion

        #region CreateWorld

        protected EtablissementParametresModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementParametres")
		{
			#region Property Creations

			IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.IsStored);
			// The first key position is InstanceId rather than '*', so this collection holds only
			// the historique entries keyed to this record's InstanceId.
			EtablissementParametresHistoriquesProperty = new UbiProperty(this, "EtablissementParametresHistoriques", UbiCollection.DefaultDomain, "IEtablissementParametresHistorique.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.AssocBackRef);
			// Unlike the stored Etablissement reference in the contact model, this one uses a
			// domain thunk naming IEtablissement together with FlagsThatAreResetByOverride.
			EtablissementProperty = new UbiProperty(this, "Etablissement", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissement"), "IEtablissement.IdxPrimaryKey(IdEtablissement)", UbiProperty.FlagsThatAreResetByOverride);

			#endregion

			#region Index Creations

			// Keyed on IdEtablissement alone, whereas the contact model's index also includes
			// InstanceId.
			IdxEtablissementIndex = new UbiIndex(this, "IdxEtablissement", new[] { IdEtablissementProperty }, true, true, "", true);

			#endregion

			#region Constructor Propagation Settings

			{
				// IdEtablissement holds the InstanceId of an IPaieTransactable record.
				IdEtablissementProperty.PropertyReferences = new[]{new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId")};
			}
			#endregion
			TableName = "EtablissementParametres";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

        #endregion

        #region NewCollection

		public UbiList<IEtablissementParametres> NewCollection()
		{
			// The cast succeeds only if base.NewCollection returns a
			// UbiList<IEtablissementParametres>, the type the override below builds.
			return (UbiList<IEtablissementParametres>) (object) base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IEtablissementParametres>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		#region World specific methods

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Dossier.IEtablissementParametres";
		}

		public override ResourceManager GetResourceManager()
		{
			return DossierBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}
		#endregion
	}
}
