namespace AlteTra.Model.PlanPaie
{
    using System;
    using System.Resources;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using Valdera.Script;

    /// <summary>
    /// Classe abstraite de base pour UbiProfilCommun métamodèle.
    /// </summary>
    [Serializable()]
    public abstract class ProfilCommunModel : ProfilModel
    {
        /// <summary>Construction de UbiProfilCommun.</summary>
        protected ProfilCommunModel(UbiBaseWorld world, System.Type type, String name) : base(world, type, name, "ProfilCommun")
        {
            // This class adds no properties of its own; everything comes from ProfilModel, and
            // only the table is set here.
            this.TableName = "ProfilCommun";
            // Unlike the other plan models shown, this one turns factory patchers off, so it
            // cannot be patched through a factory patcher.
            this.CanHaveFactoryPatcher = false;

            this.ConstructorUserCode();
        }

        /// <summary>
        /// Crée une collection de type UbiList.
        /// </summary>
        public UbiList<IProfilCommun> NewCollection()
        {
            // The cast holds only because the override below always builds a
            // UbiList<IProfilCommun>; change both together.
            return (UbiList<IProfilCommun>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Crée une collection de type UbiList.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IProfilCommun>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Retourne le nom de registration par défaut.
        /// </summary>
        protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.PlanPaie.IProfilCommun"; }

        /// <summary>
        /// Retourne le ResourceManager permettant d'accéder aux ressources de visualisation.
        /// </summary>
        public override ResourceManager GetResourceManager() { return PlanPaieBaseStrings.ResourceManager; }

        private void ConstructorUserCode()
        {
        }
    }
}
