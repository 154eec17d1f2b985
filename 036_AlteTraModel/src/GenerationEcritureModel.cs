/*
 * Declares the metadata for an écriture generation run bounded by a start date and an end date,
 * carrying two byte-array payloads and the collection of passation pièces attached to it. The
 * properties are created first, the IdxPeriode index is then built from the date fields, the table
 * name is set and the user constructor hook runs last. The PassationPieces expression names the
 * IdxGenerationEcriture index declared by PassationPieceModel, and that index is how a generation
 * reaches its pièces.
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
/// <p>Model d'une génération d'écriture comptable.</p>
/// </summary>
namespace Comptabilite
{
[Serializable]
public abstract class GenerationEcritureModel : PaieTransactableModel
{
    #region Cache

    // Application-specific members

    public readonly UbiProperty DateDebutProperty;
    public readonly UbiProperty DateFinProperty;
    public readonly UbiProperty FichierEcritureProperty;
    public readonly UbiProperty EditionEcrituresProperty;
    public readonly UbiProperty PassationPiecesProperty;
    public readonly UbiIndex IdxPeriodeIndex;

    protected GenerationEcritureModel(UbiBaseWorld world, Type type, string name)
      : base(world, type, name, "GenerationEcriture")
    {

/* BeginUserCode : Model_Constructor_Begin */
/* EndUserCode   : Model_Constructor_Begin */

      DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain, UbiProperty.Flags.Readonly);
      DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain, UbiProperty.Flags.Readonly);
      FichierEcritureProperty = new UbiProperty(this, "FichierEcriture", UbiByteArray.Domain.Make(true));
      EditionEcrituresProperty = new UbiProperty(this, "EditionEcritures", UbiByteArray.Domain.Make(true));
      // The expression passes InstanceId into the first column of IdxGenerationEcriture, and in
      // PassationPieceModel that first column is IdGenerationEcriture. Renaming that index or
      // reordering its columns breaks this lookup.
      PassationPiecesProperty = new UbiProperty(this, "PassationPieces", UbiCollection.DefaultDomain, "IPassationPiece.IdxGenerationEcriture(InstanceId,*)", UbiProperty.Flags.ValueHolder);
      // DateFin comes before DateDebut, so the end date is the leading column of the index. Both
      // fields must already be assigned here, or the array would carry nulls.
      IdxPeriodeIndex = new UbiIndex(this, "IdxPeriode", new UbiProperty[] {DateFinProperty, DateDebutProperty}, true, true, "", true);

      TableName = "GenerationEcriture";
      // Unlike AssociationEcritureCumulModel, this model turns factory patching off.
      CanHaveFactoryPatcher = false;

/* BeginUserCode : Model_Constructor_End */
      ConstructorUserCode();
/* EndUserCode   : Model_Constructor_End */
    }

/* BeginUserCode : Model_Code */
/* EndUserCode   : Model_Code */

    #region Collection Helpers

    public new UbiList<IGenerationEcriture> NewCollection()
    {
      return (UbiList<IGenerationEcriture>)base.NewCollection();
    }
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IGenerationEcriture>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }


    #endregion

    protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.Comptabilite.IGenerationEcriture"; }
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
