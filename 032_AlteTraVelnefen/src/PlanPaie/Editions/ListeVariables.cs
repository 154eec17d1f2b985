/*
 * Defines a serializable record, built by its nested factory under the string "IListeVariables" in
 * the same way as its sibling types. Besides plain string fields and a level taken from
 * TypeProfilEnum, it stores a variant value split into two fields: a nullable type code and a raw
 * object. The Valeur property recombines them through base-class helpers. Each of the three value
 * setters passes fields by reference, so one assignment can update the type and the value
 * together.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.PlanPaie.Editions;

namespace AlteTra.Velnefen.PlanPaie.Editions {

  // ------------------------------------------------------------- ListeVariables -------------

  [Serializable]
  public class ListeVariables : PaieSerializableObject, IListeVariables {

    #region plumbing

    public sealed class Factory : ListeVariablesModel {

      public Factory () : this (true) {

        // do nothing.
      }

      private Factory (bool generatedConstructor) : base ("IListeVariables", typeof (ListeVariables)) {

        // do nothing.
      }

      public override UbiSerializableObject CreateObject (object parent) {

        return new ListeVariables (parent, null);
      }

      public override UbiSerializableObject CreateObject (object parent, UbiMainManager mainManager) {

        return new ListeVariables (parent, mainManager);
      }
    }

    public static readonly Factory FACTORY = new Factory ();

    protected ListeVariables (ListeVariablesModel factory, object parent, UbiMainManager mainManager) : base (factory, parent, mainManager) {

      // do nothing.
    }
    #endregion plumbing


    public ListeVariables (object parent, UbiMainManager mainManager) : this (parent, mainManager, true) {

      // do nothing.
    }

    public ListeVariables (object parent) : this (parent, null) {

      // do nothing.
    }

    private ListeVariables (object parent, UbiMainManager mainManager, bool generatedConstructor) : base (FACTORY, parent, mainManager) {

      // do nothing.

    }

    #region Alias
    private string _Alias = default (string);

    public string Alias {
      get { return _Alias; }
      set { _Alias = value; }
    }
    #endregion

    #region Libelle
    private string _Libelle = default (string);

    public string Libelle {
      get { return _Libelle; }
      set { _Libelle = value; }
    }
    #endregion

    #region Niveau
    /// <summary>
    /// Defaults to the enum's zero value until assigned.
    /// </summary>
    private TypeProfilEnum _Niveau = default (TypeProfilEnum);

    public TypeProfilEnum Niveau {
      get { return _Niveau; }
      set { _Niveau = value; }
    }
    #endregion

    #region Valeur
  /// <summary>
  /// Nullable, so an unset type can be told apart from any type code; the setter also receives
  /// _ValeurValue by reference, so changing the type can alter the stored value.
  /// </summary>
  private long ? _TypeValeur;
  public long ? TypeValeur { 
    get { return _TypeValeur; } 
    set { SetVariantDomainPropertyValue (ref _TypeValeur, value, ref _ValeurValue); } 
  }

  /// <summary>
  /// The setter hands the helper the current TypeValeur, so the value is handled against whatever
  /// type was set before it; assign TypeValeur first when setting both separately.
  /// </summary>
  private object _ValeurValue;
  public object ValeurValue { 
    get { return _ValeurValue; } 
    set { SetVariantValuePropertyValue (TypeValeur, ref _ValeurValue, value); } 
  }

    /// <summary>
    /// Reading builds a UbiVariant from the two fields on every call; writing goes through one
    /// helper that sets the type and the value in a single call.
    /// </summary>
    public UbiVariant Valeur {
      get { return VariantPropertyValue (TypeValeur , ValeurValue); }
      set { SetVariantPropertyValue (ref _TypeValeur , ref _ValeurValue , value); }
    }
    #endregion

    #region TypeVariableLabel
    private string _TypeVariableLabel = default (string);

    public string TypeVariableLabel {
      get { return _TypeVariableLabel; }
      set { _TypeVariableLabel = value; }
    }
    #endregion

    #region ValeurValueLabel
    private string _ValeurValueLabel = default (string);

    public string ValeurValueLabel {
      get { return _ValeurValueLabel; }
      set { _ValeurValueLabel = value; }
    }
    #endregion

    #region PlanPaie
    private string _PlanPaie = default (string);

    public string PlanPaie {
      get { return _PlanPaie; }
      set { _PlanPaie = value; }
    }
    #endregion
  }
}
