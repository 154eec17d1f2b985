/*
 * Gives scripts for an employee letter the variables "Salarie", "Etablissement", "Societe" and
 * "Evalue", with no "Bulletin". Every other base constructor argument is null, and the declaration
 * type is fixed to DADSU.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;

namespace AlteTra.Model.Script
{
  public class CourrierDIFSalarieContext : PaieEvaluationContext
  {
    public CourrierDIFSalarieContext(IPaieTransactable transactable)
      : base(transactable,null, null, null, null, null, null, FonctionsPaieDeclarationType.DADSU)
    { /* empty */ }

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

      // Any other registered name, "Bulletin" included, ends here as null.
      return null;
    }
  }
}
