/*
 * Wraps a payslip tranche entity to expose its tranche code and to compute its ceiling and floor
 * amounts from a tranche definition. Both amounts come from formulas evaluated by
 * ScriptEngineHelper in the payslip script context. Each evaluation is passed the payslip
 * tranche's code and its payslip, so formulas resolve against that payslip. The entity is reached
 * through the base class's Transactable and is cast again on each access.
 */
#region Directives

using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Script;

#endregion

namespace AlteTra.Model.Bulletins
{
  #region Classes

  /// <summary>
  /// Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
  /// </summary>
  public sealed class BulletinTrancheHelperObject : PaieHelperObject
  {
    #region Constructeurs

    public BulletinTrancheHelperObject(IBulletinTranche bulletinTranche)
      : base(bulletinTranche)
    {
    }

    #endregion

    #region Propriétés

    /// <summary>
    /// Returns null rather than dereferencing Tranche when no tranche is linked, which IdTranche
    /// being Guid.Empty indicates.
    /// </summary>
    public string CodeTranche
    {
      get
      {
        if (BulletinTranche.IdTranche != System.Guid.Empty)
        {
          return BulletinTranche.Tranche.Code;
        }
        else
        {
          return null;
        }
      }
    }

    public IBulletinTranche BulletinTranche
    {
      get
      {
        return (IBulletinTranche)Transactable;
      }
    }

    #endregion

    public void _bidon()
    {
    }

    #region Méthodes

    /// <summary>
    /// Overwrites both Plafond and Plancher on the payslip tranche. Each comes either from an
    /// explicit formula on the tranche definition or, when that formula is null or empty, from the
    /// product of two evaluated formulas.
    /// </summary>
    internal void Calcule(ITranche tranche)
    {
      // A null or empty ceiling formula means the ceiling is the reference times the ceiling
      // ratio; for example, a reference of 3000 and a ratio of 4 give 12000.
      if (!string.IsNullOrEmpty(tranche.Plafond))
      {
        BulletinTranche.Plafond = ScriptEngineHelper.EvalueScriptAsDecimal(tranche.Plafond, ScriptEngineHelper.TypeScriptEnum.Bulletin, BulletinTranche.CodeTranche, BulletinTranche.Bulletin);
      }
      else
      {
        BulletinTranche.Plafond = ScriptEngineHelper.EvalueScriptAsDecimal(tranche.RapportReference, ScriptEngineHelper.TypeScriptEnum.Bulletin, BulletinTranche.CodeTranche, BulletinTranche.Bulletin) * ScriptEngineHelper.EvalueScriptAsDecimal(tranche.RapportPlafond, ScriptEngineHelper.TypeScriptEnum.Bulletin, BulletinTranche.CodeTranche, BulletinTranche.Bulletin);
      }
      // The floor follows the same rule as the ceiling but uses RapportPlancher as the ratio. A
      // reference of 3000 with a floor ratio of 1 gives a floor of 3000.
      if (!string.IsNullOrEmpty(tranche.Plancher))
      {
        BulletinTranche.Plancher = ScriptEngineHelper.EvalueScriptAsDecimal(tranche.Plancher, ScriptEngineHelper.TypeScriptEnum.Bulletin, BulletinTranche.CodeTranche, BulletinTranche.Bulletin);
      }
      else
      {
        BulletinTranche.Plancher = ScriptEngineHelper.EvalueScriptAsDecimal(tranche.RapportReference, ScriptEngineHelper.TypeScriptEnum.Bulletin, BulletinTranche.CodeTranche, BulletinTranche.Bulletin) * ScriptEngineHelper.EvalueScriptAsDecimal(tranche.RapportPlancher, ScriptEngineHelper.TypeScriptEnum.Bulletin, BulletinTranche.CodeTranche, BulletinTranche.Bulletin);
      }
    }
    #endregion
  }

  #endregion
}
