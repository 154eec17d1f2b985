/*
 * Computes a payslip variable's value from its script during a calculation pass. DebutDuCalcul
 * arms the helper with the variable's definition and clears the "already computed" flags. While
 * armed, GetValeur may re-evaluate the script through _calcule, depending on the variable's
 * trigger mode, before returning the stored value. FinDuCalcul forces one last evaluation and
 * disarms the helper, after which GetValeur just returns the stored value.
 */
using Valdera.Kernel.Core.Tag;
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.Bulletins
{
  #region class BulletinVariableHelperObject
  [UbiClassDefinition()]
  public sealed class BulletinVariableHelperObject : Main.PaieHelperObject
  {
    /// <summary>
    /// Set by DebutDuCalcul; _calcule reads its script and code, so DebutDuCalcul must run before
    /// FinDuCalcul.
    /// </summary>
    private PlanPaie.IVariableReelleDto _variableReelle;
    private bool _enCoursDeCalcul;
    private bool _dejaCalcule;
    private bool _dejaCalculeCotisation;
    private bool _evaluating;

    #region constructeur
    /// <summary>
    /// Fonction de construction d'un objet métier.
    /// </summary>
    /// <param name="bulletinVariable"></param>
    public BulletinVariableHelperObject(IBulletinVariable bulletinVariable)
      : base(bulletinVariable)
      {}
    #endregion
    
    /// <summary>
    /// Méthode qui permet d'empêcher l'optimisation de l'appel de cette méthode.
    /// </summary>
    public void _bidon()
    {
    }

    private void _calcule()
    {
      // A script that reads its own variable would re-enter here; the flag turns that recursion
      // into an exception.
      if (_evaluating)
        throw new Exception("récursion dans l'évaluation de " + _variableReelle.Code);
      if (_variableReelle.Variable.Desactivee)
        throw new UbiException("variable désactivée : " + _variableReelle.Code);
      _evaluating = true;
      try
      {
        this.BulletinVariable.Valeur = Script.ScriptEngineHelper.EvalueScriptAsVariant(_variableReelle.Valeur , Script.ScriptEngineHelper.TypeScriptEnum.Bulletin , this.BulletinVariable.CodeVariable , this.BulletinVariable.Bulletin);
        _dejaCalcule = true;
        // Marks the value as computed during the first contribution step, so PremiereCotisation
        // mode stops re-evaluating afterwards.
        if (Main.PaieVariablesThread.PremiereCotisationBulletin)
        {
          _dejaCalculeCotisation = true;
        }
      }
      finally
      {
        // Reset in finally so a failing script does not leave later evaluations reported as
        // recursion.
        _evaluating = false;
      }
    }

    internal void DebutDuCalcul(PlanPaie.IVariableReelleDto variableReelle)
    {
      _variableReelle = variableReelle;
      _enCoursDeCalcul = true;
      _dejaCalcule = false;
      _dejaCalculeCotisation = false;
    }
    
    internal void FinDuCalcul()
    {
      _calcule();
      _enCoursDeCalcul = false;
    }

    /// <summary>
    /// Retourne la valeur pour une variable
    /// </summary>
    public UbiVariant GetValeur(UbiVariantGetterDelegate getterDelegate)
    {
      if (_enCoursDeCalcul)
      {
        // With PremiereFois, the first read evaluates the script and sets _dejaCalcule, so later
        // reads return the stored value; ALaDemande evaluates on every read.
        if (  this.BulletinVariable.Variable.DeclenchementCalcul == PlanPaie.DeclenchementCalculEnum.ALaDemande ||
              (this.BulletinVariable.Variable.DeclenchementCalcul == PlanPaie.DeclenchementCalculEnum.PremiereFois && !_dejaCalcule) ||
              (this.BulletinVariable.Variable.DeclenchementCalcul == PlanPaie.DeclenchementCalculEnum.PremiereCotisation && !_dejaCalculeCotisation))
        {
          _calcule();
        }
      }
      return getterDelegate();
    }


    /// <summary>
    /// Définit la valeur pour une variable
    /// </summary>
    public void SetValeur(UbiVariantSetterDelegate setterDelegate, UbiVariant valueToSet)
    {
      setterDelegate(valueToSet);
    }

    /// <summary>
    /// Code.
    /// </summary>
    public string CodeVariable
    {
      get
      {
        // Returns null when no variable is linked, instead of dereferencing Variable.
        return (BulletinVariable.IdVariable != Guid.Empty) ? BulletinVariable.Variable.Code : null;
      }
    }

    #region Propriétés

    /// <summary>
    /// Objet métier de base.
    /// </summary>
    public IBulletinVariable BulletinVariable
    {
      get { return (IBulletinVariable)this.Transactable; }
    }
    #endregion
  }
  #endregion
}
