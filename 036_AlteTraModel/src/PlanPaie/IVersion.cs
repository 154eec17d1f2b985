/*
 * The members every version type shares: a plan update reference, an IsFromMapper flag and a query
 * date. Each of the four version interfaces redeclares MiseAJourPlanPaie, and one public property
 * on a class satisfies both declarations.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Interface commune des versions d'éléments.
    /// </summary>
    public interface IVersion
    {
        IMiseAJourPlanPaie MiseAJourPlanPaie { get; set; }
        Boolean IsFromMapper { get; set; }
        UbiDate DateVersionQuerying { get; set; }
    }
}
