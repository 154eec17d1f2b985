/*
 * Describes the Piece entity, which links a journal, a SchemaEcritures record and a set of
 * entries. Each piece stores the Guids of its Journal and Schema and exposes them as object
 * properties resolved by primary key. Ecritures gathers the IEcriture records indexed on this
 * piece. Numero is a required, read-only Int64 tied to the Piece sequence and serves as the
 * secondary key. IdxJournal, declared here, is the index that the Journal entity's Pieces
 * collection reads.
 */
using System;
using System.Text;
using System.Resources;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Comptabilite
{
    [Serializable]
    public abstract class PieceModel : PaieTransactableModel
    {
        public readonly UbiProperty NumeroProperty;
        public readonly UbiProperty CodeJournalProperty;
        public readonly UbiProperty ReferenceProperty;
        public readonly UbiProperty LibelleProperty;
        public readonly UbiProperty CodeSchemaProperty;
        public readonly UbiProperty IdJournalProperty;
        public readonly UbiProperty IdSchemaProperty;
        public readonly UbiProperty UtiliseeProperty;
        public readonly UbiProperty JournalProperty;
        public readonly UbiProperty EcrituresProperty;
        public readonly UbiProperty SchemaProperty;

        public readonly UbiIndex IdxJournalIndex;
        public readonly UbiIndex IdxSchemaIndex;

        protected PieceModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Piece")
        {
			NumeroProperty = new UbiProperty(this, "Numero", UbiInteger.Int64Domain, UbiProperty.Flags.Required | UbiProperty.Flags.ReadOnly);
			// CodeJournal and CodeSchema are 40-character strings flagged NoPersist and Transient,
			// the same length as the Code fields of the Journal and CompteGeneral models.
			CodeJournalProperty = new UbiProperty(this, "CodeJournal", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.LogiqueOnly, UbiString.Domain.CharConstraintEnum.Ascii, false, true), UbiProperty.Flags.NoPersist | UbiProperty.Flags.Transient);
            CodeJournalProperty.SetIsResult();
			ReferenceProperty = new UbiProperty(this, "Reference", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.LogiqueOnly, UbiString.Domain.CharConstraintEnum.Ascii, false, true));
			LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.LogiqueOnly, UbiString.Domain.CharConstraintEnum.Ascii, false, true));
			CodeSchemaProperty = new UbiProperty(this, "CodeSchema", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.LogiqueOnly, UbiString.Domain.CharConstraintEnum.Ascii, false, true), UbiProperty.Flags.NoPersist | UbiProperty.Flags.Transient);
            CodeSchemaProperty.SetIsResult();
			// IdJournal and IdSchema are required Guids. The Journal and Schema properties below
			// are looked up through each target's IdxPrimaryKey, using these Guids as the key.
			IdJournalProperty = new UbiProperty(this, "IdJournal", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
			IdSchemaProperty = new UbiProperty(this, "IdSchema", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
			UtiliseeProperty = new UbiProperty(this, "Utilisee", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            UtiliseeProperty.SetIsResult();
			JournalProperty = new UbiProperty(this, "Journal", UbiBaseObject.DefaultDomain, "IJournal.IdxPrimaryKey(IdJournal)", UbiProperty.Flags.Required);
			// Ecritures lists the IEcriture records whose IdxPiece index starts with this piece's
			// InstanceId. It is the only property here carrying the Equality flag.
			EcrituresProperty = new UbiProperty(this, "Ecritures", UbiCollection.DefaultDomain, "IEcriture.IdxPiece(InstanceId,*)", UbiProperty.Flags.Equality);
			SchemaProperty = new UbiProperty(this, "Schema", UbiBaseObject.DefaultDomain, "ISchemaEcritures.IdxPrimaryKey(IdSchema)", UbiProperty.Flags.Required);
			// Both indexes put the foreign Guid first and InstanceId second. A lookup can
			// therefore fix the Guid and leave InstanceId open, as Journal's Pieces does with
			// IdxJournal(InstanceId,*).
			IdxJournalIndex = new UbiIndex(this, "IdxJournal", new UbiProperty[] {IdJournalProperty, InstanceIdProperty}, true, false, string.Empty, true);
			IdxSchemaIndex = new UbiIndex(this, "IdxSchema", new UbiProperty[] {IdSchemaProperty, InstanceIdProperty}, true, true, string.Empty, true);
            MakeSecondaryKey(new UbiProperty[] { NumeroProperty }, true);
			// Each foreign Guid is declared to point at the InstanceId property of
			// IPaieTransactable; JournalModel, like this model, derives from
			// PaieTransactableModel.
			IdJournalProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			IdSchemaProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            TableName = "Piece";
            CanHaveFactoryPatcher = true;
            // Ties Numero to the sequence named Piece. The call comes after both the property and
            // its secondary key are built.
            AddSequence("Piece", NumeroProperty);
            ConstructorUserCode();
        }

        public new UbiList<IPiece> NewCollection()
        {
            return (UbiList<IPiece>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IPiece>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Comptabilite.IPiece";
        }

        public override ResourceManager GetResourceManager()
        {
            return ComptabiliteBaseStrings.ResourceManager;
        }

	private void ConstructorUserCode()
        {
	   AddPreferences(new UbiProperty[] {UtiliseeProperty});
        }
    }
}
