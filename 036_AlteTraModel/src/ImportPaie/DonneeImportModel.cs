/*
 * Defines the shared base metadata for every import model here: a required Guid IdImport, an
 * Importe flag, an Action enum, an Int64 Ordre, and an Import reference resolved from IdImport. It
 * also declares two indexes over these properties. The two-argument constructor represents the
 * abstract IDonneeImport domain itself. The four-argument constructor is the one that subclasses
 * chain to. Each subclass runs this body first and then adds its own properties and a new
 * TableName. NewCollection and its override produce typed UbiList<IDonneeImport> lists.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using UCK = Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using UKE = Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using UKD = Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using UKDT = Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Model.ImportPaie
{
    [Serializable()]
    abstract public class DonneeImportModel : PaieTransactableModel
    {
        public readonly UbiProperty IdImportProperty;
        public readonly UbiProperty ImporteProperty;
        public readonly UbiProperty ActionProperty;
        public readonly UbiProperty OrdreProperty;
        public readonly UbiProperty ImportProperty;

        public readonly UbiIndex IdxImportIndex;
        public readonly UbiIndex IdxOrdreImportIndex;

        private void _constructorUserCode()
        {
        }

        /// <summary>
        /// Chains to the four-argument constructor and only then sets IsAbstract. Subclasses that
        /// call the four-argument constructor directly skip this flag.
        /// </summary>
        protected  DonneeImportModel( UbiBaseWorld world, Type type ) : this(world, type, "IDonneeImport", "DonneeImport")
        {
            this.IsAbstract = true;
        }
        protected DonneeImportModel( UbiBaseWorld world, Type type, string name, string externalName  ) : base(world, type, name, externalName)
		{
            /* Instantiation properties   */
            IdImportProperty = new UbiProperty( this, "IdImport" , UbiGuid.DefaultDomain , UbiProperty.Flags.Required);
            // Importe, Action, Ordre and Import are all Required, so every import row must carry
            // each of them.
            ImporteProperty = new UbiProperty( this, "Importe" , UbiBoolean.DefaultDomain , UbiProperty.Flags.Required);
            ActionProperty = new UbiProperty( this, "Action" , UbiCSharpEnum.Domain.MakeDomain( typeof(ActionImportEnum), false ) , UbiProperty.Flags.Required);
            // Ordre uses a 64-bit integer domain, and it appears again in IdxOrdreImport.
            OrdreProperty = new UbiProperty( this, "Ordre" , UbiInteger.Int64Domain , UbiProperty.Flags.Required);
            // Resolves Import through the IImport IdxPrimaryKey index using the IdImport value
            // defined above.
            ImportProperty = new UbiProperty( this, "Import" , UbiBaseObject.DefaultDomain , "IImport.IdxPrimaryKey(IdImport)" , UbiProperty.Flags.Required);
            // Both indexes must be built after the properties they list. Their array slots would
            // otherwise be null. IdxImport orders IdImport before the inherited InstanceId.
            IdxImportIndex = new UbiIndex(this, "IdxImport", new UbiProperty[]{IdImportProperty, InstanceIdProperty}, true, true, "", true);
            // IdxOrdreImport puts Ordre first and IdImport second, the reverse lead of IdxImport.
            // Both indexes pass the same trailing arguments true, true, "", true.
            IdxOrdreImportIndex = new UbiIndex(this, "IdxOrdreImport", new UbiProperty[]{OrdreProperty, IdImportProperty}, true, true, "", true);
            // Marks IdImport as holding an IPaieTransactable InstanceId, the same pattern the DSIJ
            // models use.
            IdImportProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            // Subclass constructors run after this and assign their own table names.
            TableName = "DonneeImport";
            _constructorUserCode();
		}
        public UbiList<IDonneeImport> NewCollection()
        {
            // Uses base.NewCollection() to reach the inherited method. The subclasses use an
            // explicit UbiDomain cast for the same purpose.
            return (UbiList<IDonneeImport>) base.NewCollection();
        }
        public override UbiCollection NewCollection( object[] contents, UKE.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
        {
            return new UbiList<IDonneeImport>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.ImportPaie.IDonneeImport";
        }
        public override ResourceManager GetResourceManager ()
        {
            return ImportPaieBaseStrings.ResourceManager;
        }
    }
}
