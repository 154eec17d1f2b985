/*
 * Describes one version of a sub-risk. It holds ids and references for the sub-risk, its risk and
 * the plan update it belongs to, and it takes MiseAJourPlanPaie from IVersion.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using Sage.Shared.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
	public interface ISousRisqueVersion : IPaieTransactable, IVersion
	{
        Guid IdSousRisque { get; set; }
        Guid IdMiseAJourPlanPaie { get; set; }
        Guid IdRisque { get; set; }
		[Browsable(false)]
		IMiseAJourPlanPaie MiseAJourPlanPaie { get; set; }
		[Browsable(false)]
		ISousRisque SousRisque { get; set; }
		[Browsable(false)]
		IRisque Risque { get; set; }
	}
}
