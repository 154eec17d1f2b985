/*
 * Declares the metadata for an association record that ties one écriture to one cumul through two
 * Guid keys, the objects reached through those keys, a numeric result, a code result and an Ajout
 * enum value. The constructor creates every property first, then builds the ByCumul index and a
 * secondary key from those same property fields, sets the table name and runs the user constructor
 * hook last. The two indirection methods use the reverse flag to pick one side of the link, and
 * the collection helpers return lists typed to IAssociationEcritureCumul.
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
/// <p>Contenu d'une écriture, base des règles fiscales.</p>
/// <p>Associe une écriture à un cumul</p>
/// </summary>
namespace Comptabilite
{
[Serializable]
public abstract class AssociationEcritureCumulModel : PaieTransactableModel, IUbiExtendedIndirectionFactory, IUbiIndirectionFactory
{
    #region Cache

    // Application-specific members

    public readonly UbiProperty NumeroEcritureProperty;
    public readonly UbiProperty CodeCumulProperty;
    public readonly UbiProperty AjoutProperty;
    public readonly UbiProperty IdEcritureProperty;
    public readonly UbiProperty IdCumulProperty;
    public readonly UbiProperty CumulProperty;
    public readonly UbiProperty EcritureProperty;
    public readonly UbiIndex ByCumulIndex;

    protected AssociationEcritureCumulModel(UbiBaseWorld world, Type type, string name)
      : base(world, type, name, "AssociationEcritureCumul")
    {

/* BeginUserCode : Model_Constructor_Begin */
/* EndUserCode   : Model_Constructor_Begin */

      NumeroEcritureProperty = new UbiProperty(this, "NumeroEcriture", UbiInteger.Int64Domain, UbiProperty.Flags.Result | UbiProperty.Flags.ValueHolder);
      NumeroEcritureProperty.SetIsResult();
      CodeCumulProperty = new UbiProperty(this, "CodeCumul", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.NONE, UbiString.Domain.CharConstraintEnum.NOTSPEC), UbiProperty.Flags.Result | UbiProperty.Flags.ValueHolder);
      CodeCumulProperty.SetIsResult();
      AjoutProperty = new UbiProperty(this, "Ajout", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.AjoutEnum), false), UbiProperty.Flags.Readonly);
      IdEcritureProperty = new UbiProperty(this, "IdEcriture", UbiGuid.DefaultDomain, UbiProperty.Flags.Readonly);
      IdCumulProperty = new UbiProperty(this, "IdCumul", UbiGuid.DefaultDomain, UbiProperty.Flags.Readonly);
      // Cumul is not filled directly: its value is described by an expression that looks up the
      // ICumul primary-key index with IdCumul, so IdCumulProperty must exist before this point and
      // keep that name.
      CumulProperty = new UbiProperty(this, "Cumul", new UbiDomainThunk("AlteTra.Model.PlanPaie.ICumul"), "ICumul.IdxPrimaryKey(IdCumul)", UbiProperty.Flags.Result | UbiProperty.Flags.ReFlex);
      EcritureProperty = new UbiProperty(this, "Ecriture", new UbiDomainThunk("AlteTra.Model.Comptabilite.IEcriture"), "IEcriture.IdxPrimaryKey(IdEcriture)", UbiProperty.Flags.Result | UbiProperty.Flags.ReFlex);
      // The index and the secondary key take the property fields themselves, so they must stay
      // after the assignments above; built earlier, their arrays would hold null. ByCumul puts
      // IdCumul first, while the secondary key puts IdEcriture first, so each side of the pair
      // leads one key.
      ByCumulIndex = new UbiIndex(this, "ByCumul", new UbiProperty[] {IdCumulProperty, IdEcritureProperty}, true, true, "", true);

      MakeSecondaryKey(new UbiProperty[] {IdEcritureProperty, IdCumulProperty}, true);

      TableName = "AssociationEcritureCumul";
      CanHaveFactoryPatcher = true;

/* BeginUserCode : Model_Constructor_End */
      ConstructorUserCode();
/* EndUserCode   : Model_Constructor_End */
    }

/* BeginUserCode : Model_Code */
/* EndUserCode   : Model_Code */

    #region Indirection

    public UbiProperty GetIndirectionProperty(bool reverse)
    {
      // With reverse false the link is read toward the cumul, and with reverse true toward the
      // écriture. GetIndirectionPKProperties must keep the same pairing, so that each reference
      // property comes with the Guid key its expression uses.
      if (!reverse)
      {
        return CumulProperty;
      }
      return EcritureProperty;
    }

    public UbiProperty[] GetIndirectionPKProperties(bool reverse)
    {
      if (reverse)
      {
        // A new one-element array is built on each call, so changes one caller makes to it never
        // reach another caller.
        return new UbiProperty[] { IdEcritureProperty };
      }
      return new UbiProperty[] { IdCumulProperty };
    }

    #endregion

    #region Collection Helpers

    public new UbiList<IAssociationEcritureCumul> NewCollection()
    {
      // The explicit cast works only if the base call returns the
      // UbiList<IAssociationEcritureCumul> built by the override below; any other collection type
      // makes it throw InvalidCastException.
      return (UbiList<IAssociationEcritureCumul>)base.NewCollection();
    }
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IAssociationEcritureCumul>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }


    #endregion

    protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.Comptabilite.IAssociationEcritureCumul"; }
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
