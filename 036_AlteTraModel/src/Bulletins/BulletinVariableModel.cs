/*
 * Describes, as metadata, the BulletinVariable entity, which ties a Bulletin to a Variable and
 * holds a value for that pair. The value is modelled as three properties: ValeurDomaine and
 * ValeurStockee are created first, and Valeur's variant domain is built from both of them. The
 * constructor also adds two dates, the Variable and Bulletin lookups from their Guids, and a
 * secondary key over the two Guids, then enables create, update and delete services.
 * AddGdprProperties runs after all properties exist, and ConstructorUserCode runs last.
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
    public abstract class BulletinVariableModel : PaieTransactableModel {
        
        public readonly Valdera.Kernel.Meta.UbiProperty CodeVariableProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurDomaineProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurStockeeProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty IdBulletinProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty IdVariableProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty DateDebutRattachementProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty DateFinRattachementProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty VariableProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty BulletinProperty;
        
        protected BulletinVariableModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "BulletinVariable") {
            // CodeVariable uses the same alphanumeric, case-compared string domain and result flag
            // as the other bulletin code columns.
            this.CodeVariableProperty = new UbiProperty(this, "CodeVariable", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.AlphaNumeric), ((UbiProperty.Flags)(259)));
            this.CodeVariableProperty.SetIsResult();
            // ValeurDomaine and ValeurStockee must be assigned before Valeur, because the next two
            // lines pass them into UbiVariant.Domain.Make; moving them later would pass null.
            this.ValeurDomaineProperty = new UbiProperty(this, "ValeurDomaine", UbiVariant.DomainDescriptorDomain);
            this.ValeurStockeeProperty = new UbiProperty(this, "ValeurStockee", UbiVariant.RawValueDomain.Make(8000));
            // Valeur is marked Volatile and flagged as a result, and its domain is made from this
            // model plus the two properties above.
            this.ValeurProperty = new UbiProperty(this, "Valeur", UbiVariant.Domain.Make(this, this.ValeurStockeeProperty, this.ValeurDomaineProperty), (UbiProperty.Flags.Volatile));
            this.ValeurProperty.SetIsResult();
            this.IdBulletinProperty = new UbiProperty(this, "IdBulletin", UbiGuid.DefaultDomain, (UbiProperty.Flags.Mandatory));
            this.IdVariableProperty = new UbiProperty(this, "IdVariable", UbiGuid.DefaultDomain, (UbiProperty.Flags.Mandatory));
            // Both dates use UbiDate.DefaultDomain and, unlike the Guid columns, are declared
            // without a flags argument.
            this.DateDebutRattachementProperty = new UbiProperty(this, "DateDebutRattachement", UbiDate.DefaultDomain);
            this.DateFinRattachementProperty = new UbiProperty(this, "DateFinRattachement", UbiDate.DefaultDomain);
            // Variable is ReadOnly and resolves through IVariable.IdxPrimaryKey(IdVariable), so it
            // follows the Guid held in IdVariable.
            this.VariableProperty = new UbiProperty(this, "Variable", new UbiDomainThunk("AlteTra.Model.PlanPaie.IVariable"), "IVariable.IdxPrimaryKey(IdVariable)", (UbiProperty.Flags.ReadOnly));
            // Bulletin uses the generic UbiBaseObject.DefaultDomain and is found through
            // IBulletin.IdxPrimaryKey(IdBulletin).
            this.BulletinProperty = new UbiProperty(this, "Bulletin", UbiBaseObject.DefaultDomain, "IBulletin.IdxPrimaryKey(IdBulletin)", (UbiProperty.Flags.Mandatory));
            this.IsEntity = true;
            this.HasCreateService = true;
            this.HasDeleteService = true;
            this.HasUpdateService = true;
            // IdBulletin and IdVariable are registered together as one secondary key. The key
            // takes the property objects, so it must stay after their assignments.
            this.MakeSecondaryKey(new UbiProperty[2] {
                        this.IdBulletinProperty,
                        this.IdVariableProperty}, true);
            // Both Guid columns point to InstanceId of IPaieTransactable.
            this.IdBulletinProperty.PropertyReferences = new UbiPropertyThunk[1] {
                    new UbiPropertyThunk(base.@WorldObject, "IPaieTransactable", "InstanceId")};
            this.IdVariableProperty.PropertyReferences = new UbiPropertyThunk[1] {
                    new UbiPropertyThunk(base.@WorldObject, "IPaieTransactable", "InstanceId")};
            this.TableName = "BulletinVariable";
            this.CanHaveFactoryPatcher = false;
            // This call must follow every property assignment because the method reads the fields.
            // Being virtual, a further subclass's override runs here, before that subclass's
            // constructor body.
            this.AddGdprProperties();
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// After the base entries, eight properties are added at Level1: the code, Valeur together
        /// with ValeurDomaine and ValeurStockee, both Guids and both dates. The Variable and
        /// Bulletin lookups are not listed.
        /// </summary>
        protected override void AddGdprProperties() {
            base.AddGdprProperties();
            this.GdprProperties.Add(new GdprProperty(this.CodeVariableProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurDomaineProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurStockeeProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.IdBulletinProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.IdVariableProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.DateDebutRattachementProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.DateFinRattachementProperty, GdprLevel.Level1));
        }
        
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.Bulletins.IBulletinVariable> NewCollection() {
            // The cast through object throws InvalidCastException unless the base returns the
            // UbiList<IBulletinVariable> built by the override below.
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.Bulletins.IBulletinVariable>)(((object)(base.NewCollection()))));
        }
        
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            // Builds the typed list, passing this model and every caller argument through
            // unchanged.
            return new UbiList<IBulletinVariable>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey() {
            // The key is the interface's full name as a literal string, so renaming
            // IBulletinVariable does not change it.
            return "AlteTra.Model.Bulletins.IBulletinVariable";
        }
        
        public override ResourceManager GetResourceManager() {
            return BulletinsBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode() {
        }
    }
}
