/*
 * Describes, as metadata, the BulletinProfil type, a ProfilModel that ties a row to one Bulletin
 * through the IdBulletin Guid. The constructor creates IdBulletin, a Bulletin property resolved
 * through IBulletin.IdxPrimaryKey(IdBulletin), and an IdxBulletin index on IdBulletin, then sets
 * the table name and runs ConstructorUserCode last. Unlike the other models here, it sets no
 * entity or service flags and adds no GDPR entries of its own.
 */
namespace AlteTra.Model.Bulletins {
    using System;
    using System.Resources;
    using Valdera.Kernel;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Core;
    using static Valdera.Kernel.Core.UbiString;
    using static Valdera.Kernel.Core.UbiVariant;
    using Valdera.Kernel.DateTime;
    using Valdera.Script;
    using Valdera.Kernel.Services;
    using Valdera.Security.Model;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    
    
    [System.SerializableAttribute()]
    public abstract class BulletinProfilModel : ProfilModel {
        
        public readonly Valdera.Kernel.Meta.UbiProperty IdBulletinProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty BulletinProperty;
        
        public readonly Valdera.Kernel.Meta.UbiIndex IdxBulletinIndex;
        
        protected BulletinProfilModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "BulletinProfil") {
            this.IdBulletinProperty = new UbiProperty(this, "IdBulletin", UbiGuid.DefaultDomain, (UbiProperty.Flags.Mandatory));
            // Here Bulletin's domain is a UbiDomainThunk naming IBulletin, and its value follows
            // whatever Guid IdBulletin holds.
            this.BulletinProperty = new UbiProperty(this, "Bulletin", new UbiDomainThunk("AlteTra.Model.Bulletins.IBulletin"), "IBulletin.IdxPrimaryKey(IdBulletin)", ((UbiProperty.Flags)(257)));
            // IdxBulletin covers only IdBulletin. It takes the property object, so it must be
            // created after IdBulletinProperty is assigned.
            this.IdxBulletinIndex = new UbiIndex(this, "IdxBulletin", new UbiProperty[1] {
                        this.IdBulletinProperty}, true, true, "", true);
            // IdBulletin points to InstanceId of IPaieTransactable, as in the other bulletin
            // models.
            this.IdBulletinProperty.PropertyReferences = new UbiPropertyThunk[1] {
                    new UbiPropertyThunk(base.@WorldObject, "IPaieTransactable", "InstanceId")};
            this.TableName = "BulletinProfil";
            this.CanHaveFactoryPatcher = false;
            this.ConstructorUserCode();
        }
        
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.Bulletins.IBulletinProfil> NewCollection() {
            // The cast through object succeeds only if the base returns a
            // UbiList<IBulletinProfil>, the type the override below creates; otherwise it throws
            // InvalidCastException.
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.Bulletins.IBulletinProfil>)(((object)(base.NewCollection()))));
        }
        
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            return new UbiList<IBulletinProfil>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.Bulletins.IBulletinProfil";
        }
        
        public override ResourceManager GetResourceManager() {
            return BulletinsBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode() {
        }
    }
}
