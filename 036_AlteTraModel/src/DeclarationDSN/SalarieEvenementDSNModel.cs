/*
 * Describes the metadata shared by DSN employee-event rows. Each row is tied to a SalarieDADSU by
 * a mandatory Guid and carries two mandatory flags, Exclu and NePasSignaler. It also has four text
 * properties marked as results and excluded from synch, and all four are registered for GDPR at
 * Level2. The two-argument constructor builds this model itself and marks it abstract. Derived
 * models call the four-argument constructor instead, supplying their own names, and inherit every
 * property, the secondary key and the GDPR entries set here.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSN;
using Valdera.Script;
namespace AlteTra.Model.DeclarationDSN
{
    [Serializable]
    public abstract class SalarieEvenementDSNModel : AlteTra.Model.Main.PaieTransactableModel
    {
                                                                                                                                                                                                                        public readonly UbiProperty IdSalarieDadsuProperty;
                                                                                                                                                                public readonly UbiProperty ExcluProperty;
                                                                                                                                                                public readonly UbiProperty LabelNomPrenomSalarieProperty;
                                                                                                                                                                public readonly UbiProperty LabelMatriculeSalarieProperty;
                                                                                                                                                                public readonly UbiProperty NePasSignalerProperty;
                                                                                                                                                                public readonly UbiProperty NomSalarieProperty;
                                                                                                                                                                public readonly UbiProperty PrenomSalarieProperty;
                                                                                                                                                                public readonly UbiProperty SalarieDADSUProperty;
                        /// <summary>
                        /// The two-argument constructor names the model ISalarieEvenementDSN with
                        /// external name SalarieEvenementDSN, then sets IsAbstract after the whole
                        /// four-argument body, including its user hook, has run.
                        /// </summary>
                        protected SalarieEvenementDSNModel (UbiBaseWorld world, System.Type type)
            : this(world, type, "ISalarieEvenementDSN", "SalarieEvenementDSN")
        {
            // IsAbstract is set only on this path. A derived model such as SalarieFinContratDSN
            // reaches the four-argument constructor directly and never runs this line.
            this.IsAbstract = true;
        }

        /// <summary>
        /// Derived models call this constructor with their own name and external name. It creates
        /// the shared properties and key on the derived instance, and the derived constructor then
        /// adds its own properties.
        /// </summary>
        protected SalarieEvenementDSNModel (UbiBaseWorld world, System.Type type, string name, string externalName)
            : base(world, type, name, externalName)
        {
            #region PropertyInits
            this.IdSalarieDadsuProperty = new UbiProperty(this, "IdSalarieDadsu", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            this.ExcluProperty = new UbiProperty(this, "Exclu", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            // Each label and name property gets both the Result flag and a SetIsResult call on the
            // next line, and ExcludeFromSynch keeps them out of synchronisation.
            this.LabelNomPrenomSalarieProperty = new UbiProperty(this, "LabelNomPrenomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NE, UbiString.Domain.CharConstraintEnum.None, false, true), (UbiProperty.Flags.Result | UbiProperty.Flags.ExcludeFromSynch));
            this.LabelNomPrenomSalarieProperty.SetIsResult();
            this.LabelMatriculeSalarieProperty = new UbiProperty(this, "LabelMatriculeSalarie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.NE, UbiString.Domain.CharConstraintEnum.None, false, true), (UbiProperty.Flags.Result | UbiProperty.Flags.ExcludeFromSynch));
            this.LabelMatriculeSalarieProperty.SetIsResult();
            this.NePasSignalerProperty = new UbiProperty(this, "NePasSignaler", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            this.NomSalarieProperty = new UbiProperty(this, "NomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NE, UbiString.Domain.CharConstraintEnum.None, false, true), (UbiProperty.Flags.Result | UbiProperty.Flags.ExcludeFromSynch));
            this.NomSalarieProperty.SetIsResult();
            // PrenomSalarie is the only result property that is also flagged Mandatory, and its
            // domain is built without the two trailing arguments the other string domains pass.
            this.PrenomSalarieProperty = new UbiProperty(this, "PrenomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NE, UbiString.Domain.CharConstraintEnum.None), (UbiProperty.Flags.Result | UbiProperty.Flags.ExcludeFromSynch | UbiProperty.Flags.Mandatory));
            this.PrenomSalarieProperty.SetIsResult();
            // The reference expression uses IdSalarieDadsu with this class's casing, which differs
            // from the IdSalarieDADSU spelling in SalarieContratTravailDSNModel.
            this.SalarieDADSUProperty = new UbiProperty(this, "SalarieDADSU", UbiBaseObject.DefaultDomain, "ISalarieDADSU.IdxPrimaryKey(IdSalarieDadsu)", UbiProperty.Flags.Mandatory);
            #endregion
            // The key (IdSalarieDadsu, InstanceId) groups every event under its owner first. The
            // key is built on this instance, so derived models get it too.
            this.MakeSecondaryKey(new UbiProperty[] {this.IdSalarieDadsuProperty, this.InstanceIdProperty}, true);
			this.IdSalarieDadsuProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			// The table name set here is the one kept by the abstract model. A derived constructor
			// such as SalarieFinContratDSNModel's runs after this one and assigns its own name.
			this.TableName = "SalarieEvenementDSN";
			this.CanHaveFactoryPatcher = false;
            AddGdprProperties();
ConstructorUserCode();
        }


        /// <summary>
        /// This method adds the four name and label properties at Level2 after the base entries. It
        /// is virtual, so on a derived instance a derived override would run in its place.
        /// </summary>
        protected override void AddGdprProperties()
        {
            base.AddGdprProperties();
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(LabelNomPrenomSalarieProperty, AlteTra.Model.Main.GdprLevel.Level2));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(LabelMatriculeSalarieProperty, AlteTra.Model.Main.GdprLevel.Level2));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(NomSalarieProperty, AlteTra.Model.Main.GdprLevel.Level2));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(PrenomSalarieProperty, AlteTra.Model.Main.GdprLevel.Level2));
        }


        #region collection access
        
        /// <summary>
        /// The cast holds as long as the collection comes from the override below, which builds an
        /// ISalarieEvenementDSN list.
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationDSN.ISalarieEvenementDSN> NewCollection()
        {
            return (UbiList<AlteTra.Model.DeclarationDSN.ISalarieEvenementDSN>)base.NewCollection();
        }
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<AlteTra.Model.DeclarationDSN.ISalarieEvenementDSN>(this,
                                               contents,
                                               sortExpressions,
                                               sortBits,
                                               restrictingValues,
                                               readOnly);
        }
        #endregion collection access
        
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSN.ISalarieEvenementDSN";
        }
        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
        }


        #region begin user code
        private void ConstructorUserCode()
        {
        }
        #endregion user code

    }
}
