using System;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Script;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Declarations;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Emetteur de la DADSU
    /// </summary>
    [Serializable]
    public abstract class EmetteurDADSUModel : DonneeImportModel
    {
        #region Constructeur model

        /// <summary>
        /// Model pour la table EmetteurDADSU
        /// </summary>
        protected EmetteurDADSUModel(UbiBaseWorld world, System.Type type, string name) :
            base(world, type, name, "EmetteurDADSU")
        {
            // The issuer table declares no column of its own; every field comes from
            // DonneeImportModel.
            base.TableName = "EmetteurDADSU";

            // Called last so hand-written setup runs on a fully built model.
            _constructorUserCode();
        }

        #endregion Constructeur model

        /// <summary>
        /// Crée vide
        /// </summary>
        public new UbiList<IEmetteurDADSU> NewCollection() { return (UbiList<IEmetteurDADSU>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection(); }

        /// <summary>
        /// Crée la collection
        /// </summary>
        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, bool readOnly) { return new UbiList<IEmetteurDADSU>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly); }

        /// <summary>
        /// Retourne la cle par défaut
        /// </summary>
        protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.ImportPaie.IEmetteurDADSU"; }

        /// <summary>
        /// Retourne le gestionnaire de ressource du module
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager() { return ImportPaieBaseStrings.ResourceManager; }



        #region Points d'entrée pour le code utilisateur

        #region Constructeur

        /// <summary>
        /// Empty hook left for hand-written constructor code.
        /// </summary>
        void _constructorUserCode() {
            
        }

        #endregion
        #endregion

    }
}
