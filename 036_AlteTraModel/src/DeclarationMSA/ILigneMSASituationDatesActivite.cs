/*
 * Declares a salarie-level MSA line with an activity start date, an activity end date and a string
 * contract-break reason. Each has a mirror of the same type suffixed Initial or Initiale, and the
 * employee identity comes from ILigneMSASalarie.
 */
using System;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.DeclarationMSA
{
    public interface ILigneMSASituationDatesActivite : ILigneMSASalarie, ILigneMSAAncetre, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
    {
        #region Properties

        Valdera.Kernel.DateTime.UbiDate DateDebutActivite { get; set; }

        /// <summary>
        /// Nothing in this contract orders DateFinActivite after DateDebutActivite.
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateFinActivite { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateDebutActiviteInitiale { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateFinActiviteInitiale { get; set; }
        string MotifRuptureContratTravail { get; set; }
        string MotifRuptureContratTravailInitial { get; set; }
        #endregion
    }
}
