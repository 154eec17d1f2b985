/*
 * Describes, as metadata, the external DADSU cumulative record kept per pay slip. The constructor
 * registers its properties with their domains, flags and lookup paths, declares a secondary key
 * and names the table. The collection, registration-key and resource members then expose typed
 * lists, the interface key and shared strings. The typed NewCollection depends on the
 * five-argument override, which builds a UbiList of the same interface.
 */
namespace AlteTra.Model.LienPaieExterne
{
    using AlteTra.Model.Main;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    [System.Serializable()]
    public abstract class BulletinCumulDADSUExterneModel : BulletinDonneeExterneModel
    {
        public readonly UbiProperty NatureProperty;
        
        public readonly UbiProperty IdCaisseExterneProperty;
        
        public readonly UbiProperty IdContratExterneProperty;
        
        public readonly UbiProperty BulletinProperty;

        protected BulletinCumulDADSUExterneModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "BulletinCumulDADSUExterne")
        {
            this.NatureProperty = new UbiProperty(this, "Nature", UbiString.Domain.Make(100));
            this.IdCaisseExterneProperty = new UbiProperty(this, "IdCaisseExterne", UbiGuid.NullableDomain);
            this.IdContratExterneProperty = new UbiProperty(this, "IdContratExterne", UbiGuid.NullableDomain);
            // Resolved through IBulletin's IdxPrimaryKey index using the inherited IdBulletin
            // value, and flagged mandatory.
            this.BulletinProperty = new UbiProperty(this, "Bulletin", UbiBaseObject.DefaultDomain, "IBulletin.IdxPrimaryKey(IdBulletin)", UbiProperty.Flags.IsMandatory);
            // Nature joins IdBulletin and Code in the key, so two rows for the same bulletin and
            // code remain distinct key values when their Nature differs.
            base.MakeSecondaryKey(new UbiProperty[] {
                        this.IdBulletinProperty,
                        this.CodeProperty,
                        this.NatureProperty}, true);
            base.TableName = "BulletinCumulDADSUExterne";
            base.CanHaveFactoryPatcher = false;
            ConstructorUserCode();
        }

        public UbiList<AlteTra.Model.LienPaieExterne.IBulletinCumulDADSUExterne> NewCollection()
        {
            // Casting to UbiDomain binds the call to the inherited parameterless method instead of
            // this one, which would otherwise call itself endlessly.
            return ((UbiList<AlteTra.Model.LienPaieExterne.IBulletinCumulDADSUExterne>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<AlteTra.Model.LienPaieExterne.IBulletinCumulDADSUExterne>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.LienPaieExterne.IBulletinCumulDADSUExterne";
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
