/*
 * Minimal settable Code and Libelle pair shared by generic DTOs.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Outils
{
    public interface IZoomGeneriqueDto
    {
        string Code { get; set; }
        string Libelle { get; set; }
    }
}
