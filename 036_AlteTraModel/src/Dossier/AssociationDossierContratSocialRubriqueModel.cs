/*
 * Defines the metadata model for an entity that links one DossierContratSocial to one Rubrique.
 * The constructor registers the two GUID key properties and two navigation properties that resolve
 * each key through the target's primary-key index. It also declares a unique index ordered
 * rubrique-first and a secondary key ordered contract-first. The two indirection methods give the
 * kernel the navigation property and key property for each side of the link: the rubrique side by
 * default, the contract side when reversed. Collection creation is routed to a UbiList typed on
 * the association interface.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using Valdera.Kernel;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.Dossier {
[Serializable]
public abstract class AssociationDossierContratSocialRubriqueModel : PaieTransactableModel, Valdera.Kernel.Meta.IUbiExtendedIndirectionFactory {
	#region Property declarations section

	public readonly UbiProperty IdDossierContratSocialProperty;
	public readonly UbiProperty IdRubriqueProperty;
	public readonly UbiProperty RubriqueProperty;
	public readonly UbiProperty DossierContratSocialProperty;

	#endregion

	#region Index declarations section

		public readonly UbiIndex ByRubriqueIndex;

	#endregion

	#region Constructor

		/// <summary>
		/// Initializes a new instance of AssociationDossierContratSocialRubriqueModel.
		/// </summary>
		protected AssociationDossierContratSocialRubriqueModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "AssociationDossierContratSocialRubrique") {
			#region Property definition section

			IdDossierContratSocialProperty = new UbiProperty(this, "IdDossierContratSocial", UbiGuid.DefaultDomain, UbiProperty.Flags.DomainIsDefiningInfo);
			IdRubriqueProperty = new UbiProperty(this, "IdRubrique", UbiGuid.DefaultDomain, UbiProperty.Flags.DomainIsDefiningInfo);
			// Each navigation property finds its target by looking up the target's IdxPrimaryKey
			// index with the matching GUID key of this row.
			RubriqueProperty = new UbiProperty(this, "Rubrique", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", UbiProperty.Flags.DomainIsDefiningInfo | UbiProperty.Flags.IsUnloadable);
			DossierContratSocialProperty = new UbiProperty(this, "DossierContratSocial", new UbiDomainThunk("AlteTra.Model.Dossier.IDossierContratSocial"), "IDossierContratSocial.IdxPrimaryKey(IdDossierContratSocial)", UbiProperty.Flags.DomainIsDefiningInfo | UbiProperty.Flags.IsUnloadable);


			#endregion

			#region Index definition Section

			// Putting IdRubrique first serves lookups that start from a rubrique; the secondary
			// key below keeps the opposite column order, starting from the contract.
			ByRubriqueIndex = new UbiIndex(this, "ByRubrique", new UbiProperty[] { IdRubriqueProperty, IdDossierContratSocialProperty }, true, true, "", true);

			#endregion

			#region Secondary key definition section

		// Key (IdDossierContratSocial, IdRubrique): DossierContratSocialModel finds its
		// associations through IdxSecondaryKey(InstanceId,*), matching the first column to the
		// contract's id with any rubrique.
		MakeSecondaryKey(new UbiProperty[] {
		IdDossierContratSocialProperty,
		IdRubriqueProperty,
	}, true);

		#endregion

			TableName = "AssociationDossierContratSocialRubrique";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

#endregion

	#region Collection construction section

	/// <summary>
	/// Must stay paired with GetIndirectionPKProperties: reverse=false gives Rubrique here and
	/// IdRubrique there, and reverse=true gives the contract on both.
	/// </summary>
	public UbiProperty GetIndirectionProperty( bool reverse ) { 
		if ( !reverse ) { 
			return RubriqueProperty; 
		} else { 
			return DossierContratSocialProperty; 
		} 
	} 
	/// <summary>
	/// A new one-element array is built on every call.
	/// </summary>
	public UbiProperty[] GetIndirectionPKProperties( bool reverse ) { 
		if ( reverse ) { 
			return new UbiProperty[] { IdDossierContratSocialProperty }; 
		} else { 
			return new UbiProperty[] { IdRubriqueProperty }; 
		} 
	}
	#region NewCollection

		/// <summary>
		/// Helper for creation a IAssociationDossierContratSocialRubrique typed collection.
		/// <P>
		/// Dynamic source code - Do not Modify
		/// </P>
		/// </summary>
		public UbiList<IAssociationDossierContratSocialRubrique> NewCollection() {
			// The cast throws InvalidCastException unless the base returns a
			// UbiList<IAssociationDossierContratSocialRubrique>, which is the type the override
			// below builds.
			return (UbiList<IAssociationDossierContratSocialRubrique>) base.NewCollection();
		}

		/// <summary>
		/// Override of factory default implementation that re-create a correct typed UbiList collection.
		/// <P>
		/// Dynamic source code - Do not Modify
		/// </P>
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<IAssociationDossierContratSocialRubrique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

#endregion

#endregion

	#region Additional class methods

		///<inheritdoc/>
		protected override string GetDefaultRegistrationKey() {
			// The registration key is the full name of the association interface, not of this
			// model class.
			return "AlteTra.Model.Dossier.IAssociationDossierContratSocialRubrique";
		}


		///<inheritdoc/>
		public override System.Resources.ResourceManager GetResourceManager() {
			return DossierBaseStrings.ResourceManager;
		}


		/// <summary>
		/// Empty hook, called last in the constructor after table name and flags are set.
		/// </summary>
		private void ConstructorUserCode() {
		}

	#endregion
}
}
