/*
 * Describes the table ParametrageCalculRubriqueImport to the Valdera model layer. The constructor
 * declares five properties: two NotNull text codes, two NotNull fields whose domains are built
 * from AjoutEnum and ElementEnum, and a Nature text field without the NotNull flag; it then sets
 * the table name and calls an empty user hook. The other overrides return typed
 * IParametrageCalculRubriqueImport collections, the default registration key and the ImportPaie
 * resource manager.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Script;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;


namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interne - Telechargement ParametrageCalculRubriqueImport
    /// </summary>
    [Serializable]
    public abstract class ParametrageCalculRubriqueImportModel : DonneeImportModel
    {
        /// <summary>
        /// NotNull text property, given a larger size argument than CodeRubrique.
        /// </summary>
        public readonly UbiProperty CodeParametrageProperty;

        public readonly UbiProperty CodeRubriqueProperty;

        /// <summary>
        /// Values come from a domain made from the AjoutEnum type, and the property is flagged
        /// NotNull.
        /// </summary>
        public readonly UbiProperty SensProperty;

        /// <summary>
        /// Backed by ElementEnum the same way Sens is backed by AjoutEnum.
        /// </summary>
        public readonly UbiProperty ElementProperty;

        /// <summary>
        /// The only property without the NotNull flag; its Domain.Make call also passes two extra
        /// boolean arguments.
        /// </summary>
        public readonly UbiProperty NatureProperty;

        #region Constructeur model

        /// <summary>
        /// Model pour la table ParametrageCalculRubriqueImport
        /// </summary>
        protected ParametrageCalculRubriqueImportModel(UbiBaseWorld world, System.Type type, string name) :
            base(world, type, name, "ParametrageCalculRubriqueImport")
        {
            // CodeParametrage
            CodeParametrageProperty = new UbiProperty(this,
                "CodeParametrage",
                Domain.Make(30, Domain.CmpEnum.Sensitive, Domain.CharConstraintEnum.Unconstrained),
                UbiProperty.Flags.NotNull);

            // CodeRubrique
            CodeRubriqueProperty = new UbiProperty(this,
                "CodeRubrique",
                Domain.Make(15, Domain.CmpEnum.Sensitive, Domain.CharConstraintEnum.Unconstrained),
                UbiProperty.Flags.NotNull);

            // Sens
            SensProperty = new UbiProperty(this,
                "Sens",
                Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AjoutEnum), false),
                UbiProperty.Flags.NotNull);

            // Element
            ElementProperty = new UbiProperty(this,
                "Element",
                Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(ElementEnum), false),
                UbiProperty.Flags.NotNull);

            // Nature
            NatureProperty = new UbiProperty(this,
                "Nature",
                Domain.Make(15, Domain.CmpEnum.Sensitive, Domain.CharConstraintEnum.Unconstrained, false, true));

            // Set only after all five properties are declared.
            base.TableName = "ParametrageCalculRubriqueImport";

            // Last step of construction, so the hook sees every property and the table name in
            // place.
            _constructorUserCode();
        }

        #endregion Constructeur model

        /// <summary>
        /// Crée vide
        /// </summary>
        public new UbiList<IParametrageCalculRubriqueImport> NewCollection() { return (UbiList<IParametrageCalculRubriqueImport>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection(); }

        /// <summary>
        /// Crée la collection
        /// </summary>
        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, bool readOnly) { return new UbiList<IParametrageCalculRubriqueImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly); }

        /// <summary>
        /// Retourne la cle par défaut
        /// </summary>
        protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.ImportPaie.IParametrageCalculRubriqueImport"; }

        /// <summary>
        /// Retourne le gestionnaire de ressource du module
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager() { return ImportPaieBaseStrings.ResourceManager; }



        #region Points d'entrée pour le code utilisateur

        #region Constructeur

        /// <summary>
        /// Empty hook; code added here runs at the end of each construction of this model.
        /// </summary>
        void _constructorUserCode() {
            
        }

        #endregion
        #endregion

    }
}
