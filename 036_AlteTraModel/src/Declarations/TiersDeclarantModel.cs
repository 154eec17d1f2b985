using System;
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Expressions;
using System.Resources;
using AlteTra.Model.Main;

namespace AlteTra.Model.Declarations
{
	/// <summary>
	/// Classe abstraite du modèle de la TiersDeclarant
	/// </summary>
	[Serializable]
	public abstract class TiersDeclarantModel : AlteTra.Model.Outils.TiersModel
	{
		#region Properties

        /// <summary>
        /// Propriété du métamodèle IdContactDeclarations
        /// </summary>
		public readonly UbiProperty IdContactDeclarationsProperty;

        /// <summary>
        /// Propriété du métamodèle ContactDeclarations
        /// </summary>
		public readonly UbiProperty ContactDeclarationsProperty;
		#endregion
		
		#region Constructor
        /// <summary>
        /// Constructeur de TiersDeclarantModel
        /// </summary>
		protected TiersDeclarantModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "TiersDeclarant")
		{
			// Nullable, so a declaring third party can exist with no contact.
			IdContactDeclarationsProperty = new UbiProperty(this, "IdContactDeclarations", UbiGuid.NullableDomain);
			// Read-only and resolved through the primary key of IContactDeclaration using
			// IdContactDeclarations, so it is changed only by setting the id.
			ContactDeclarationsProperty = new UbiProperty(this, "ContactDeclarations", new UbiDomainThunk("AlteTra.Model.Declarations.IContactDeclaration"), "IContactDeclaration.IdxPrimaryKey(IdContactDeclarations)", UbiProperty.Flags.ReadOnly);
			// The id is declared as a reference to the InstanceId of a payroll transactable.
			IdContactDeclarationsProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			TableName = "TiersDeclarant";
			// Factory patching is disabled, so this model is used as declared here.
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		#endregion

		#region PopulateCollection methods
		/// <summary>
		/// Création d'une collection typée de ITiersDeclarant
		/// </summary>
		public UbiList<ITiersDeclarant> NewCollection()
		{
			// The cast holds because the overload below always builds a UbiList of
			// ITiersDeclarant.
			return (UbiList<ITiersDeclarant>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

        /// <summary>
        /// Création d'une collection typée de ITiersDeclarant initialisée avec des valeurs
        /// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ITiersDeclarant>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		#region Access to registration properties
		/// <summary>"Get"
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// This key must match the interface's full name, or registration resolves the wrong
			// type.
			return "AlteTra.Model.Declarations.ITiersDeclarant";
		}
		#endregion

        /// <summary>
        /// Obtention du resource manager
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            // Uses the declarations strings resource rather than a resource of its own.
            return DeclarationsBaseStrings.ResourceManager;
        }
		#region User code

		void ConstructorUserCode()
		{
		}
		#endregion
	}
}
