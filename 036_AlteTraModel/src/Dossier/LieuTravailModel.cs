/*
 * Declares the abstract model of a work-location entity, built on TiersModel and stored in the
 * "LieuTravail" table. The constructor sets up an APE identifier, an unsaved case-insensitive code
 * and an unsaved APE lookup, then runs an empty user-code hook. Collections for this model are
 * typed as lists of ILieuTravail.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;
using AlteTra.Model.Dossier;

namespace AlteTra.Model.Dossier
{
	[Serializable]
	public abstract class LieuTravailModel : TiersModel
	{
		#region Constructors

		protected LieuTravailModel(UbiBaseWorld world, Type type, string name) :
			base(world, type, name, "LieuTravail")
		{
			// Initializing properties
			this.IdAPEProperty = new UbiProperty(this, "IdAPE", UbiGuid.NullableDomain);
			// The code is limited to 40 characters, compares case-insensitively and is not
			// persisted.
			this.CodeAPEProperty = new UbiProperty(this, "CodeAPE", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.INSENSITIVE), UbiProperty.Flags.NoSave | UbiProperty.Flags.BindOptional);
			this.CodeAPEProperty.SetIsResult();
			// Ape is not saved; its expression looks up IApe by primary key using IdAPE.
			this.ApeProperty = new UbiProperty(this, "Ape", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IApe"), "IApe.IdxPrimaryKey(IdAPE)", UbiProperty.Flags.NoSave);
			
			// Initializing references
			this.IdAPEProperty.PropertyReferences = new UbiPropertyThunk[] { 
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
			};
			
			// Initializing tables and file groups
			this.TableName = "LieuTravail";

			this.CanHaveFactoryPatcher = false;
			// Runs last, so the hook sees every property already initialized.
			ConstructorUserCode();
		}
		#endregion

		#region NewCollection

		public UbiList<ILieuTravail> NewCollection()
		{
			// Casting to UbiDomain calls the inherited parameterless overload instead of this
			// method, which would otherwise call itself.
			return (UbiList<ILieuTravail>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Passes this model as the domain that owns the new list.
			return new UbiList<ILieuTravail>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		#region Hierarchy, Clone

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Dossier.ILieuTravail";
		}

		#endregion
	
		#region Resources

		public override System.Resources.ResourceManager GetResourceManager()
		{
			return DossierBaseStrings.ResourceManager;
		}
		#endregion
	
		#region UserCode
		private void ConstructorUserCode()
		{
		}
		#endregion

		#region Specific properties, external UbiProperty access

		public readonly UbiProperty IdAPEProperty;
		public readonly UbiProperty CodeAPEProperty;
		public readonly UbiProperty ApeProperty;
		#endregion
	}
}
