/*
 * Exposes a get-only UbiList of IRubriqueReelleDto items.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace AlteTra.Model.PlanPaie
{
    public interface IListeRubriquesReellesDto
    {
        UbiList<IRubriqueReelleDto> Liste { get; }
    }
}
