/*
 * Describes one variable version linked to its variable and its plan update. The version holds its
 * own stored value and UbiVariant value.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using Sage.Shared.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
    public interface IVariableVersion : IPaieTransactable, IVersion
	{
        Guid IdVariable { get; set; }
        Guid IdMiseAJourPlanPlaie { get; set; }
        /// <summary>
        /// Get-only here, although IVariable.ValeurDomaine is settable.
        /// </summary>
        Nullable<Int64> ValeurDomaine { get; }
        Object ValeurStockee { get; set; }
        UbiVariant Valeur { get; set; }
        [Browsable(false)]
        IVariable Variable { get; set; }
        [Browsable(false)]
        IMiseAJourPlanPaie MiseAJourPlanPaie { get; set; }
	}
}
