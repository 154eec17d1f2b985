/*
 * Declares a grid type that adds nothing to the selection grid it inherits from
 * PaieGrilleSelection.
 */
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.CICE.Tools
{
    class CICEEtablissementGrille : PaieGrilleSelection
    {
    }
}
