/*
 * Describes the ContratParticulier entity to the Valdera kernel as an abstract model. The
 * constructor registers three properties, makes Code the secondary key and names the table. The
 * overrides below tell the kernel how to build typed lists of IContratParticulier, which
 * registration key to use and where localized strings come from. The manager model's
 * contratParticuliers collection reads these records through
 * IContratParticulier.IdxSecondaryKey(*), which is the key declared here.
 */
using System;
using System.Resources;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using AlteTra.Model.Main;
using CmpEnum = Valdera.Kernel.Core.UbiString.Domain.CmpEnum;
using CharConstraintEnum = Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum;

namespace AlteTra.Model.InfosGlobales
{
    #region Modèle de ContratParticulier

    /// <summary>
    /// Modèle contenant les définitions de ContratParticulier.
    /// </summary>
    [System.Serializable]
    public abstract class ContratParticulierModel : PaieTransactableModel
    {
        #region Propriétés du modèle de ContratParticulier

        /// <summary>
        /// Code du contrat particuliers
        /// </summary>
        public readonly UbiProperty CodeProperty;
        /// <summary>
        /// Libellé du contrat particulier
        /// </summary>
        public readonly UbiProperty LibelleProperty;

        /// <summary>
        /// Zone aidée pour le contrat particulier
        /// </summary>
        public readonly UbiProperty ZoneAideeProperty;
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur du modèle.
        /// </summary>
        protected ContratParticulierModel( UbiBaseWorld world, System.Type type, String name )
        	: base(world, type, name, "ContratParticulier")
        {
            // Code takes a 40-character string domain and is flagged Required and NoIndex. It is
            // the only property passed to MakeSecondaryKey below, so it has to be assigned before
            // that call.
            CodeProperty = new UbiProperty( this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make( 40, CmpEnum.Smart, CharConstraintEnum.None ), /*dbKeyableFlags*/ ( UbiProperty.Flags.Required | UbiProperty.Flags.NoIndex ) );
            LibelleProperty = new UbiProperty( this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make( 100, CmpEnum.Smart, CharConstraintEnum.None, false, true ) );
            ZoneAideeProperty = new UbiProperty( this, "ZoneAidee", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, /*dbFlags*/ ( UbiProperty.Flags.Required ) );

		// Makes Code the secondary key. The manager's contratParticuliers collection enumerates
		// IContratParticulier.IdxSecondaryKey(*), so changing this key changes what that
		// collection lists.
		MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            TableName = "ContratParticulier";
		  CanHaveFactoryPatcher = true;
		  // Runs last, after every property field is assigned, so code placed in
		  // ConstructorUserCode can use them. ControleParametrableModel's hook does this when it
		  // passes DesactiveProperty to AddPreferences.
		  ConstructorUserCode();
        }
        #endregion

        #region NewCollection

		/// <summary>
		/// Création d'une collection de IContratParticulier.
		/// </summary>
		public UbiList<IContratParticulier> NewCollection()
		{
			// The cast succeeds only if the base builds the list through the override below, which
			// returns UbiList<IContratParticulier>. Any other UbiCollection type would make it
			// throw InvalidCastException.
			return (UbiList<IContratParticulier>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IContratParticulier>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		#endregion

		#region Methodes du modèle de ContratParticulier

		/// <summary>
		/// Retourner la clé d'enregistrement par défaut du composant Paie.Model.InfosGlobales.IContratParticulier.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// The key is the namespace-qualified name of the IContratParticulier interface.
			return "AlteTra.Model.InfosGlobales.IContratParticulier";
		}
		#endregion

		#region Ressources String

		public override ResourceManager GetResourceManager()
		{
			// Every model in this package returns the same
			// InfosGlobalesBaseStrings.ResourceManager, so they all draw on one shared string
			// resource set.
			return InfosGlobalesBaseStrings.ResourceManager;
		}
		#endregion
		#region UserCode
		private void ConstructorUserCode()
		{
		}
		#endregion
	}
	#endregion
}
