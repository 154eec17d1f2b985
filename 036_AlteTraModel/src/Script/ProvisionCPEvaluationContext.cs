/*
 * Builds an evaluation context with no profile, period, amounts or rate but with the DADSU
 * declaration type, and resolves the Salarie, Etablissement, Societe and Evalue global variables
 * from the base class fields.
 */
using AlteTra.Model.Bulletins;
using Valdera.Kernel.Core;
using Valdera.Script.Compiler;

namespace AlteTra.Model.Script
{
    public class ProvisionCPEvaluationContext : PaieEvaluationContext
    {
        public ProvisionCPEvaluationContext(Main.IPaieTransactable transactable)
            : base(transactable, null, null, null, null, null, null, FonctionsPaieDeclarationType.DADSU)
        {
        }

        protected override object GetGlobalVariableValue(string name)
        {
            // Bulletin passes this check but has no case below, so it returns null.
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
