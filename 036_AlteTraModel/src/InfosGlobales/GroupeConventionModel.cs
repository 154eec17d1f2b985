/*
 * Describes the GroupeConvention entity to the Valdera kernel as an abstract model. A group has a
 * required Code, which also serves as its secondary key, and a Libelle. It also has a
 * ConventionsCollectives collection, which is not a stored column but is resolved through an index
 * on IConventionCollective. The remaining members follow the same pattern as the package's other
 * models: typed list creation, a registration key and the shared string resources.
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
    #region Modèle de GroupeConvention

    /// <summary>
    /// Modèle contenant les définitions de GroupeConvention.
    /// </summary>
    [System.Serializable]
    public abstract class GroupeConventionModel : PaieTransactableModel
    {
        #region Propriétés du modèle de GroupeConvention

        /// <summary>
        /// Code du groupe de convention
        /// </summary>
        public readonly UbiProperty CodeProperty;
        /// <summary>
        /// Libellé du groupe de convention
        /// </summary>
        public readonly UbiProperty LibelleProperty;
        /// <summary>
        /// Liste des conventions appartenant au groupe
        /// </summary>
        public readonly UbiProperty ConventionsCollectivesProperty;
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur du modèle.
        /// </summary>
        protected GroupeConventionModel( UbiBaseWorld world, System.Type type, String name )
        	: base(world, type, name, "GroupeConvention")
        {
            // Unlike Code in ContratParticulierModel and CategorieModel, this one is flagged
            // Required only, without NoIndex.
            CodeProperty = new UbiProperty( this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make( 40, CmpEnum.Smart, CharConstraintEnum.None ), /*dbKeyableFlags*/ ( UbiProperty.Flags.Required ) );
            LibelleProperty = new UbiProperty( this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make( 100, CmpEnum.Smart, CharConstraintEnum.None, false, true ) );
            // The collection domain is paired with an index expression. It reads
            // IConventionCollective through IdxGroupeConvention, with this group's InstanceId as
            // the first argument and * for the rest. A convention therefore belongs to the group
            // whose InstanceId matches its own value for that index.
            ConventionsCollectivesProperty = new UbiProperty( this, "ConventionsCollectives", UbiCollection.DefaultDomain, "IConventionCollective.IdxGroupeConvention(InstanceId,*)" );

		// The manager's groupeConventions collection uses IGroupeConvention.IdxSecondaryKey(*),
		// which is built on this Code key.
		MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            TableName = "GroupeConvention";
		  CanHaveFactoryPatcher = true;
		  ConstructorUserCode();
        }
        #endregion

        #region NewCollection

		/// <summary>
		/// Création d'une collection de IGroupeConvention.
		/// </summary>
		public UbiList<IGroupeConvention> NewCollection()
		{
			return (UbiList<IGroupeConvention>)base.NewCollection();
		}

		/// <summary>
		/// Builds the concrete UbiList&lt;IGroupeConvention&gt;, and the typed NewCollection above
		/// casts its result to that type.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IGroupeConvention>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		#endregion

		#region Methodes du modèle de GroupeConvention

		/// <summary>
		/// Retourner la clé d'enregistrement par défaut du composant Paie.Model.InfosGlobales.IGroupeConvention.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.InfosGlobales.IGroupeConvention";
		}
		#endregion

		#region Ressources String

		public override ResourceManager GetResourceManager()
		{
			// The string resources are shared with every other model in the InfosGlobales package.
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
