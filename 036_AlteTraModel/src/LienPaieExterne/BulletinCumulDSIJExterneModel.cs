/*
 * Holds the metadata for the external DSIJ cumulative record attached to a pay slip. The
 * constructor registers a mandatory Bulletin reference, a two-part secondary key and the table
 * name. The other members supply typed collections, the interface registration key and the shared
 * resource strings.
 */
namespace AlteTra.Model.LienPaieExterne
{
    using AlteTra.Model.Main;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    [System.Serializable()]
    public abstract class BulletinCumulDSIJExterneModel : BulletinDonneeExterneModel
    {
        public readonly UbiProperty BulletinProperty;

        protected BulletinCumulDSIJExterneModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "BulletinCumulDSIJExterne")
        {
            // Looked up through IBulletin's IdxPrimaryKey index with the inherited IdBulletin
            // value.
            this.BulletinProperty = new UbiProperty(this, "Bulletin", UbiBaseObject.DefaultDomain, "IBulletin.IdxPrimaryKey(IdBulletin)", UbiProperty.Flags.IsMandatory);
            // Unlike the DADSU record there is no Nature part, so the key is only IdBulletin with
            // Code.
            base.MakeSecondaryKey(new UbiProperty[] {
                        this.IdBulletinProperty,
                        this.CodeProperty}, true);
            base.TableName = "BulletinCumulDSIJExterne";
            base.CanHaveFactoryPatcher = false;
            ConstructorUserCode();
        }

        public UbiList<AlteTra.Model.LienPaieExterne.IBulletinCumulDSIJExterne> NewCollection()
        {
            // The cast relies on the domain's collection being a UbiList of this interface, which
            // is what the override below builds.
            return ((UbiList<AlteTra.Model.LienPaieExterne.IBulletinCumulDSIJExterne>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<AlteTra.Model.LienPaieExterne.IBulletinCumulDSIJExterne>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.LienPaieExterne.IBulletinCumulDSIJExterne";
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
