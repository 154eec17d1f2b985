/*
 * Describes one amount column of a DADSU report, tied to a rubric number in the technical
 * specification. It also holds an optional dependent rubric and value, totalisation flags and a
 * running TotalMontant. The rubric item is looked up in the pay manager's Dadsu rubric list on
 * first use and then cached. Titre falls back to the rubric's short label when no title was given.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Velnefen.DeclarationDADSU.Edition
{
	class CtrlMtDadsuColonne
	{
    private string _titre;

    private SxxBase _sxxItem;
    private readonly bool _imprimerNumeroRubrique;
    private readonly DADSUPaieManager _paieManager;

    public bool Totalisable { get; }

    public bool DernierePeriodeSeulement { get; }

    /// <summary>
    /// Shortest form: no title and no dependent rubric, totalisable, and used for every period.
    /// </summary>
    public CtrlMtDadsuColonne(string numeroRubrique, bool imprimerNumeroRubrique, DADSUPaieManager paieManager)
      : this(numeroRubrique, null, null, null, imprimerNumeroRubrique, paieManager, true, false)
    {
    }

    public CtrlMtDadsuColonne(string numeroRubrique, string titre, bool imprimerNumeroRubrique, DADSUPaieManager paieManager, bool totalisable, bool dernierePeriodeSeulement)
      : this(numeroRubrique, null, null, titre, imprimerNumeroRubrique, paieManager, totalisable, dernierePeriodeSeulement)
    {
    }

    public CtrlMtDadsuColonne(string numeroRubrique, string numRubriqueDependante, string numRubDebValue, string titre, bool imprimerNumeroRubrique, DADSUPaieManager paieManager, bool totalisable, bool dernierePeriodeSeulement)
    {
      _titre = titre;
      Totalisable = totalisable;
      DernierePeriodeSeulement = dernierePeriodeSeulement;
      _imprimerNumeroRubrique = imprimerNumeroRubrique;
      // A title supplied here gets the rubric number as a prefix, so "X" and "Brut" give "X -
      // Brut". Titre later skips its own prefixing because _titre is no longer null.
      if (imprimerNumeroRubrique && !string.IsNullOrEmpty(_titre))
      {
        _titre = numeroRubrique + " - " + titre;
      }
      Numero = numeroRubrique;
      NumeroRubDependant = numRubriqueDependante;
      NumeroRubDependantValue = numRubDebValue;
      _paieManager = paieManager;
    }

    private SxxBase GetSxxBase()
    {
      // Only a found item is cached. A null result is not kept, so the lookup runs again on the
      // next call.
      if (_sxxItem != null)
      {
        return _sxxItem;
      }
      _sxxItem = _paieManager.Dadsu.ListeRubriquesCahierTechnique.FindByNumero(Numero);
      return _sxxItem;
    }

    public SxxBase SxxBaseItem => GetSxxBase();
    public string Numero { get; }
    public string NumeroRubDependant { get; }
    public string NumeroRubDependantValue { get; }

    public string Titre
    {
      get
      {
        // The title is built from the rubric only when none was given. If the rubric is not found,
        // null is returned and the build is tried again on the next read.
        if (_titre == null && GetSxxBase() != null)
        {
          _titre = _imprimerNumeroRubrique ? _sxxItem.NumeroEtLibelleCourt : _sxxItem.LibelleCourt;
        }
        return _titre;
      }
    }

    /// <summary>
    /// Nothing in this class sets or reads this total; callers add to it.
    /// </summary>
    public double TotalMontant { get; set; }
  }
}
