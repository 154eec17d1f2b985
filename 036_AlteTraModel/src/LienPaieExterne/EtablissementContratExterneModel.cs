/*
 * Declares the abstract metadata model for EtablissementContratExterne records as a specialisation
 * of ContratExterneModel. The constructor adds IdEtablissement with its Etablissement lookup, a
 * Desactive boolean and a collection of CotisationEtablissementDSN records. It then declares a
 * secondary key over IdEtablissement, IdCaisseExterne and IDContrat, and links IdEtablissement to
 * IPaieTransactable.InstanceId. IdCaisseExterne and IDContrat come from the base model, whose
 * constructor runs first, so they are set when the key reads them. Collections come back as
 * UbiList<IEtablissementContratExterne>.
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
	using System.Resources;

	#endregion

	/// <summary>
	/// Génération du modèle du workshop 'LienPaieExterne'.
	/// </summary>
	[Serializable()]
	public abstract class EtablissementContratExterneModel : AlteTra.Model.LienPaieExterne.ContratExterneModel
	{
		#region Generated code

		#region Properties

		public readonly UbiProperty IdEtablissementProperty;
		public readonly UbiProperty DesactiveProperty;
		public readonly UbiProperty EtablissementProperty;
		public readonly UbiProperty CotisationEtablissementDSNsProperty;

		#endregion Properties

		#region Constructors

		/// <summary>
		/// The secondary key reads both the inherited fields and IdEtablissementProperty, so it
		/// must stay after the base call and after this assignment.
		/// </summary>
		protected EtablissementContratExterneModel(UbiBaseWorld world, Type type, string name)
			:
			base(world, type, name, "EtablissementContratExterne")
		{
			#region Init

			// Instanciation des propriétés
			this.IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.SystemManaged);
			this.DesactiveProperty = new UbiProperty(this, "Desactive", UbiBoolean.DefaultDomain, UbiProperty.Flags.SystemManaged);
			// Resolves by primary key from IdEtablissement; the lookup is plain text, so renaming
			// that property is not caught by the compiler.
			this.EtablissementProperty = new UbiProperty(this, "Etablissement", UbiBaseObject.DefaultDomain, "IEtablissement.IdxPrimaryKey(IdEtablissement)", UbiProperty.Flags.SystemManaged);
			// Created with no flags, so unlike the collection lookups in
			// ContratExterneValeursModel and SalarieContratExterneModel it is not NonPersistent.
			// Its lookup text names ContratExterne of ICotisationEtablissementDSN, taking this
			// record's InstanceId.
			this.CotisationEtablissementDSNsProperty = new UbiProperty(this, "CotisationEtablissementDSNs", UbiCollection.DefaultDomain, "ICotisationEtablissementDSN.ContratExterne(InstanceId)");

			// Instanciation des clefs secondaires
			this.MakeSecondaryKey(new UbiProperty[]
				{
					this.IdEtablissementProperty,
					this.IdCaisseExterneProperty,
					this.IDContratProperty
				}, true
			);

			#endregion Init

			// Définition des dépendances.
			this.IdEtablissementProperty.PropertyReferences = new UbiPropertyThunk[]
				{
					new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
				};

			#region SetOptions
			// Set independently of the model name passed to the base constructor.
			this.TableName = "EtablissementContratExterne";

			this.CanHaveFactoryPatcher = false;

			#endregion

			#region ConstructorUserCode

			// Runs after the key and dependency are in place.
			this.ConstructorUserCode();

			#endregion
		}

		public UbiList<IEtablissementContratExterne> NewCollection()
		{
			// Casting this to UbiDomain reaches the base parameterless NewCollection instead of
			// recursing into this method. The outer cast throws if another collection type is
			// returned.
			return (UbiList<IEtablissementContratExterne>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		public override UbiCollection NewCollection(object[]contents, UbiExpression[]sortExpressions, int sortBits, object[]restrictingValues, bool readOnly)
		{
			// Passes every argument through unchanged and supplies this model as the list's
			// domain.
			return new UbiList<IEtablissementContratExterne>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		#endregion Constructors

		/// <summary>
		/// Retourne la clef par défaut utilisée à l'enregistrement des instances des IEtablissementContratExterne dans l'UbiReferenceDictionary.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// A literal key that does not follow a rename of the interface.
			return "AlteTra.Model.LienPaieExterne.IEtablissementContratExterne";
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
