/*
 * Describes, as metadata, the BulletinTranche entity, which ties a Bulletin to a Tranche and
 * stores a Plancher and a Plafond for that pair. The constructor creates the columns, the Tranche
 * and Bulletin lookups resolved from the IdTranche and IdBulletin Guids, and a secondary key over
 * both Guids. It then enables create, update and delete services, sets the table name and runs
 * ConstructorUserCode last. No GDPR entries are added here.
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
    public abstract class BulletinTrancheModel : PaieTransactableModel {
        
        public readonly Valdera.Kernel.Meta.UbiProperty CodeTrancheProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty PlancherProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty PlafondProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty IdBulletinProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty IdTrancheProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty TrancheProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty BulletinProperty;
        
        protected BulletinTrancheModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "BulletinTranche") {
            // CodeTranche gets the same alphanumeric, case-compared string domain and result flag
            // as the code columns of the other bulletin models.
            this.CodeTrancheProperty = new UbiProperty(this, "CodeTranche", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.AlphaNumeric), ((UbiProperty.Flags)(259)));
            this.CodeTrancheProperty.SetIsResult();
            // Plancher and Plafond share one Mandatory decimal domain made with the name
            // "DecimalMontant", so a change to one domain call should be matched in the other.
            this.PlancherProperty = new UbiProperty(this, "Plancher", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            this.PlafondProperty = new UbiProperty(this, "Plafond", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), (UbiProperty.Flags.Mandatory));
            this.IdBulletinProperty = new UbiProperty(this, "IdBulletin", UbiGuid.DefaultDomain, (UbiProperty.Flags.Mandatory));
            this.IdTrancheProperty = new UbiProperty(this, "IdTranche", UbiGuid.DefaultDomain, (UbiProperty.Flags.Mandatory));
            // Tranche is ReadOnly and resolves through ITranche.IdxPrimaryKey(IdTranche), so it
            // changes whenever IdTranche does.
            this.TrancheProperty = new UbiProperty(this, "Tranche", new UbiDomainThunk("AlteTra.Model.PlanPaie.ITranche"), "ITranche.IdxPrimaryKey(IdTranche)", (UbiProperty.Flags.ReadOnly));
            // Bulletin uses the generic UbiBaseObject.DefaultDomain and is found through
            // IBulletin.IdxPrimaryKey(IdBulletin).
            this.BulletinProperty = new UbiProperty(this, "Bulletin", UbiBaseObject.DefaultDomain, "IBulletin.IdxPrimaryKey(IdBulletin)", (UbiProperty.Flags.Mandatory));
            this.IsEntity = true;
            this.HasCreateService = true;
            this.HasDeleteService = true;
            this.HasUpdateService = true;
            // The key takes property objects, so it must stay after both Guid properties are
            // assigned; the order here is IdBulletin, then IdTranche.
            this.MakeSecondaryKey(new UbiProperty[2] {
                        this.IdBulletinProperty,
                        this.IdTrancheProperty}, true);
            // Both Guid columns point to InstanceId of IPaieTransactable.
            this.IdBulletinProperty.PropertyReferences = new UbiPropertyThunk[1] {
                    new UbiPropertyThunk(base.@WorldObject, "IPaieTransactable", "InstanceId")};
            this.IdTrancheProperty.PropertyReferences = new UbiPropertyThunk[1] {
                    new UbiPropertyThunk(base.@WorldObject, "IPaieTransactable", "InstanceId")};
            this.TableName = "BulletinTranche";
            this.CanHaveFactoryPatcher = false;
            // ConstructorUserCode is empty and is called last, after the key, references and table
            // name are set.
            this.ConstructorUserCode();
        }
        
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.Bulletins.IBulletinTranche> NewCollection() {
            // The cast through object throws InvalidCastException unless the base returns the
            // UbiList<IBulletinTranche> built by the override below.
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.Bulletins.IBulletinTranche>)(((object)(base.NewCollection()))));
        }
        
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            return new UbiList<IBulletinTranche>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey() {
            // The key is the interface's full name as a literal string, so renaming
            // IBulletinTranche does not change it.
            return "AlteTra.Model.Bulletins.IBulletinTranche";
        }
        
        public override ResourceManager GetResourceManager() {
            return BulletinsBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode() {
        }
    }
}
