/*
 * Evaluation context for an employee summary over a date range. It passes both dates to the base
 * with declaration type DADSU and exposes "Salarie", "Etablissement", "Societe" and "Evalue" to
 * scripts.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Script
{
  public class EtatRecapitulatifSalarieContext : PaieEvaluationContext
  {
    public EtatRecapitulatifSalarieContext(IPaieTransactable transactable, UbiDate dateDebut, UbiDate dateFin)
      : base(transactable, null, dateDebut, dateFin, null, null, null, FonctionsPaieDeclarationType.DADSU)
    { /* empty */ }

    /// <summary>
    /// Any other registered name, "Bulletin" included, returns null here.
    /// </summary>
    protected override object GetGlobalVariableValue(string name)
    {
      UbiCore.Assert(GlobalVariableList.ExistGlobalVariable(name));

      switch (name)
      {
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
