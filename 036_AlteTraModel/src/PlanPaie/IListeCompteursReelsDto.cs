/*
 * Exposes a get-only UbiList of ICompteurReelDto items.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace AlteTra.Model.PlanPaie
{
    public interface IListeCompteursReelsDto
    {
         UbiList<ICompteurReelDto> Liste { get; }
    }

    
}
