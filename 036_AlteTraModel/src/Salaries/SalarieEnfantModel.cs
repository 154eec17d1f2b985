/*
 * Builds the metadata for an employee's child: first and last name, birth date, sex, a number, a
 * dependant flag, and the owning employee's Guid with a Salarie reference resolved from it. The
 * constructor first creates the properties. It then builds a secondary key over the employee id
 * and InstanceId, sets the id reference and the table name, and only afterwards registers the GDPR
 * fields, because that override reads the property fields. Collections come back as
 * UbiList<ISalarieEnfant>.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;

namespace AlteTra.Model.Salaries
{
    [Serializable]
    public abstract class SalarieEnfantModel : PaieTransactableModel
    {
        public readonly UbiProperty PrenomProperty;
        public readonly UbiProperty NomProperty;
        public readonly UbiProperty DateNaissanceProperty;
        public readonly UbiProperty SexeProperty;
        public readonly UbiProperty NumeroProperty;
        public readonly UbiProperty AChargeProperty;
        public readonly UbiProperty IdSalarieProperty;
        public readonly UbiProperty SalarieProperty;
        protected SalarieEnfantModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "SalarieEnfant")
        {
            // Prenom and Nom are each built with the same string domain settings: size 100 and the
            // Fold comparison mode.
            PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Fold, UbiString.Domain.CharConstraintEnum.Anything, false, true));
            NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Fold, UbiString.Domain.CharConstraintEnum.Anything, false, true));
            DateNaissanceProperty = new UbiProperty(this, "DateNaissance", UbiDate.DefaultDomain);
            SexeProperty = new UbiProperty(this, "Sexe", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Outils.SexeEnum), false), UbiProperty.Flags.Shareable);
            NumeroProperty = new UbiProperty(this, "Numero", UbiInteger.Int32Domain, UbiProperty.Flags.Shareable);
            AChargeProperty = new UbiProperty(this, "ACharge", UbiBoolean.DefaultDomain, UbiProperty.Flags.Shareable);
            IdSalarieProperty = new UbiProperty(this, "IdSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.Shareable);
            // Salarie is looked up from IdSalarie through the expression naming ISalarie's
            // IdxPrimaryKey.
            SalarieProperty = new UbiProperty(this, "Salarie", UbiBaseObject.DefaultDomain, "ISalarie.IdxPrimaryKey(IdSalarie)", UbiProperty.Flags.Shareable);
            // The key covers (IdSalarie, InstanceId); both properties must already exist, which is
            // why this step follows their creation.
            MakeSecondaryKey(new UbiProperty[] { IdSalarieProperty, InstanceIdProperty }, true);
            IdSalarieProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            TableName = "SalarieEnfant";
            CanHaveFactoryPatcher = false;
            // Called only after every property is assigned; the override builds entries from these
            // readonly fields, which would still be null if it ran earlier.
            AddGdprProperties();
            ConstructorUserCode();
        }
        protected override void AddGdprProperties()
        {
            // Inherited entries are added first, then seven of this class's own properties, all at
            // Level2; Salarie itself is not listed, only its IdSalarie key.
            base.AddGdprProperties();
            GdprProperties.Add(new GdprProperty(PrenomProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(NomProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(DateNaissanceProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(SexeProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(NumeroProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(AChargeProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(IdSalarieProperty, GdprLevel.Level2));
        }

        public new UbiList<ISalarieEnfant> NewCollection() {
			// base.NewCollection() binds to the nearest base class's parameterless overload; the
			// cast throws InvalidCastException unless the result is a UbiList<ISalarieEnfant>.
			return (UbiList<ISalarieEnfant>) base.NewCollection();		}

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, Int32 sortBits, object[] restrictingValues, bool readOnly) {
			// Every list made here is typed to ISalarieEnfant and is passed the given contents,
			// sort expressions, sort bits, restricting values and read-only flag.
			return new UbiList<ISalarieEnfant>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);		}

        protected override String GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Salaries.ISalarieEnfant";
        }

        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.Salaries.SalariesBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode()
        {
        }
    }
}
