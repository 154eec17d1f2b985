/*
 * Describes the table EtablissementDonneeExterneImport to the Valdera model layer: the constructor
 * declares the Nom, CodeEtablissement and Valeur properties, then sets the table name and calls an
 * empty user hook. The other overrides return typed IEtablissementDonneeExterneImport collections,
 * the default registration key and the ImportPaie resource manager.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Script;
using AlteTra.Model.ImportPaie;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interne - Telechargement EtablissementDonneeExterneImport
    /// </summary>
    [Serializable]
    public abstract class EtablissementDonneeExterneImportModel : DonneeImportModel
    {
        /// <summary>
        /// Libellé
        /// </summary>
        public readonly UbiProperty NomProperty;

        /// <summary>
        /// Flagged NotNull like Nom, with a smaller size argument passed to Domain.Make.
        /// </summary>
        public readonly UbiProperty CodeEtablissementProperty;

        /// <summary>
        /// Valeur
        /// </summary>
        public readonly UbiProperty ValeurProperty;

        #region Constructeur model

        /// <summary>
        /// Model pour la table EtablissementDonneeExterneImport
        /// </summary>
        protected EtablissementDonneeExterneImportModel(UbiBaseWorld world, System.Type type, string name) :
            base(world, type, name, "EtablissementDonneeExterneImport")
        {
            // Nom
            NomProperty = new UbiProperty(this,
                "Nom",
                Domain.Make(30, Domain.CmpEnum.Sensitive, Domain.CharConstraintEnum.Unconstrained),
                UbiProperty.Flags.NotNull);

            // CodeEtablissement
            CodeEtablissementProperty = new UbiProperty(this,
                "CodeEtablissement",
                Domain.Make(15, Domain.CmpEnum.Sensitive, Domain.CharConstraintEnum.Unconstrained),
                UbiProperty.Flags.NotNull);

            // Valeur
            ValeurProperty = new UbiProperty(this,
                "Valeur",
                Domain.Make(100, Domain.CmpEnum.Sensitive, Domain.CharConstraintEnum.Unconstrained, false, true));

            // Valeur, unlike Nom and CodeEtablissement, has no NotNull flag and passes two extra
            // boolean arguments to Domain.Make; all three properties exist before the table name
            // is set.
            base.TableName = "EtablissementDonneeExterneImport";

            // Runs after the properties and table name are in place, so code added to the hook can
            // rely on them.
            _constructorUserCode();
        }

        #endregion Constructeur model

        /// <summary>
        /// Crée vide
        /// </summary>
        public new UbiList<IEtablissementDonneeExterneImport> NewCollection() { return (UbiList<IEtablissementDonneeExterneImport>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection(); }

        /// <summary>
        /// Crée la collection
        /// </summary>
        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, bool readOnly) { return new UbiList<IEtablissementDonneeExterneImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly); }

        /// <summary>
        /// Retourne la cle par défaut
        /// </summary>
        protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.ImportPaie.IEtablissementDonneeExterneImport"; }

        /// <summary>
        /// Retourne le gestionnaire de ressource du module
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager() { return ImportPaieBaseStrings.ResourceManager; }



        #region Points d'entrée pour le code utilisateur

        #region Constructeur

        /// <summary>
        /// Empty hook; anything added here runs at the end of every construction of this model.
        /// </summary>
        void _constructorUserCode() {
            
        }

        #endregion
        #endregion

    }
}
