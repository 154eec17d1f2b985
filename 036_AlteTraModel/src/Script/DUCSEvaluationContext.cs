/*
 * Evaluation context for DUCS scripts. Unlike the other contexts, it forwards two optional amounts
 * and an optional percentage along with the period dates, and it passes declaration type None.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Script
{
  public class DUCSEvaluationContext : PaieEvaluationContext
  {
    #region Constructor

    /// <summary>
    /// This constructor is internal, so only this assembly can build the context. Any of the three
    /// nullable values may be passed as null.
    /// </summary>
    internal DUCSEvaluationContext(
        IPaieTransactable transactable,
        UbiDate dateDebut, UbiDate dateFin, decimal? montant1, decimal? montant2,
        decimal? pourcentageTaux)
      : base(transactable, null, dateDebut, dateFin, montant1, montant2, pourcentageTaux, FonctionsPaieDeclarationType.None)
    {
      // empty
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
