/*
 * Declares the metadata for one inactivity period of a DADSU salarié: the required owner id, start
 * and end dates, an optional motif and an optional validity date. The owner is reached through the
 * IDADSUSalarie primary key. The four-column secondary key starts with the owner id, and
 * DADSUSalarieModel's inactivity collection matches against it with InstanceId and three
 * wildcards. Properties are created first, then keys and references, then the GDPR levels.
 */
namespace AlteTra.Model.DeclarationDADSU
{
    using System;
    using System.Resources;
    using System.Windows;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using static Valdera.Kernel.Core.UbiString ;
    using Valdera.Kernel.Util;
    using AlteTra.Model.Main;

    [Serializable]
    public abstract class DADSUSalariePeriodeInactiviteModel : PaieTransactableModel
    {
        /// <summary>
        /// Id salarié DADSU
        /// </summary>
        public readonly UbiProperty                                     IdDADSUSalarieProperty;
        /// <summary>
        /// Date de début
        /// </summary>
        public readonly UbiProperty                                     DateDebutProperty;
        /// <summary>
        /// Date de fin
        /// </summary>
        public readonly UbiProperty                                     DateFinProperty;
        /// <summary>
        /// Motif
        /// </summary>
        public readonly UbiProperty                                     MotifProperty;
        /// <summary>
        /// Date de validité
        /// </summary>
        public readonly UbiProperty                                     DateValiditeProperty;
        /// <summary>
        /// SalarieDADSU
        /// </summary>
        public readonly UbiProperty                                     DADSUSalarieProperty;
        
        protected DADSUSalariePeriodeInactiviteModel(UbiBaseWorld world,
                                          System.Type      type, 
                                          string           name) 
            : base (world, type, name, "DADSUSalariePeriodeInactivite")
        {
            // This required Guid holds the owning DADSUSalarie's InstanceId, as declared by the
            // PropertyReferences set below.
            this.IdDADSUSalarieProperty = new UbiProperty( this, "IdDADSUSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // Both dates are required and both belong to the secondary key.
            this.DateDebutProperty = new UbiProperty( this, "DateDebut", UbiDate.DefaultDomain, UbiProperty.Flags.Required);
            this.DateFinProperty = new UbiProperty( this, "DateFin", UbiDate.DefaultDomain, UbiProperty.Flags.Required);
            // This single optional motif takes up to 40 case-insensitive characters and is the
            // last column of the secondary key.
            this.MotifProperty = new UbiProperty( this, "Motif", UbiString.Domain.Make(40,UbiString.Domain.CmpEnum.CaseInsensitive,UbiString.Domain.CharConstraintEnum.None,false,true));
            // DateValidite is optional and outside the secondary key, yet it is listed for GDPR at
            // Level1.
            this.DateValiditeProperty = new UbiProperty( this, "DateValidite", UbiDate.DefaultDomain);
            // This resolves the owner through the IDADSUSalarie primary key with IdDADSUSalarie.
            // It uses the base-object domain and is flagged Required without ObjectRef.
            this.DADSUSalarieProperty = new UbiProperty( this, "DADSUSalarie", UbiBaseObject.DefaultDomain, "IDADSUSalarie.IdxPrimaryKey(IdDADSUSalarie)", UbiProperty.Flags.Required);
            // Unlike the activity model, DateFin comes before DateDebut in this key. The column
            // count must match the three wildcards in DADSUSalarieModel's inactivity collection
            // expression.
            this.MakeSecondaryKey( new UbiProperty[]{this.IdDADSUSalarieProperty, this.DateFinProperty, this.DateDebutProperty, this.MotifProperty}, true);
            // This links IdDADSUSalarie to InstanceId on IPaieTransactable, the value the parent
            // supplies in its collection lookup.
            this.IdDADSUSalarieProperty.PropertyReferences = new UbiPropertyThunk[]{
                    new UbiPropertyThunk( this.WorldObject , "IPaieTransactable","InstanceId")};
            TableName = "DADSUSalariePeriodeInactivite";
            this.CanHaveFactoryPatcher = false;
            // This must follow every property assignment, because the override reads the property
            // fields and would otherwise add null entries.
            this.AddGdprProperties();
            ConstructorUserCode();
        }


        /// <summary>
        /// The base entries are added first. The owner id gets Level3, and the dates, motif and
        /// validity date get Level1; the DADSUSalarie reference gets no entry.
        /// </summary>
        protected override void AddGdprProperties()
        {
            base.AddGdprProperties();
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IdDADSUSalarieProperty, AlteTra.Model.Main.GdprLevel.Level3));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DateDebutProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DateFinProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.MotifProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DateValiditeProperty, AlteTra.Model.Main.GdprLevel.Level1));
        }


        /// <summary>
        /// The cast relies on the base parameterless NewCollection producing its list through the
        /// override below.
        /// </summary>
        public UbiList<IDADSUSalariePeriodeInactivite> NewCollection()
        {
            return (UbiList<IDADSUSalariePeriodeInactivite>)base.NewCollection();
        }

        /// <summary>
        /// This creates a UbiList typed to IDADSUSalariePeriodeInactivite, with this model and the
        /// arguments passed unchanged.
        /// </summary>
        public override UbiCollection NewCollection( object[] contents,
                                                     UbiExpression[] sortExpressions,
                                                     int sortBits,
                                                     object[] restrictingValues,
                                                     bool readOnly)
        {
            return new UbiList<IDADSUSalariePeriodeInactivite>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }


        /// <summary>
        /// The key is the full name of IDADSUSalariePeriodeInactivite, the interface named in the
        /// parent's inactivity collection expression.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDADSU.IDADSUSalariePeriodeInactivite";
        }


        /// <summary>
        /// This shares DeclarationDADSUBaseStrings.ResourceManager with the two other models here.
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            return DeclarationDADSUBaseStrings.ResourceManager;
        }
////////////////////////////////////////////////////////////
// Begin Lot modifications that won't be overwritten
//
        private void ConstructorUserCode()
        {          
        }
//
// End Lot modifications that won't be overwritten
////////////////////////////////////////////////////////////
    }
}
