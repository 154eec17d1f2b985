/*
 * Declares the metadata for a DADSUSalarie record, which links one DADSU to one salarié DADSU
 * through two required Guid ids and the object references built on them. The constructor creates
 * every property with its value domain and flags, then an index and a secondary key over the same
 * two ids, then sets the table name. After that it runs the ConstructorUserCode hook. Three
 * collection properties reach the activity periods, inactivity periods and contract-organism rows
 * whose owner key equals this record's InstanceId. The indirection methods let callers walk the
 * link from either end. The NewCollection overloads make collections of this type come back as
 * UbiList<IDADSUSalarie>.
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
    public abstract class DADSUSalarieModel : PaieTransactableModel, IUbiExtendedIndirectionFactory
    {
        /// <summary>
        /// Id DADSU
        /// </summary>
        public readonly UbiProperty                                     IdDADSUProperty;
        /// <summary>
        /// Id salarié DADSU
        /// </summary>
        public readonly UbiProperty                                     IdSalarieDADSUProperty;
        /// <summary>
        /// Déclaré
        /// </summary>
        public readonly UbiProperty                                     DeclareProperty;
        /// <summary>
        /// Code salarié
        /// </summary>
        public readonly UbiProperty                                     CodeSalarieProperty;
        /// <summary>
        /// Nom salarié
        /// </summary>
        public readonly UbiProperty                                     NomSalarieProperty;
        /// <summary>
        /// Prénom salarié
        /// </summary>
        public readonly UbiProperty                                     PrenomSalarieProperty;
        /// <summary>
        /// Périodes ACTIVITE personnalisées
        /// </summary>
        public readonly UbiProperty                                     PeriodesActivitesPersonnaliseesProperty;
        /// <summary>
        /// Périodes INACTIVITE personnalisées
        /// </summary>
        public readonly UbiProperty                                     PeriodesInactivitesPersonnaliseesProperty;
        /// <summary>
        /// Déclarable à la DADSU
        /// </summary>
        public readonly UbiProperty                                     DeclarableDADSUProperty;
        /// <summary>
        /// Motif d'exclusion DSN avant la génération des DSN
        /// </summary>
        public readonly UbiProperty                                     MotifExclusionDsnProperty;
        /// <summary>
        /// SalarieDADSU
        /// </summary>
        public readonly UbiProperty                                     SalarieDADSUProperty;
        /// <summary>
        /// DADSU
        /// </summary>
        public readonly UbiProperty                                     DADSUProperty;
        /// <summary>
        /// Périodes ACTIVITE
        /// </summary>
        public readonly UbiProperty                                     DADSUSalariePeriodesActiviteProperty;
        /// <summary>
        /// Périodes INACTIVITE
        /// </summary>
        public readonly UbiProperty                                     DADSUSalariePeriodesInactiviteProperty;
        /// <summary>
        /// Contrats ORGANISMES
        /// </summary>
        public readonly UbiProperty                                     DADSUSalarieContratsOrganismesProperty;
        /// <summary>
        /// Méthodologique
        /// </summary>
        public readonly UbiIndex                                        BySalarieDADSUIndex;
        
        /// <summary>
        /// The subclass supplies the world, the CLR type and the name. The record-type name
        /// "DADSUSalarie" is fixed here and matches the TableName set at the end.
        /// </summary>
        protected DADSUSalarieModel(UbiBaseWorld world,
                                          System.Type      type, 
                                          string           name) 
            : base (world, type, name, "DADSUSalarie")
        {
            // Both id properties are required Guids. They are the keys that the SalarieDADSU and
            // DADSU references resolve through.
            this.IdDADSUProperty = new UbiProperty( this, "IdDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            this.IdSalarieDADSUProperty = new UbiProperty( this, "IdSalarieDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // The domain is built from DeclareEnum, so only that enum's values fit this required
            // property.
            this.DeclareProperty = new UbiProperty( this, "Declare", UbiCSharpEnum.Domain.MakeDomain( typeof( DeclareEnum), false), UbiProperty.Flags.Required);
            // Holds at most 40 characters, compared without regard to case, with no character
            // constraint. It is marked as a read-only result both by its flags and by the
            // SetIsResult call that follows.
            this.CodeSalarieProperty = new UbiProperty( this, "CodeSalarie", UbiString.Domain.Make(40,UbiString.Domain.CmpEnum.CaseInsensitive,UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.ReadOnly | UbiProperty.Flags.IsResult | UbiProperty.Flags.Required);
            this.CodeSalarieProperty.SetIsResult();
            // The name and first name take up to 100 characters and compare without regard to
            // case. Unlike CodeSalarie, they are read-only results that are not required.
            this.NomSalarieProperty = new UbiProperty( this, "NomSalarie", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CaseInsensitive,UbiString.Domain.CharConstraintEnum.None,false,true), UbiProperty.Flags.ReadOnly | UbiProperty.Flags.IsResult);
            this.NomSalarieProperty.SetIsResult();
            this.PrenomSalarieProperty = new UbiProperty( this, "PrenomSalarie", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CaseInsensitive,UbiString.Domain.CharConstraintEnum.None,false,true), UbiProperty.Flags.ReadOnly | UbiProperty.Flags.IsResult);
            this.PrenomSalarieProperty.SetIsResult();
            // These three booleans are required, so a record is not complete without an explicit
            // true or false for each.
            this.PeriodesActivitesPersonnaliseesProperty = new UbiProperty( this, "PeriodesActivitesPersonnalisees", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            this.PeriodesInactivitesPersonnaliseesProperty = new UbiProperty( this, "PeriodesInactivitesPersonnalisees", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            this.DeclarableDADSUProperty = new UbiProperty( this, "DeclarableDADSU", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            // This is the only property here created with no flags, so it is optional. It takes up
            // to 40 case-insensitive characters.
            this.MotifExclusionDsnProperty = new UbiProperty( this, "MotifExclusionDsn", UbiString.Domain.Make(40,UbiString.Domain.CmpEnum.CaseInsensitive,UbiString.Domain.CharConstraintEnum.None,false,true));
            // The domain is named by interface string through a UbiDomainThunk rather than by a
            // type. The expression resolves the reference through the ISalarieDADSU primary key
            // using IdSalarieDADSU, so the referenced object changes whenever that id changes.
            this.SalarieDADSUProperty = new UbiProperty( this, "SalarieDADSU", new UbiDomainThunk("AlteTra.Model.DeclarationDADSU.ISalarieDADSU"), "ISalarieDADSU.IdxPrimaryKey(IdSalarieDADSU)", UbiProperty.Flags.ObjectRef | UbiProperty.Flags.Required);
            // Mirrors the previous line for the DADSU side, resolving through the IDADSU primary
            // key with IdDADSU.
            this.DADSUProperty = new UbiProperty( this, "DADSU", new UbiDomainThunk("AlteTra.Model.DeclarationDADSU.IDADSU"), "IDADSU.IdxPrimaryKey(IdDADSU)", UbiProperty.Flags.ObjectRef | UbiProperty.Flags.Required);
            // The child's secondary key has five columns; see DADSUSalariePeriodeActiviteModel.
            // The first column is matched to this record's InstanceId and the other four are
            // wildcards. The wildcard count must stay equal to the child's key width minus one.
            this.DADSUSalariePeriodesActiviteProperty = new UbiProperty( this, "DADSUSalariePeriodesActivite", UbiCollection.DefaultDomain, "IDADSUSalariePeriodeActivite.IdxSecondaryKey(InstanceId,*,*,*,*)", UbiProperty.Flags.ObjectRef);
            // The inactivity child's secondary key has four columns, so the pattern is InstanceId
            // followed by three wildcards.
            this.DADSUSalariePeriodesInactiviteProperty = new UbiProperty( this, "DADSUSalariePeriodesInactivite", UbiCollection.DefaultDomain, "IDADSUSalariePeriodeInactivite.IdxSecondaryKey(InstanceId,*,*,*)", UbiProperty.Flags.ObjectRef);
            this.DADSUSalarieContratsOrganismesProperty = new UbiProperty( this, "DADSUSalarieContratsOrganismes", UbiCollection.DefaultDomain, "IDADSUSalarieContratOrganisme.IdxSecondaryKey(InstanceId,*,*,*)", UbiProperty.Flags.ObjectRef);
            // This index orders the pair salarié id first, then DADSU id. The secondary key on the
            // next line orders the same two properties the other way round.
            this.BySalarieDADSUIndex = new UbiIndex(this, "BySalarieDADSU", new UbiProperty[] {this.IdSalarieDADSUProperty, this.IdDADSUProperty}, true, true, "", true);
            // Makes (IdDADSU, IdSalarieDADSU) the secondary key, so lookups can lead with the
            // DADSU id.
            this.MakeSecondaryKey( new UbiProperty[]{this.IdDADSUProperty, this.IdSalarieDADSUProperty}, true);
            TableName = "DADSUSalarie";
            this.CanHaveFactoryPatcher = false;
            // Runs last, after every property, key and the table name are set, so code placed in
            // the hook can rely on all of them.
            ConstructorUserCode();
        }

        /// <summary>
        /// With reverse false this returns the salarié side, and with reverse true the DADSU side.
        /// It must stay paired with GetIndirectionPKProperties, which returns the id behind the
        /// same reference for the same flag.
        /// </summary>
        public UbiProperty GetIndirectionProperty(bool reverse)
        {
            return (!reverse) ? this.SalarieDADSUProperty : this.DADSUProperty;
        }
        /// <summary>
        /// Returns a new one-element array on each call. For true it returns IdDADSU, which backs
        /// DADSUProperty, and for false it returns IdSalarieDADSU, which backs
        /// SalarieDADSUProperty.
        /// </summary>
        public UbiProperty[] GetIndirectionPKProperties(bool reverse)
        {
            if (reverse)
            {
                return new UbiProperty[] { this.IdDADSUProperty };
            }
            return new UbiProperty[]{this.IdSalarieDADSUProperty};
        }


        /// <summary>
        /// The cast only holds if the base parameterless NewCollection builds its result through
        /// the override below; otherwise it throws InvalidCastException.
        /// </summary>
        public UbiList<IDADSUSalarie> NewCollection()
        {
            return (UbiList<IDADSUSalarie>)base.NewCollection();
        }

        /// <summary>
        /// Passes every argument through unchanged and sets this model as the list's model, typing
        /// the items as IDADSUSalarie.
        /// </summary>
        public override UbiCollection NewCollection( object[] contents,
                                                     UbiExpression[] sortExpressions,
                                                     int sortBits,
                                                     object[] restrictingValues,
                                                     bool readOnly)
        {
            return new UbiList<IDADSUSalarie>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }


        /// <summary>
        /// The key is the full name of the IDADSUSalarie interface, which the reference expressions
        /// in the child models also name.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDADSU.IDADSUSalarie";
        }


        /// <summary>
        /// All three DADSU models here share the same DeclarationDADSUBaseStrings resource manager.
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
