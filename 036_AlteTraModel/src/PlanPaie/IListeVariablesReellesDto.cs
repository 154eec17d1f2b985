/*
 * Exposes a get-only UbiList of IVariableReelleDto items.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace AlteTra.Model.PlanPaie
{
    public interface IListeVariablesReellesDto
    {
        UbiList<IVariableReelleDto> Liste { get; }
    }

  
}
