/*
 * Declares the metadata for a passation pièce: a record numbered from a sequence, with journal,
 * date, nature, type, currency code and label. It belongs to one generation through
 * IdGenerationEcriture and holds its PassationEcriture lines through the PassationEcritures
 * collection. The constructor creates the properties and their defaults, builds the
 * IdxGenerationEcriture index and the Numero secondary key from those fields, and links
 * IdGenerationEcriture to InstanceId on IPaieTransactable. It then sets the table name and binds
 * the PassationPiece sequence before the user hook runs. This model sits between
 * GenerationEcritureModel, which lists pièces through IdxGenerationEcriture, and
 * PassationEcritureModel, whose lines it lists.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Script;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Sage.Common.Tools;
using Valdera.Kernel.Service;

namespace AlteTra.Model
{
/// <summary>
/// <p>Model d'une pièce de passation d'écritures.</p>
/// </summary>
namespace Comptabilite
{
[Serializable]
public abstract class PassationPieceModel : PaieTransactableModel
{
    #region Cache

    // Application-specific members

    public readonly UbiProperty NumeroProperty;
    public readonly UbiProperty JournalProperty;
    public readonly UbiProperty DateProperty;
    public readonly UbiProperty NatureProperty;
    public readonly UbiProperty TypeEcritureProperty;
    public readonly UbiProperty CodeISOMonaieProperty;
    public readonly UbiProperty IdGenerationEcritureProperty;
    public readonly UbiProperty LibelleProperty;
    public readonly UbiProperty PassationEcrituresProperty;
    public readonly UbiProperty GenerationEcritureProperty;
    public readonly UbiIndex IdxGenerationEcritureIndex;

    protected PassationPieceModel(UbiBaseWorld world, Type type, string name)
      : base(world, type, name, "PassationPiece")
    {

/* BeginUserCode : Model_Constructor_Begin */
/* EndUserCode   : Model_Constructor_Begin */

      NumeroProperty = new UbiProperty(this, "Numero", UbiInteger.Int64Domain, UbiProperty.Flags.NoInsert | UbiProperty.Flags.Readonly | UbiProperty.Flags.None);
      // Journal, like Numero, Date, Nature, TypeEcriture and CodeISOMonaie, is flagged NoInsert
      // and Readonly. Libelle is the only one of the plain string and date fields created without
      // flags.
      JournalProperty = new UbiProperty(this, "Journal", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.NONE, UbiString.Domain.CharConstraintEnum.NOTSPEC), UbiProperty.Flags.NoInsert | UbiProperty.Flags.Readonly | UbiProperty.Flags.None);
      DateProperty = new UbiProperty(this, "Date", UbiDate.DefaultDomain, UbiProperty.Flags.NoInsert | UbiProperty.Flags.Readonly | UbiProperty.Flags.None);
      NatureProperty = new UbiProperty(this, "Nature", UbiString.Domain.Make(2, UbiString.Domain.CmpEnum.NONE, UbiString.Domain.CharConstraintEnum.NOTSPEC), UbiProperty.Flags.NoInsert | UbiProperty.Flags.Readonly | UbiProperty.Flags.None);
      // Three defaults are set in this model, each right after its property is created: Nature,
      // TypeEcriture and CodeISOMonaie.
      NatureProperty.DefaultValue = "OD";
      TypeEcritureProperty = new UbiProperty(this, "TypeEcriture", UbiString.Domain.Make(1, UbiString.Domain.CmpEnum.NONE, UbiString.Domain.CharConstraintEnum.NOTSPEC), UbiProperty.Flags.NoInsert | UbiProperty.Flags.Readonly | UbiProperty.Flags.None);
      TypeEcritureProperty.DefaultValue = "N";
      CodeISOMonaieProperty = new UbiProperty(this, "CodeISOMonaie", UbiString.Domain.Make(3, UbiString.Domain.CmpEnum.NONE, UbiString.Domain.CharConstraintEnum.NOTSPEC), UbiProperty.Flags.NoInsert | UbiProperty.Flags.Readonly | UbiProperty.Flags.None);
      CodeISOMonaieProperty.DefaultValue = "EUR";
      IdGenerationEcritureProperty = new UbiProperty(this, "IdGenerationEcriture", UbiGuid.DefaultDomain, UbiProperty.Flags.Readonly);
      LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NONE, UbiString.Domain.CharConstraintEnum.NOTSPEC, false, true));
      // The expression passes InstanceId into the first column of IdxPassationPiece, which
      // PassationEcritureModel declares on IdPassationPiece and then Numero; this is how a pièce
      // reaches its lines. That index name and its column order must be kept.
      PassationEcrituresProperty = new UbiProperty(this, "PassationEcritures", UbiCollection.DefaultDomain, "IPassationEcriture.IdxPassationPiece(InstanceId,*)", UbiProperty.Flags.ValueHolder);
      GenerationEcritureProperty = new UbiProperty(this, "GenerationEcriture", UbiBaseObject.DefaultDomain, "IGenerationEcriture.IdxPrimaryKey(IdGenerationEcriture)", UbiProperty.Flags.Readonly);
      // Mirrors the index PassationEcritureModel uses to reach its parent: the owner Guid first,
      // the sequence number second. GenerationEcritureModel's PassationPieces expression depends
      // on this index name and on this column order.
      IdxGenerationEcritureIndex = new UbiIndex(this, "IdxGenerationEcriture", new UbiProperty[] {IdGenerationEcritureProperty, NumeroProperty}, true, true, "", true);

      MakeSecondaryKey(new UbiProperty[] {NumeroProperty}, true);

      // Marks IdGenerationEcriture as referring to InstanceId on IPaieTransactable, the value
      // GenerationEcritureModel passes when it lists its pièces.
      IdGenerationEcritureProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId")};

      TableName = "PassationPiece";
      CanHaveFactoryPatcher = false;
      // The sequence is bound after NumeroProperty is assigned, because the call takes that field.
      // The sequence name matches the table name, as in PassationEcritureModel.
      AddSequence("PassationPiece", NumeroProperty);

/* BeginUserCode : Model_Constructor_End */
      ConstructorUserCode();
/* EndUserCode   : Model_Constructor_End */
    }

/* BeginUserCode : Model_Code */
/* EndUserCode   : Model_Code */

    #region Collection Helpers

    public new UbiList<IPassationPiece> NewCollection()
    {
      // Same cast as in the other models: it throws InvalidCastException if the base call returns
      // anything but UbiList<IPassationPiece>.
      return (UbiList<IPassationPiece>)base.NewCollection();
    }
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IPassationPiece>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }


    #endregion

    protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.Comptabilite.IPassationPiece"; }
    public override ResourceManager GetResourceManager() { return AlteTra.Model.Comptabilite.ComptabiliteBaseStrings.ResourceManager; }
    private void ConstructorUserCode()
    {
/* BeginUserCode : Model_Constructor_Code */
/* EndUserCode   : Model_Constructor_Code */
    }

    #endregion
}
} // Comptabilite
} // AlteTra.Model
