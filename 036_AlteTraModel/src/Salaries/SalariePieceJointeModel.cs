/*
 * Builds the metadata for a file attached to an employee: a numeric Id, the employee Guid and its
 * Salarie reference, a MIME type, the file bytes, a label, an attachment type and a file name. The
 * constructor creates the properties in dependency order and adds a secondary key over employee,
 * type and Id. It then sets the table, registers GDPR levels and finally attaches a sequence to
 * Id. Lists come back as UbiList<ISalariePieceJointe>.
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
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.Salaries
{
    [Serializable]
    public abstract class SalariePieceJointeModel : PaieTransactableModel
    {
        public readonly UbiProperty IdProperty;
        public readonly UbiProperty IdSalarieProperty;
        public readonly UbiProperty TypeMimeProperty;
        public readonly UbiProperty FichierProperty;
        public readonly UbiProperty LibelleProperty;
        public readonly UbiProperty TypePieceProperty;
        public readonly UbiProperty NomFichierProperty;
        public readonly UbiProperty SalarieProperty;
        protected SalariePieceJointeModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "SalariePieceJointe")
        {
            // Id uses the 64-bit integer domain and is the property tied to the SalariePieceJointe
            // sequence at the end of the constructor.
            IdProperty = new UbiProperty(this, "Id", UbiInteger.Int64Domain, UbiProperty.Flags.Shareable);
            IdSalarieProperty = new UbiProperty(this, "IdSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.Shareable);
            TypeMimeProperty = new UbiProperty(this, "TypeMime", UbiString.Domain.Make(50, UbiString.Domain.CmpEnum.Fold, UbiString.Domain.CharConstraintEnum.Anything, false, true));
            // The byte-array domain is given TypeMimeProperty, so TypeMime has to be created on
            // the line above; if the two were swapped, this call would receive null.
            FichierProperty = new UbiProperty(this, "Fichier", UbiByteArray.Domain.Make(true, TypeMimeProperty));
            LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Fold, UbiString.Domain.CharConstraintEnum.Anything, false, true));
            TypePieceProperty = new UbiProperty(this, "TypePiece", UbiCSharpEnum.Domain.MakeDomain(typeof(TypePieceJointeEnum), false), UbiProperty.Flags.Shareable);
            NomFichierProperty = new UbiProperty(this, "NomFichier", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Fold, UbiString.Domain.CharConstraintEnum.Anything, false, true));
            SalarieProperty = new UbiProperty(this, "Salarie", UbiBaseObject.DefaultDomain, "ISalarie.IdxPrimaryKey(IdSalarie)", UbiProperty.Flags.Shareable);
            // Key order (IdSalarie, TypePiece, Id) groups attachments by employee, then by
            // attachment type, and Id separates files of the same type; for example, two
            // attachments of one employee with equal TypePiece differ only in Id.
            MakeSecondaryKey(new UbiProperty[] { IdSalarieProperty, TypePieceProperty, IdProperty }, true);
            IdSalarieProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            TableName = "SalariePieceJointe";
            CanHaveFactoryPatcher = false;
            AddGdprProperties();
            // Runs after the GDPR setup and attaches the sequence named like the table to
            // IdProperty.
            AddSequence("SalariePieceJointe", IdProperty);
            ConstructorUserCode();
        }
        protected override void AddGdprProperties()
        {
            // Adds only three entries of its own: Id at Level1, and the file content and file name
            // at Level3; the label, MIME type, attachment type and employee id are not registered
            // by this override.
            base.AddGdprProperties();
            GdprProperties.Add(new GdprProperty(IdProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(FichierProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(NomFichierProperty, GdprLevel.Level3));
        }

        public new UbiList<ISalariePieceJointe> NewCollection() {
			// base.NewCollection() binds to the nearest base class's overload; the cast throws
			// InvalidCastException unless the list holds ISalariePieceJointe.
			return (UbiList<ISalariePieceJointe>) base.NewCollection();		}

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, Int32 sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<ISalariePieceJointe>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);		}

        protected override String GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Salaries.ISalariePieceJointe";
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
