/*
 * Declares the metadata for one activity period of a DADSU salarié: start and end dates and
 * motifs, optional fiscal dates, and the required id of the owning DADSUSalarie. The owner is
 * reached through the IDADSUSalarie primary key. The five-column secondary key starts with that
 * id, and DADSUSalarieModel's activity collection matches against it with InstanceId and four
 * wildcards. The constructor creates all properties before it calls AddGdprProperties, which adds
 * GDPR levels for five of them. A child collection reaches contract-organism periods keyed on this
 * period's InstanceId.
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
    public abstract class DADSUSalariePeriodeActiviteModel : PaieTransactableModel
    {
        /// <summary>
        /// Date de début
        /// </summary>
        public readonly UbiProperty                                     DateDebutProperty;
        /// <summary>
        /// Date de fin
        /// </summary>
        public readonly UbiProperty                                     DateFinProperty;
        /// <summary>
        /// Motif de début
        /// </summary>
        public readonly UbiProperty                                     MotifDebutProperty;
        /// <summary>
        /// Motif de fin
        /// </summary>
        public readonly UbiProperty                                     MotifFinProperty;
        /// <summary>
        /// Id salarié DADSU
        /// </summary>
        public readonly UbiProperty                                     IdDADSUSalarieProperty;
        /// <summary>
        /// Date de début fiscale
        /// </summary>
        public readonly UbiProperty                                     DateDebutFiscalProperty;
        /// <summary>
        /// Date de fin fiscale
        /// </summary>
        public readonly UbiProperty                                     DateFinFiscalProperty;
        /// <summary>
        /// Périodes de CONTRATs ORGANISME
        /// </summary>
        public readonly UbiProperty                                     DADSUSalarieContratOrganismePeriodesProperty;
        /// <summary>
        /// SalarieDADSU
        /// </summary>
        public readonly UbiProperty                                     DADSUSalarieProperty;
        
        protected DADSUSalariePeriodeActiviteModel(UbiBaseWorld world,
                                          System.Type      type, 
                                          string           name) 
            : base (world, type, name, "DADSUSalariePeriodeActivite")
        {
            // Start and end dates are both required and both belong to the secondary key below.
            this.DateDebutProperty = new UbiProperty( this, "DateDebut", UbiDate.DefaultDomain, UbiProperty.Flags.Required);
            this.DateFinProperty = new UbiProperty( this, "DateFin", UbiDate.DefaultDomain, UbiProperty.Flags.Required);
            // Both motifs are optional strings of up to 40 case-insensitive characters. They are
            // still part of the secondary key, so an empty motif takes part in key comparison.
            this.MotifDebutProperty = new UbiProperty( this, "MotifDebut", UbiString.Domain.Make(40,UbiString.Domain.CmpEnum.CaseInsensitive,UbiString.Domain.CharConstraintEnum.None,false,true));
            this.MotifFinProperty = new UbiProperty( this, "MotifFin", UbiString.Domain.Make(40,UbiString.Domain.CmpEnum.CaseInsensitive,UbiString.Domain.CharConstraintEnum.None,false,true));
            // This is a required Guid that holds the owning DADSUSalarie's InstanceId, as the
            // PropertyReferences set below declares.
            this.IdDADSUSalarieProperty = new UbiProperty( this, "IdDADSUSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // The fiscal dates are optional and appear in neither the secondary key nor the GDPR
            // list.
            this.DateDebutFiscalProperty = new UbiProperty( this, "DateDebutFiscal", UbiDate.DefaultDomain);
            this.DateFinFiscalProperty = new UbiProperty( this, "DateFinFiscal", UbiDate.DefaultDomain);
            // The child's secondary key is matched on this period's InstanceId in the first column
            // and one wildcard for the remaining column.
            this.DADSUSalarieContratOrganismePeriodesProperty = new UbiProperty( this, "DADSUSalarieContratOrganismePeriodes", UbiCollection.DefaultDomain, "IDADSUSalarieContratOrganismePeriode.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.ObjectRef);
            // Unlike the references in DADSUSalarieModel, this one uses
            // UbiBaseObject.DefaultDomain and is flagged Required without ObjectRef. It resolves
            // through the IDADSUSalarie primary key with IdDADSUSalarie.
            this.DADSUSalarieProperty = new UbiProperty( this, "DADSUSalarie", UbiBaseObject.DefaultDomain, "IDADSUSalarie.IdxPrimaryKey(IdDADSUSalarie)", UbiProperty.Flags.Required);
            // The column order is owner, start, end, start motif, end motif. Adding or removing a
            // column here means updating the wildcard count in DADSUSalarieModel's activity
            // collection expression.
            this.MakeSecondaryKey( new UbiProperty[]{this.IdDADSUSalarieProperty, this.DateDebutProperty, this.DateFinProperty, this.MotifDebutProperty, this.MotifFinProperty}, true);
            // This declares that IdDADSUSalarie refers to InstanceId on IPaieTransactable, the key
            // that the parent's collection expression uses.
            this.IdDADSUSalarieProperty.PropertyReferences = new UbiPropertyThunk[]{
                    new UbiPropertyThunk( this.WorldObject , "IPaieTransactable","InstanceId")};
            TableName = "DADSUSalariePeriodeActivite";
            this.CanHaveFactoryPatcher = false;
            // This must come after every property is assigned, because the override reads the
            // property fields; called earlier, it would add entries holding null.
            this.AddGdprProperties();
            ConstructorUserCode();
        }


        /// <summary>
        /// The base entries are added first. The dates and motifs get Level1 and the owner id gets
        /// Level3; the fiscal dates and the DADSUSalarie reference get no entry here.
        /// </summary>
        protected override void AddGdprProperties()
        {
            base.AddGdprProperties();
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DateDebutProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DateFinProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.MotifDebutProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.MotifFinProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IdDADSUSalarieProperty, AlteTra.Model.Main.GdprLevel.Level3));
        }


        /// <summary>
        /// The cast depends on the base parameterless NewCollection going through the override
        /// below.
        /// </summary>
        public UbiList<IDADSUSalariePeriodeActivite> NewCollection()
        {
            return (UbiList<IDADSUSalariePeriodeActivite>)base.NewCollection();
        }

        /// <summary>
        /// This builds a UbiList typed to IDADSUSalariePeriodeActivite with this model and the
        /// given arguments unchanged.
        /// </summary>
        public override UbiCollection NewCollection( object[] contents,
                                                     UbiExpression[] sortExpressions,
                                                     int sortBits,
                                                     object[] restrictingValues,
                                                     bool readOnly)
        {
            return new UbiList<IDADSUSalariePeriodeActivite>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }


        /// <summary>
        /// The key is the full name of the IDADSUSalariePeriodeActivite interface, the type named
        /// by DADSUSalarieModel's activity collection expression.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDADSU.IDADSUSalariePeriodeActivite";
        }


        /// <summary>
        /// This is the same resource manager that the other DADSU models here return.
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
