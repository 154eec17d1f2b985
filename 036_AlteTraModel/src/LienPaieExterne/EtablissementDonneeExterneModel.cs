/*
 * Holds metadata for external data attached to an establishment. The constructor adds a mandatory
 * IdEtablissement, keys rows by that and the inherited Code, and names the table. The other
 * members give typed lists, the registration key and shared resource strings.
 */
namespace AlteTra.Model.LienPaieExterne
{
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    [System.Serializable()]
    public abstract class EtablissementDonneeExterneModel : DonneeExterneModel
    {
        public readonly UbiProperty IdEtablissementProperty;

        protected EtablissementDonneeExterneModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "EtablissementDonneeExterne")
        {
            // Non-nullable and mandatory; it is also the first part of the secondary key below.
            this.IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.IsMandatory);
            // For the same establishment, two rows differ only by Code, which is the key's second
            // part.
            base.MakeSecondaryKey(new UbiProperty[] {
                        this.IdEtablissementProperty,
                        this.CodeProperty}, true);
            base.TableName = "EtablissementDonneeExterne";
            base.CanHaveFactoryPatcher = false;
            ConstructorUserCode();
        }

        public UbiList<AlteTra.Model.LienPaieExterne.IEtablissementDonneeExterne> NewCollection()
        {
            // The UbiDomain cast binds to the inherited parameterless method instead of recursing
            // into this one.
            return ((UbiList<AlteTra.Model.LienPaieExterne.IEtablissementDonneeExterne>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<AlteTra.Model.LienPaieExterne.IEtablissementDonneeExterne>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.LienPaieExterne.IEtablissementDonneeExterne";
        }

        public override System.Resources.ResourceManager GetResourceManager()
        {
            return LienPaieExterneBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode()
        {
        }
    }
}
