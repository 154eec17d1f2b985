/*
 * Defines a serializable object with a code and a label, plus a nested factory through which the
 * object model builds instances. The factory registers itself with its base model under the string
 * "IListeCumulsVariables_Variables" and this type. Its CreateObject overloads call the public
 * constructors. Every public constructor ends in the private one, which hands the shared FACTORY
 * to the base class. Code and Libelle are plain stored strings with no checks.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.PlanPaie.Editions;

namespace AlteTra.Velnefen.PlanPaie.Editions {

  // ------------------------------------------------------------- ListeCumulsVariables_Variables -------------

  [Serializable]
  public class ListeCumulsVariables_Variables : PaieSerializableObject, IListeCumulsVariables_Variables {

    #region plumbing

    public sealed class Factory : ListeCumulsVariables_VariablesModel {

      public Factory () : this (true) {

        // do nothing.
      }

      /// <summary>
      /// The public parameterless constructor chains here; the bool only gives this overload a
      /// signature distinct from the public one.
      /// </summary>
      private Factory (bool generatedConstructor) : base ("IListeCumulsVariables_Variables", typeof (ListeCumulsVariables_Variables)) {

        // do nothing.
      }

      /// <summary>
      /// With no manager argument, the object is built with a null UbiMainManager.
      /// </summary>
      public override UbiSerializableObject CreateObject (object parent) {

        return new ListeCumulsVariables_Variables (parent, null);
      }

      public override UbiSerializableObject CreateObject (object parent, UbiMainManager mainManager) {

        return new ListeCumulsVariables_Variables (parent, mainManager);
      }
    }

    public static readonly Factory FACTORY = new Factory ();

    /// <summary>
    /// Takes the factory as an argument so a subclass can pass its own model instead of FACTORY.
    /// </summary>
    protected ListeCumulsVariables_Variables (ListeCumulsVariables_VariablesModel factory, object parent, UbiMainManager mainManager) : base (factory, parent, mainManager) {

      // do nothing.
    }
    #endregion plumbing


    public ListeCumulsVariables_Variables (object parent, UbiMainManager mainManager) : this (parent, mainManager, true) {

      // do nothing.
    }

    public ListeCumulsVariables_Variables (object parent) : this (parent, null) {

      // do nothing.
    }

    private ListeCumulsVariables_Variables (object parent, UbiMainManager mainManager, bool generatedConstructor) : base (FACTORY, parent, mainManager) {

      // do nothing.

    }

    #region Code
    private string _Code = default (string);

    public string Code {
      get { return _Code; }
      set { _Code = value; }
    }
    #endregion

    #region Libelle
    private string _Libelle = default (string);

    public string Libelle {
      get { return _Libelle; }
      set { _Libelle = value; }
    }
    #endregion
  }
}
