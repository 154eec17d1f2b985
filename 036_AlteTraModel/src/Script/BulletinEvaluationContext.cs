/*
 * Gives scripts run against a pay slip their global variables. Construction is left to the payroll
 * evaluation base, and the override maps "Bulletin", "Salarie", "Etablissement", "Societe" and
 * "Evalue" to objects held by the base.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Script
{
  public sealed class BulletinEvaluationContext : PaieEvaluationContext
  {
    internal BulletinEvaluationContext(IPaieTransactable transactable, IProfilModele profil)
      : base(transactable, profil)
    { /* empty */ }

    public BulletinEvaluationContext(IPaieTransactable transactable)
      : base(transactable)
    { /* empty */ }

    /// <summary>
    /// The name must pass the registration assertion. A registered name that is not listed below
    /// returns null, and "Evalue" yields the FonctionsPaie object rather than an entity.
    /// </summary>
    protected override object GetGlobalVariableValue(string name)
    {
      UbiCore.Assert(GlobalVariableList.ExistGlobalVariable(name));

      switch (name)
      {
        case "Bulletin":
          return Bulletin;

        case "Salarie":
          return Salarie;

        case "Etablissement":
          return Etablissement;

        case "Societe":
          return Societe;

        case "Evalue":
          return FonctionsPaie;
      }

      return null;
    }
  }
}
