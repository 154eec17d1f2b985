/*
 * Builds the metamodel for contact declaration entities on top of the person model. The
 * constructor registers six properties, maps them to the ContactDeclaration table, and then calls
 * the empty user-code hook. Collections created from this model are typed lists of
 * IContactDeclaration. During schema patching, the base patch runs first whenever the stored
 * metamodel version is older than the world's. Then, for data from versions below 124, each
 * contact declaration returned by GetAllContactDeclarations is set to fixed values inside one
 * transaction.
 */
using System;
using System.Collections.Generic;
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
using AlteTra.Model.Outils;

namespace AlteTra.Model.Declarations
{
	/// <summary>
	/// Classe abstraite du modèle de la ContactDeclaration
	/// </summary>
	[Serializable]
	public abstract class ContactDeclarationModel : AlteTra.Model.Outils.PersonneModel
	{
        #region Propriétés

        /// <summary>
        /// Propriété du métamodèle QualiteDadsu
        /// </summary>
        public readonly UbiProperty QualiteDadsuProperty;

        /// <summary>
        /// Propriété du métamodèle DomaineIntervention
        /// </summary>
        public readonly UbiProperty DomaineInterventionProperty;

        /// <summary>
        /// Propriété du métamodèle ToutEtablissement
        /// </summary>
        public readonly UbiProperty ToutEtablissementProperty;

        /// <summary>
        /// Propriété du métamodèle TypesContactDeclare
        /// </summary>
        public readonly UbiProperty TypesContactDeclareProperty;

        /// <summary>
        /// Propriété du métamodèle ToutTypeContactDeclare
        /// </summary>
        public readonly UbiProperty ToutTypeContactDeclareProperty;

        /// <summary>
        /// Propriété du métamodèle AssociationContactDeclarationEtablissement
        /// </summary>
        public readonly UbiProperty AssociationContactDeclarationEtablissementProperty;
        #endregion

		#region Constructor
        /// <summary>
        /// Constructeur de ContactDeclarationModel
        /// </summary>
		protected ContactDeclarationModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "ContactDeclaration")
		{
            QualiteDadsuProperty = new UbiProperty(this, "QualiteDadsu", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.No, false, true));
            DomaineInterventionProperty = new UbiProperty(this, "DomaineIntervention", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.No, false, true));
            ToutEtablissementProperty = new UbiProperty(this, "ToutEtablissement", "ToutEtablissement", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            // ToutEtablissement is mandatory, so new objects start as true rather than unset.
            ToutEtablissementProperty.DefaultValue = true;
            TypesContactDeclareProperty = new UbiProperty(this, "TypesContactDeclare", "TypesContactDeclare", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.No, false, true));
            ToutTypeContactDeclareProperty = new UbiProperty(this, "ToutTypeContactDeclare", "ToutTypeContactDeclare", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The association collection is looked up through the IdxSecondaryKey of
            // IAssociationContactDeclarationEtablissement, with InstanceId as the first key part
            // and * for the rest.
            AssociationContactDeclarationEtablissementProperty = new UbiProperty(this, "AssociationContactDeclarationEtablissement", UbiCollection.DefaultDomain, "IAssociationContactDeclarationEtablissement.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.ForceRDB);
			TableName = "ContactDeclaration";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		#endregion

		#region PopulateCollection methods
		/// <summary>
		/// Création d'une collection typée de IContactDeclaration
		/// </summary>
		public UbiList<IContactDeclaration> NewCollection()
		{
			// The cast relies on the override below, which builds a UbiList<IContactDeclaration>
			// for this model.
			return (UbiList<IContactDeclaration>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

        /// <summary>
        /// Création d'une collection typée de IContactDeclaration initialisée avec des valeurs
        /// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IContactDeclaration>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		#region Access to registration properties
		/// <summary>"Get"
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Declarations.IContactDeclaration";
		}
		#endregion

        /// <summary>
        /// Obtention du resource manager
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            return DeclarationsBaseStrings.ResourceManager;
        }

        protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
        {
            // For example, a stored version of 123 against a higher world version gives true, so
            // UserDefinedSchemaPatch runs.
            return fromInfo.VelnefenMetaModelVersion < WorldObject.VelnefenMetaModelVersion;
        }

        protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, IList<string> sqlCommands)
        {
            // The base patch runs before the data rewrite so the inherited part of the schema is
            // patched first.
            base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);

            IPaieMainManager mainManager = (IPaieMainManager)cache.MainManager;
            // Only data older than version 124 is rewritten: version 123 is changed, while 124 and
            // later are left untouched.
            if (fromInfo.VelnefenMetaModelVersion < 124)
            {
                using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
                {
                    // The patch runs through the main manager taken from the cache, so the cast
                    // requires that manager to implement IPaieMainManager.
                    UbiList<IContactDeclaration> contactDeclarations = mainManager.DeclarationsManager.GetAllContactDeclarations();
                    foreach (IContactDeclaration contactDeclaration in contactDeclarations)
                    {
                        // The same three values are written to every contact returned, whatever
                        // they held before.
                        contactDeclaration.TypesContactDeclare = "01";
                        contactDeclaration.ToutTypeContactDeclare = false;
                        contactDeclaration.ToutEtablissement = true;
                    }
                    // Commit is reached only when the whole loop completes without throwing.
                    scope.Commit();
                }
            }
        }
        #region User code

        /// <summary>
        /// The empty hook runs last in the constructor, after all properties, TableName and
        /// CanHaveFactoryPatcher are set.
        /// </summary>
        void ConstructorUserCode()
		{
		}
		#endregion
	}
}
