/*
 * Defines a serializable object with a code and a label, built through its nested factory. The
 * factory is registered with the base model under the string "IListeCumuls_SousCumuls" and this
 * type. Each CreateObject overload calls a public constructor. Every public constructor ends in
 * the private one, which passes the static FACTORY to the base class.
 */
using System;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;

namespace AlteTra.Velnefen.PlanPaie.Editions {

  // ------------------------------------------------------------- ListeCumuls_SousCumuls -------------

  [Serializable]
  public class ListeCumuls_SousCumuls : PaieSerializableObject, IListeCumuls_SousCumuls {

    #region plumbing

    public sealed class Factory : ListeCumuls_SousCumulsModel {

      public Factory () : this (true) {

        // do nothing.
      }

      private Factory (bool generatedConstructor) : base ("IListeCumuls_SousCumuls", typeof (ListeCumuls_SousCumuls)) {

        // do nothing.
      }

      public override UbiSerializableObject CreateObject (object parent) {

        return new ListeCumuls_SousCumuls (parent, null);
      }

      /// <summary>
      /// The manager given here goes through the constructor chain unchanged into the base
      /// constructor.
      /// </summary>
      public override UbiSerializableObject CreateObject (object parent, UbiMainManager mainManager) {

        return new ListeCumuls_SousCumuls (parent, mainManager);
      }
    }

    /// <summary>
    /// Static readonly, so the type has one factory instance, and it is initialised before any
    /// constructor passes it to the base.
    /// </summary>
    public static readonly Factory FACTORY = new Factory ();

    protected ListeCumuls_SousCumuls (ListeCumuls_SousCumulsModel factory, object parent, UbiMainManager mainManager) : base (factory, parent, mainManager) {

      // do nothing.
    }
    #endregion plumbing


    public ListeCumuls_SousCumuls (object parent, UbiMainManager mainManager) : this (parent, mainManager, true) {

      // do nothing.
    }

    public ListeCumuls_SousCumuls (object parent) : this (parent, null) {

      // do nothing.
    }

    private ListeCumuls_SousCumuls (object parent, UbiMainManager mainManager, bool generatedConstructor) : base (FACTORY, parent, mainManager) {

      // do nothing.

    }

    #region Code
    /// <summary>
    /// Starts as null; the setter stores whatever it is given, null included, and Libelle below
    /// behaves the same way.
    /// </summary>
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
