/*
 * Describes the abstract metadata model for a DADSU rubrique record, which is tied to a
 * declaration through IdDADSU and to a group through IdGroupe. The constructor builds every
 * property descriptor with its value domain and flags, then the index, the secondary key and the
 * id references, and only after that sets the table name, registers GDPR properties and runs the
 * empty user hook. The collection methods give callers lists typed as IDADSURubrique. The
 * remaining overrides supply the registration key and the resource strings.
 */
using System;
using System.Linq;

using Valdera.Kernel;
using Valdera.Kernel.Services;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using static Valdera.Kernel.Core.UbiBoolean;
using Valdera.Security;
using static Valdera.Kernel.Core.UbiGuid;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using static Valdera.Kernel.Core.UbiInteger;

using AlteTra.Model.Main;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.DeclarationDADSU
{
    [Serializable]
    public abstract class DADSURubriqueModel : PaieTransactableModel
    {

        #region Properties
        /// <summary>
        /// Descriptors are assigned once in the constructor and shared by every record of this
        /// model. Each value field has a matching Id field.
        /// </summary>
        public readonly UbiProperty NumeroProperty;
        public readonly UbiProperty ValeurProperty;
        public readonly UbiProperty IdDADSUProperty;
        public readonly UbiProperty IdObjetPaieProperty;
        public readonly UbiProperty DebutPeriodeProperty;
        public readonly UbiProperty FinPeriodeProperty;
        public readonly UbiProperty ValeurInitialeProperty;
        public readonly UbiProperty InitialiseeProperty;
        public readonly UbiProperty CleProperty;
        public readonly UbiProperty OrigineValeurProperty;
        public readonly UbiProperty OrdreProperty;
        public readonly UbiProperty HierarchieProperty;
        public readonly UbiProperty PositionProperty;
        public readonly UbiProperty ValeurEnvoyeeProperty;
        public readonly UbiProperty IdGroupeProperty;
        public readonly UbiProperty IdParentProperty;
        public readonly UbiProperty CodeRubriquePaieProperty;
        public readonly UbiProperty InfosComplementairesProperty;
        public readonly UbiProperty DADSUProperty;
        public readonly UbiProperty DADSUGroupeProperty;
        #endregion
        #region Indexes
        /// <summary>
        /// Built in the constructor over IdGroupe followed by IdDADSU.
        /// </summary>
        public readonly UbiIndex IdxGroupeIndex;
        #endregion
        #region Constructor

        /// <summary>
        /// The fourth base argument equals the TableName set later in this constructor.
        /// </summary>
        protected DADSURubriqueModel(UbiBaseWorld world, Type type, string name)
        : base(world, type, name, "DADSURubrique")
        {

            // Numero is mandatory, like IdDADSU, Initialisee, OrigineValeur, Ordre, Hierarchie,
            // Position, IdGroupe and DADSU.
            NumeroProperty = new UbiProperty(this, "Numero"  , UbiString.Domain.Make( 30, UbiString.Domain.CmpEnum.GEQ, UbiString.Domain.CharConstraintEnum.All ), UbiProperty.Flags.Mandatory );
            // Valeur, ValeurInitiale and ValeurEnvoyee use the same string domain arguments. Any
            // change to one should be weighed against the other two.
            ValeurProperty = new UbiProperty(this, "Valeur"  , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.GEQ, UbiString.Domain.CharConstraintEnum.All, false, true ) );
            IdDADSUProperty = new UbiProperty(this, "IdDADSU"  , UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory );
            IdObjetPaieProperty = new UbiProperty(this, "IdObjetPaie"  , UbiGuid.NullableDomain );
            DebutPeriodeProperty = new UbiProperty(this, "DebutPeriode"  , UbiDate.DefaultDomain );
            FinPeriodeProperty = new UbiProperty(this, "FinPeriode"  , UbiDate.DefaultDomain );
            ValeurInitialeProperty = new UbiProperty(this, "ValeurInitiale"  , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.GEQ, UbiString.Domain.CharConstraintEnum.All, false, true ) );
            InitialiseeProperty = new UbiProperty(this, "Initialisee"  , UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory );
            CleProperty = new UbiProperty(this, "Cle"  , UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.GEQ, UbiString.Domain.CharConstraintEnum.All, false, true ) );
            // Permitted values come from the OrigineValeurDADSU enum.
            OrigineValeurProperty = new UbiProperty(this, "OrigineValeur"  , UbiCSharpEnum.Domain.MakeDomain( typeof(OrigineValeurDADSU), false ), UbiProperty.Flags.Mandatory );
            OrdreProperty = new UbiProperty(this, "Ordre"  , UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory );
            HierarchieProperty = new UbiProperty(this, "Hierarchie"  , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.GEQ, UbiString.Domain.CharConstraintEnum.All ), UbiProperty.Flags.Mandatory );
            PositionProperty = new UbiProperty(this, "Position"  , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.GEQ, UbiString.Domain.CharConstraintEnum.All ), UbiProperty.Flags.Mandatory );
            ValeurEnvoyeeProperty = new UbiProperty(this, "ValeurEnvoyee"  , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.GEQ, UbiString.Domain.CharConstraintEnum.All, false, true ) );
            IdGroupeProperty = new UbiProperty(this, "IdGroupe"  , UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory );
            IdParentProperty = new UbiProperty(this, "IdParent"  , UbiGuid.NullableDomain );
            CodeRubriquePaieProperty = new UbiProperty(this, "CodeRubriquePaie"  , UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.GEQ, UbiString.Domain.CharConstraintEnum.All, false, true ) );
            InfosComplementairesProperty = new UbiProperty(this, "InfosComplementaires"  , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.GEQ, UbiString.Domain.CharConstraintEnum.All, false, true ) );
            // Resolves the owning declaration by looking up IdDADSU in the IDADSU primary key.
            // Unlike DADSUGroupe below, this reference is mandatory.
            DADSUProperty = new UbiProperty(this, "DADSU"  , UbiBaseObject.DefaultDomain, "IDADSU.IdxPrimaryKey(IdDADSU)", UbiProperty.Flags.Mandatory );
            // Not flagged mandatory, although IdGroupe, the key it looks up, is mandatory.
            DADSUGroupeProperty = new UbiProperty(this, "DADSUGroupe"  , UbiBaseObject.DefaultDomain, "IDADSUGroupe.IdxPrimaryKey(IdGroupe)" );
            // The key order is IdGroupe, then IdDADSU.
            IdxGroupeIndex = new  UbiIndex( this, "IdxGroupe", new UbiProperty[]{IdGroupeProperty, IdDADSUProperty}, false, true, "", true );

            // InstanceIdProperty is inherited from the base model and is the last member of this
            // secondary key.
            MakeSecondaryKey( new UbiProperty[]{ IdDADSUProperty, PositionProperty, InstanceIdProperty }, true );
            // Both id fields declare that they refer to the InstanceId of IPaieTransactable
            // objects.
            IdDADSUProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk( base.WorldObject, "IPaieTransactable", "InstanceId"  ) };
            IdGroupeProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk( base.WorldObject, "IPaieTransactable", "InstanceId"  ) };
            base.TableName = "DADSURubrique";
            base.CanHaveFactoryPatcher = false;
            // This call must follow the property creation above, because AddGdprProperties reads
            // ValeurEnvoyeeProperty.
            this.AddGdprProperties();
            this.ConstructorUserCode();

        }

        /// <summary>
        /// Keeps the base entries and adds one of its own.
        /// </summary>
        protected override void AddGdprProperties()
        {
            base.AddGdprProperties();
            // Only ValeurEnvoyee is added here, at GdprLevel.Level2. Valeur and ValeurInitiale get
            // no GDPR entry in this method.
            GdprProperties.Add(new GdprProperty(ValeurEnvoyeeProperty, GdprLevel.Level2));
        }
        #endregion
        /// <summary>
        /// The cast holds only when the base call returns a UbiList&lt;IDADSURubrique&gt;, such as
        /// the list the override below builds.
        /// </summary>
        public new  UbiList<IDADSURubrique> NewCollection()
        {
        return (UbiList<IDADSURubrique>) base.NewCollection();
        }

        /// <summary>
        /// Passes every argument through unchanged and binds the new list to this model.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IDADSURubrique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        

        /// <summary>
        /// Returns the full name of the IDADSURubrique interface as a string.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDADSU.IDADSURubrique";
        }

		/// <summary>
		/// Resource strings come from the DeclarationDADSU set.
		/// </summary>
		public override System.Resources.ResourceManager GetResourceManager()
        {
          return DeclarationDADSUBaseStrings.ResourceManager;
        }
        /// <summary>
        /// Runs as the last step of the constructor, so any code added here sees every property,
        /// the index and the keys already in place.
        /// </summary>
        private void ConstructorUserCode()
        {
        }

    }
}
