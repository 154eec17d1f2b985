/*
 * Declares a salarie-level MSA line for one contract suspension. It holds start and end dates and
 * a string CodeSuspension, each with a mirror of the same type suffixed Initial or Initiale, plus
 * the employee identity from ILigneMSASalarie.
 */
using System;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.DeclarationMSA
{
    public interface ILigneMSASituationSuspensionContrat : ILigneMSASalarie, ILigneMSAAncetre, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
    {
        #region Properties

        Valdera.Kernel.DateTime.UbiDate DateDebutSuspension { get; set; }

        /// <summary>
        /// This contract does not require the end date to come after the start date.
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateFinSuspension { get; set; }
        string CodeSuspension { get; set; }
        string CodeSuspensionInitial { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateDebutSuspensionInitiale { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateFinSuspensionInitiale { get; set; }
        #endregion
    }
}
