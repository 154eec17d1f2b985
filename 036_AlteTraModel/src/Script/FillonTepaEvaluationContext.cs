/*
 * Builds an evaluation context for a period given by two dates, with no profile, amounts, rate or
 * declaration type, and answers script requests for the Salarie, Etablissement, Societe and Evalue
 * global variables.
 */
using AlteTra.Model.Bulletins;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Script.Compiler;

namespace AlteTra.Model.Script
{
    public class FillonTepaEvaluationContext : PaieEvaluationContext
    {
        public FillonTepaEvaluationContext(Main.IPaieTransactable transactable, UbiDate dateDebut, UbiDate dateFin)
            : base(transactable, null, dateDebut, dateFin, null, null, null, FonctionsPaieDeclarationType.None)
        { }

        protected override object GetGlobalVariableValue(string name)
        {
            // Any registered name passes this check; Bulletin is registered but has no case below,
            // so it reaches default and yields null.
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
                default:
                    return null;
            }
        }
    }
}
