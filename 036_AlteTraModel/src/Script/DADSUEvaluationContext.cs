/*
 * Evaluation context for scripts run over a period: the start and end dates go to the base, and
 * "Salarie", "Etablissement", "Societe" and "Evalue" are exposed to scripts.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Script
{
  public class DADSUEvaluationContext : PaieEvaluationContext
  {

    #region Constructor

    /// <summary>
    /// enDsn picks the declaration type passed to the base. The default false gives DADSU and true
    /// gives DSN, while the profile, amounts and percentage stay null.
    /// </summary>
    public DADSUEvaluationContext(
        IPaieTransactable transactable,
        UbiDate dateDebut, UbiDate dateFin, bool enDsn = false)
      : base(transactable, null, dateDebut, dateFin, null, null, null,
          enDsn ? FonctionsPaieDeclarationType.DSN : FonctionsPaieDeclarationType.DADSU)
    {

  }

    #endregion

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
