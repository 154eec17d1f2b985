/*
 * Declares the metadata for one line of a passation pièce: general, auxiliary and analytic
 * accounts, reference and label, payment mode and due date, a SensComptableEnum side, an amount,
 * and a flag for a line already passed. Lines get their Numero from the PassationEcriture sequence
 * and are attached to their pièce through IdPassationPiece. That key feeds both the PassationPiece
 * reference and the IdxPassationPiece index that PassationPieceModel's PassationEcritures
 * collection queries. The constructor runs in this order: properties, index, secondary key,
 * property reference, table name, sequence, and finally the user hook.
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
/// <p>Modèle d'une écriture de passation</p>
/// </summary>
namespace Comptabilite
{
[Serializable]
public abstract class PassationEcritureModel : PaieTransactableModel
{
    #region Cache

    // Application-specific members

    public readonly UbiProperty CompteGeneralProperty;
    public readonly UbiProperty CompteAuxiliaireProperty;
    public readonly UbiProperty NumeroProperty;
    public readonly UbiProperty NumeroPieceProperty;
    public readonly UbiProperty TypeCompteProperty;
    public readonly UbiProperty ReferenceProperty;
    public readonly UbiProperty LibelleProperty;
    public readonly UbiProperty ModePaiementProperty;
    public readonly UbiProperty DateEcheanceProperty;
    public readonly UbiProperty SensProperty;
    public readonly UbiProperty MontantProperty;
    public readonly UbiProperty PassationFaiteProperty;
    public readonly UbiProperty IdPassationPieceProperty;
    public readonly UbiProperty CompteAnalytiqueProperty;
    public readonly UbiProperty PassationPieceProperty;
    public readonly UbiIndex IdxPassationPieceIndex;

    protected PassationEcritureModel(UbiBaseWorld world, Type type, string name)
      : base(world, type, name, "PassationEcriture")
    {

/* BeginUserCode : Model_Constructor_Begin */
/* EndUserCode   : Model_Constructor_Begin */

      CompteGeneralProperty = new UbiProperty(this, "CompteGeneral", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.NONE, UbiString.Domain.CharConstraintEnum.NOTSPEC), UbiProperty.Flags.Readonly);
      CompteAuxiliaireProperty = new UbiProperty(this, "CompteAuxiliaire", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.NONE, UbiString.Domain.CharConstraintEnum.NOTSPEC, false, true));
      // Numero is flagged NoInsert and Readonly and is bound to the PassationEcriture sequence at
      // the end of the constructor. It is also the only column of the secondary key and the second
      // column of IdxPassationPiece.
      NumeroProperty = new UbiProperty(this, "Numero", UbiInteger.Int64Domain, UbiProperty.Flags.NoInsert | UbiProperty.Flags.Readonly | UbiProperty.Flags.None);
      NumeroPieceProperty = new UbiProperty(this, "NumeroPiece", UbiInteger.Int64Domain, UbiProperty.Flags.Result | UbiProperty.Flags.ValueHolder);
      NumeroPieceProperty.SetIsResult();
      TypeCompteProperty = new UbiProperty(this, "TypeCompte", UbiString.Domain.Make(1, UbiString.Domain.CmpEnum.NONE, UbiString.Domain.CharConstraintEnum.NOTSPEC, false, true));
      ReferenceProperty = new UbiProperty(this, "Reference", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NONE, UbiString.Domain.CharConstraintEnum.NOTSPEC, false, true));
      LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NONE, UbiString.Domain.CharConstraintEnum.NOTSPEC, false, true));
      ModePaiementProperty = new UbiProperty(this, "ModePaiement", UbiString.Domain.Make(1, UbiString.Domain.CmpEnum.NONE, UbiString.Domain.CharConstraintEnum.NOTSPEC, false, true));
      // ModePaiement is the only property in this model that gets a default value.
      ModePaiementProperty.DefaultValue = "S";
      DateEcheanceProperty = new UbiProperty(this, "DateEcheance", UbiDate.DefaultDomain);
      SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(SensComptableEnum), false), UbiProperty.Flags.Readonly);
      MontantProperty = new UbiProperty(this, "Montant", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.Readonly);
      PassationFaiteProperty = new UbiProperty(this, "PassationFaite", UbiBoolean.DefaultDomain, UbiProperty.Flags.Readonly);
      IdPassationPieceProperty = new UbiProperty(this, "IdPassationPiece", UbiGuid.DefaultDomain, UbiProperty.Flags.Readonly);
      CompteAnalytiqueProperty = new UbiProperty(this, "CompteAnalytique", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.NONE, UbiString.Domain.CharConstraintEnum.NOTSPEC, false, true));
      // PassationPiece is resolved by looking up the IPassationPiece primary-key index with
      // IdPassationPiece. It uses the generic base-object domain rather than a typed thunk like
      // the references in AssociationEcritureCumulModel.
      PassationPieceProperty = new UbiProperty(this, "PassationPiece", UbiBaseObject.DefaultDomain, "IPassationPiece.IdxPrimaryKey(IdPassationPiece)", UbiProperty.Flags.Readonly);
      // IdxPassationPiece leads with IdPassationPiece and then Numero. PassationPieceModel's
      // PassationEcritures expression names this index and passes the pièce InstanceId in the
      // first position, so both the name and the column order must stay as they are.
      IdxPassationPieceIndex = new UbiIndex(this, "IdxPassationPiece", new UbiProperty[] {IdPassationPieceProperty, NumeroProperty}, true, true, "", true);

      MakeSecondaryKey(new UbiProperty[] {NumeroProperty}, true);

      // Declares that IdPassationPiece refers to InstanceId on IPaieTransactable, the same value
      // PassationPieceModel passes when it lists its lines.
      IdPassationPieceProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId")};

      TableName = "PassationEcriture";
      CanHaveFactoryPatcher = false;
      // The sequence is added only after NumeroProperty is assigned, because the call takes that
      // field; moved above the assignment, it would receive null.
      AddSequence("PassationEcriture", NumeroProperty);

/* BeginUserCode : Model_Constructor_End */
      ConstructorUserCode();
/* EndUserCode   : Model_Constructor_End */
    }

/* BeginUserCode : Model_Code */
/* EndUserCode   : Model_Code */

    #region Collection Helpers

    public new UbiList<IPassationEcriture> NewCollection()
    {
      return (UbiList<IPassationEcriture>)base.NewCollection();
    }
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      // Each call builds a new typed list from the given contents, sort expressions, sort bits,
      // restricting values and read-only flag. The parameterless NewCollection above casts to this
      // same list type.
      return new UbiList<IPassationEcriture>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }


    #endregion

    protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.Comptabilite.IPassationEcriture"; }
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
