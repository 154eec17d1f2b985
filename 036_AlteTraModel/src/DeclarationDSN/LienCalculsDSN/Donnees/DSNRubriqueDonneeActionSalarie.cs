/*
 * Supplies the values of employee-share data items to the payroll-data rubric chain. The
 * constructor resolves the rubric's Numero to a field name through
 * DsnPaie.CorrespondancesActionSalarie. GetFromPaie then serves the matching DsnPaie getter for
 * that name, or defers to the base class when no name was resolved.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.Declarations;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
  [Serializable]
  internal class DSNRubriqueDonneeActionSalarie : DSNRubriqueDonneePaie
  {
    /// <summary>
    /// Field name found for this rubric's Numero in DsnPaie.CorrespondancesActionSalarie. It
    /// decides in GetFromPaie whether the value comes from the employee-share getters or from the
    /// base payroll lookup.
    /// </summary>
    private readonly string _nomDonneePaie;

    /// <summary>
    /// The switch in GetFromPaie compares the resolved field name against these constants, so each
    /// one must equal the name used as a value in the correspondence table.
    /// </summary>
    public const string Champ_CodeContexte = "ActionSalarie_CodeContexte";
    public const string Champ_NombreActions = "ActionSalarie_NombreActions";
    public const string Champ_ValeurUnitaire = "ActionSalarie_ValeurUnitaire";
    public const string Champ_FractionGain = "ActionSalarie_FractionGain";
    public const string Champ_DateAttribution = "ActionSalarie_DateAttribution";
    public const string Champ_DateAcquisition = "ActionSalarie_DateAcquisition";
    public const string Champ_IdentifiantNIR = "ActionSalarie_IdentifiantNIR";
    public const string Champ_IdentifiantNTT = "ActionSalarie_IdentifiantNTT";

    public DSNRubriqueDonneeActionSalarie(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached, UbiDate periodeRegularisation, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
      :base(parent, rubriqueCahierTechnique, rubriqueCached, periodeRegularisation, rubriquesPeriodesRegularisation)
    {
      DsnPaie.CorrespondancesActionSalarie.TryGetValue(Numero, out this._nomDonneePaie);
    }

    #region implémentations
    private string GetCodeContexte()
    {
      return DsnPaie.GetCodeContexteActionSalarie();
    }

    private string GetNombreActions()
    {
      return DsnPaie.GetNombreActionsActionSalarie();
    }

    private string GetValeurUnitaire()
    {
      return DsnPaie.GetValeurUnitaireActionSalarie();
    }

    private string GetFractionGain()
    {
      return DsnPaie.GetFractionGainActionSalarie();
    }

    private string GetDateAttribution()
    {
      return DsnPaie.GetDateAttributionActionSalarie();
    }

    private string GetDateAcquisition()
    {
      return DsnPaie.GetDateAcquisitionActionSalarie();
    }

    private string GetIdentifiantNIR()
    {
      return DsnPaie.GetIdentifiantNIRActionSalarie();
    }

    private string GetIdentifiantNTT()
    {
      return DsnPaie.GetIdentifiantNTTActionSalarie();
    }
    #endregion

    #region surcharges
    protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
    {
      // A null name means the rubric is not an employee-share field, and the base implementation
      // handles it.
      if (this._nomDonneePaie == null)
        return base.GetFromPaie(objetPaie, out valeurFinale);

      // Every employee-share value is returned as not final, including the null returned for an
      // unknown name.
      valeurFinale = false;
      switch (_nomDonneePaie)
      {
        case Champ_CodeContexte:
          return GetCodeContexte();
        case Champ_NombreActions:
          return GetNombreActions();
        case Champ_ValeurUnitaire:
          return GetValeurUnitaire();
        case Champ_FractionGain:
          return GetFractionGain();
        case Champ_DateAttribution:
          return GetDateAttribution();
        case Champ_DateAcquisition:
          return GetDateAcquisition();
        case Champ_IdentifiantNIR:
          return GetIdentifiantNIR();
        case Champ_IdentifiantNTT:
          return GetIdentifiantNTT();
      }
      // Reached when the resolved name matches none of the eight constants; the rubric then has no
      // value here.
      return null;
    }
    #endregion
  }
}
