/*
 * Describes the Journal entity: a required, read-only 40-character Code that serves as the
 * secondary key, an optional Libelle, and a Pieces collection. Pieces is resolved through the
 * Piece entity's IdxJournal index. The constructor binds the entity to the Journal table and
 * enables the factory patcher. Collection and registration methods are typed on IJournal.
 */
using System;
using System.Text;
using System.Resources;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Comptabilite
{
    [Serializable]
    public abstract class JournalModel : PaieTransactableModel
    {
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty LibelleProperty;
        public readonly UbiProperty PiecesProperty;

        protected JournalModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Journal")
        {
			CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.LogiqueOnly, UbiString.Domain.CharConstraintEnum.Ascii), UbiProperty.Flags.Required | UbiProperty.Flags.ReadOnly);
			LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.LogiqueOnly, UbiString.Domain.CharConstraintEnum.Ascii, false, true));
			// Pieces lists the IPiece records whose IdxJournal index starts with this journal's
			// InstanceId. PieceModel builds that index as (IdJournal, InstanceId), so a piece
			// belongs here when its IdJournal equals this journal's InstanceId.
			PiecesProperty = new UbiProperty(this, "Pieces", UbiCollection.DefaultDomain, "IPiece.IdxJournal(InstanceId,*)");
            MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            TableName = "Journal"; 
            CanHaveFactoryPatcher = true;
            // The hook is empty and is called at the end, after every property and the secondary
            // key exist.
            ConstructorUserCode();
        }

        private void ConstructorUserCode()
        {
        }

        public new UbiList<IJournal> NewCollection()
        {
            return (UbiList<IJournal>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IJournal>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Comptabilite.IJournal";
        }

        public override ResourceManager GetResourceManager()
        {
            return ComptabiliteBaseStrings.ResourceManager;
        }
    }
}
