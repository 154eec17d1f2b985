/*
 * Declares part of the CICERapport ribbon page: the identifiers of its link actions and two static
 * colours, one for totals and one for realised values, each chosen from two RGB triplets depending
 * on CstDesign.StyleDLS.
 */
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model;
using AlteTra.MutualisationAgent;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
    internal partial class CICERapport : PaieRibbonPage
    {
        /// <summary>
        /// Values run from 0 to 6 with no gaps.
        /// </summary>
        private enum _linkActions
        {
            Vue_RealiseCumule = 0, // Exceptionnellement on utilise 0, il commence à 0 pour un Ribbon
            Vue_SimulationCumule = 1,
            Aide_DeclarationURSSAF = 2,
            Aide_Dispositif = 3,
            Aide_Prefinancement = 4,
            Edtion_RealiseGlobale = 5,
            Edition_SimulationGlobale = 6
        }

        /// <summary>
        /// Both colours are computed once, when the type is initialised, so a later change to
        /// StyleDLS does not change them.
        /// </summary>
        private static readonly Color _couleurTotaux = AlteTra.Desktop.Forms.Tools.CstDesign.StyleDLS ? Color.FromArgb(225, 242, 232) : Color.FromArgb(255, 255, 235);
        private static readonly Color _couleurRealise = AlteTra.Desktop.Forms.Tools.CstDesign.StyleDLS ? Color.FromArgb(241, 244, 232) : Color.FromArgb(239, 246, 255);
    }
}
