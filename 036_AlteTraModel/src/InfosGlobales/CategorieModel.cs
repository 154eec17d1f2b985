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
    #region Modèle de Categorie

    /// <summary>
    /// Modèle contenant les définitions de Categorie.
    /// </summary>
    [System.Serializable]
    public abstract class CategorieModel : PaieTransactableModel
    {
        #region Propriétés du modèle de Categorie

        /// <summary>
        /// Code de la catégorie
        /// </summary>
        public readonly UbiProperty CodeProperty;
        /// <summary>
        /// Libellé de la catégorie
        /// </summary>
        public readonly UbiProperty LibelleProperty;
        /// <summary>
        /// Type de la convention
        /// </summary>
        public readonly UbiProperty TypeProperty;
        /// <summary>
        /// Stautut conventionnel
        /// </summary>
        public readonly UbiProperty StatutConventionnelProperty;
        /// <summary>
        /// Statut catégoriel associé
        /// </summary>
        public readonly UbiProperty StatutCategorielProperty;
        /// <summary>
        /// Durée mensuelle de travail (valeur unité * nombre d'unités travaillées dans le mois)
        /// </summary>
        public readonly UbiProperty DureeMensuelleDeTravailProperty;
        /// <summary>
        /// Unité associée à la durée mensuelle en temps
        /// </summary>
        public readonly UbiProperty UniteProperty;
        /// <summary>
        /// Identifie l'état de l'élément
        /// </summary>
        public readonly UbiProperty DesactiveProperty;
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur du modèle.
        /// </summary>
        protected CategorieModel( UbiBaseWorld world, System.Type type, String name )
        	: base(world, type, name, "Categorie")
        {
            // Required code, up to 40 characters, NoIndex; it is the single field of the secondary
            // key.
            CodeProperty = new UbiProperty( this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make( 40, CmpEnum.Smart, CharConstraintEnum.None ), /*dbKeyableFlags*/ ( UbiProperty.Flags.Required | UbiProperty.Flags.NoIndex ) );
            LibelleProperty = new UbiProperty( this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make( 100, CmpEnum.Smart, CharConstraintEnum.None, false, true ) );
            // Type reuses TypeStatutConventionnelEnum; the true argument differs from the false
            // used for the required enums of ControleParametrable, and this field has no Required
            // flag.
            TypeProperty = new UbiProperty( this, "Type", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain( typeof(TypeStatutConventionnelEnum), true ) );
            // Conventional and categorical status are optional codes of up to 40 characters.
            StatutConventionnelProperty = new UbiProperty( this, "StatutConventionnel", Valdera.Kernel.Core.UbiString.Domain.Make( 40, CmpEnum.Smart, CharConstraintEnum.None, false, true ) );
            StatutCategorielProperty = new UbiProperty( this, "StatutCategoriel", Valdera.Kernel.Core.UbiString.Domain.Make( 40, CmpEnum.Smart, CharConstraintEnum.None, false, true ) );
            // Decimal with 10 digits and 2 decimals, for example 151.67; its comment describes it
            // as a unit value times the number of units worked in the month.
            DureeMensuelleDeTravailProperty = new UbiProperty( this, "DureeMensuelleDeTravail", Valdera.Kernel.Core.UbiDecimal.Domain.Make( 10, 2, true, null) );
            UniteProperty = new UbiProperty( this, "Unite", Valdera.Kernel.Core.UbiString.Domain.Make( 40, CmpEnum.Smart, CharConstraintEnum.None, false, true ) );
            // Required flag telling whether the category is disabled.
            DesactiveProperty = new UbiProperty( this, "Desactive", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, /*dbFlags*/ ( UbiProperty.Flags.Required ) );

		MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            TableName = "Categorie";
		  // Unlike the other models shown, this one cannot take a factory patcher.
		  CanHaveFactoryPatcher = false;
		  ConstructorUserCode();
        }
        #endregion

        #region NewCollection

		/// <summary>
		/// Création d'une collection de ICategorie.
		/// </summary>
		public UbiList<ICategorie> NewCollection()
		{
			// The cast holds because the override below returns a UbiList of ICategorie.
			return (UbiList<ICategorie>)base.NewCollection();
		}

		/// <summary>
		/// Single place where collections of this model are created.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ICategorie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		#endregion

		#region Methodes du modèle de Categorie

		/// <summary>
		/// Retourner la clé d'enregistrement par défaut du composant Paie.Model.InfosGlobales.ICategorie.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// Registration key under which the component is registered by default.
			return "AlteTra.Model.InfosGlobales.ICategorie";
		}
		#endregion

		#region Ressources String

		public override ResourceManager GetResourceManager()
		{
			// Uses the shared InfosGlobales resource manager.
			return InfosGlobalesBaseStrings.ResourceManager;
		}
		#endregion
		#region UserCode
		/// <summary>
		/// Hook for hand-written setup, run at the end of the constructor.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
		#endregion
	}
	#endregion
}
