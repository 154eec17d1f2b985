/*
 * Declares the abstract metadata model for SalarieContratExterne records as a specialisation of
 * ContratExterneModel. It is built in parallel with EtablissementContratExterneModel but keyed on
 * IdSalarie. The constructor adds IdSalarie with its Salarie lookup, a read-only result
 * IntituleDossierContratSocial, a Desactive boolean and a non-persistent collection of
 * DADSUSalarieContratOrganisme records. The secondary key combines IdSalarie with the inherited
 * IdCaisseExterne and IDContrat, which exist because the base constructor runs first. IdSalarie is
 * linked to IPaieTransactable.InstanceId, and collections come back as
 * UbiList<ISalarieContratExterne>.
 */
namespace AlteTra.Model.LienPaieExterne
{
	#region Using declarations
	using System;
	using Valdera.Kernel;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Domains;
	using System.ComponentModel;
	using System.Resources;

	#endregion

	/// <summary>
	/// Génération du modèle du workshop 'LienPaieExterne'.
	/// </summary>
	[Serializable()]
	public abstract class SalarieContratExterneModel : AlteTra.Model.LienPaieExterne.ContratExterneModel
	{
		#region Generated code

		#region Properties

		public readonly UbiProperty IdSalarieProperty;
		public readonly UbiProperty IntituleDossierContratSocialProperty;
		public readonly UbiProperty DesactiveProperty;
		public readonly UbiProperty DADSUSalarieContratsOrganismesProperty;
		public readonly UbiProperty SalarieProperty;

		#endregion Properties

		#region Constructors

		/// <summary>
		/// The secondary key and the dependency read IdSalarieProperty and the inherited fields, so
		/// they must stay after these assignments.
		/// </summary>
		protected SalarieContratExterneModel(UbiBaseWorld world, Type type, string name)
			:
			base(world, type, name, "SalarieContratExterne")
		{
			#region Init

			// Instanciation des propriétés
			this.IdSalarieProperty = new UbiProperty(this, "IdSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.SystemManaged);
			// Flagged both Mandatory and ReadOnly. The SetIsResult call on the next line must
			// follow this assignment because it acts on the new instance.
			this.IntituleDossierContratSocialProperty = new UbiProperty(this, "IntituleDossierContratSocial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.Alphanumeric, false, true), UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);
			this.IntituleDossierContratSocialProperty.SetIsResult();
			this.DesactiveProperty = new UbiProperty(this, "Desactive", UbiBoolean.DefaultDomain, UbiProperty.Flags.SystemManaged);
			// Finds IDADSUSalarieContratOrganisme records by their secondary key, with this
			// record's InstanceId first and "*" in the three remaining positions. It is
			// NonPersistent.
			this.DADSUSalarieContratsOrganismesProperty = new UbiProperty(this, "DADSUSalarieContratsOrganismes", UbiCollection.DefaultDomain, "IDADSUSalarieContratOrganisme.IdxSecondaryKey(InstanceId,*,*,*)", UbiProperty.Flags.NonPersistent);
			// Resolves by primary key from IdSalarie, the same shape as Etablissement in
			// EtablissementContratExterneModel.
			this.SalarieProperty = new UbiProperty(this, "Salarie", UbiBaseObject.DefaultDomain, "ISalarie.IdxPrimaryKey(IdSalarie)", UbiProperty.Flags.SystemManaged);

			// Instanciation des clefs secondaires
			this.MakeSecondaryKey(new UbiProperty[]
				{
					this.IdSalarieProperty,
					this.IdCaisseExterneProperty,
					this.IDContratProperty
				}, true
			);

			#endregion Init

			// Définition des dépendances.
			this.IdSalarieProperty.PropertyReferences = new UbiPropertyThunk[]
				{
					new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
				};

			#region SetOptions
			// Set independently of the model name passed to the base constructor.
			this.TableName = "SalarieContratExterne";

			this.CanHaveFactoryPatcher = false;

			#endregion

			#region ConstructorUserCode

			// Runs after the key and dependency are in place.
			this.ConstructorUserCode();

			#endregion
		}

		public UbiList<ISalarieContratExterne> NewCollection()
		{
			// Casting this to UbiDomain reaches the base parameterless NewCollection instead of
			// recursing into this method. The outer cast throws if another collection type is
			// returned.
			return (UbiList<ISalarieContratExterne>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		public override UbiCollection NewCollection(object[]contents, UbiExpression[]sortExpressions, int sortBits, object[]restrictingValues, bool readOnly)
		{
			// Passes every argument through unchanged and supplies this model as the list's
			// domain.
			return new UbiList<ISalarieContratExterne>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		#endregion Constructors

		/// <summary>
		/// Retourne la clef par défaut utilisée à l'enregistrement des instances des ISalarieContratExterne dans l'UbiReferenceDictionary.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// A literal key that does not follow a rename of the interface.
			return "AlteTra.Model.LienPaieExterne.ISalarieContratExterne";
		}

		/// <summary>
		/// Renvoi le ResourceManager contenant les libellés/valeurs liés au modèle.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			// Shares the LienPaieExterneBaseStrings resources with the sibling models.
			return LienPaieExterneBaseStrings.ResourceManager;
		}

		#region UserCode

		private void ConstructorUserCode()
		{
		}

		#endregion UserCode

		#endregion // Generated code
	}
}
