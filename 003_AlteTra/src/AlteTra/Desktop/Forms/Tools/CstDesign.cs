/*
 * Holds the shared layout values used when placing controls on forms: font sizes, visual styles
 * for the grid and combo controls, and fixed window and toolbar button sizes. They are all static
 * fields, so every form reads the same values, and an assignment at run time changes them for
 * every later reader. The font-name properties and StyleDLS are instead computed on each read from
 * PaieSettings.Marque, so they follow the brand in force when a form reads them: Bijoub gets
 * Tahoma, every other brand gets Segoe UI.
 */
using AlteTra.Desktop.Main;

namespace AlteTra.Desktop.Forms.Tools
{
    //
    // Classe contenant les constantes d'éléments graphiques utilisé dans les paramètres d'insertion des
    // contrôles dans les form
    //
    internal static class CstDesign
    {
        //----------------------------------------------------------------------------
        // Constantes
        //----------------------------------------------------------------------------
        #region Constantes

        //
        // FontSize
        //
        internal static float FontSize_PageTexte = 11;
        /// <summary>
        /// Each size has a matching FontName_ property below except FontSize_Cell and
        /// FontSize_ItalicDate, which have no brand-dependent font name here.
        /// </summary>
        internal static float FontSize_LinkButton = 9;
        internal static float FontSize_Button = 9;
        internal static float FontSize_BigButton = 10;
        internal static float FontSize_Label = 9;
        internal static float FontSize_Input = 9;
        internal static float FontSize_Grille = 8;
        /// <summary>
        /// The window title at 13 is the largest size, and the italic date label at 6 the smallest.
        /// </summary>
        internal static float FontSize_TitreFenetre = 13;
        internal static float FontSize_TitreCollapsiblePanel = 11;
        internal static float FontSize_Cell = 8;
        internal static float FontSize_ItalicDate = 6; // Lib date en italique au-dessus de la combobox



        //
        // Style des composants
        //
        // Combobox
        internal static Janus.Windows.UI.VisualStyle StylePaieCBEnum = Janus.Windows.UI.VisualStyle.Office2010;
        // Grille
        internal static Janus.Windows.GridEX.VisualStyle StylePaieGrille = Janus.Windows.GridEX.VisualStyle.Office2003;
        // Combobox liste
        internal static Janus.Windows.GridEX.VisualStyle StylePaieCBListe = Janus.Windows.GridEX.VisualStyle.Office2007;
        // CheckedComboBox
        internal static Janus.Windows.GridEX.VisualStyle StylePaieCheckedComboBox = Janus.Windows.GridEX.VisualStyle.Office2007;
        // Textbox
        internal static Janus.Windows.GridEX.VisualStyle StylePaieTextBox = Janus.Windows.GridEX.VisualStyle.Office2007;
        // Combobox Calendar
        internal static Janus.Windows.CalendarCombo.VisualStyle StylePaieCBDate = Janus.Windows.CalendarCombo.VisualStyle.Office2007;


        // MDI FORM
        internal static int MainFormWidth = 1000;  // Fenetre principale
        /// <summary>
        /// Inner MDI forms are 10 narrower and 20 shorter than the main window: 990x740 inside
        /// 1000x760.
        /// </summary>
        internal static int MainFormHeight = 760;
        internal static int InnerFormWidth = 990; // Les fenetre MDI dedans
        internal static int InnerFormHeight = 740;

        // MDI FORM pour la DSN
        internal static int DSN_MainFormWidth = 1180;  // Fenetre principale
        internal static int DSN_MainFormHeight = 700;
        /// <summary>
        /// Computed once, when the type is initialized; static initializers run in textual order,
        /// so the DSN main fields are already set here. Width is 1180 and height 700 + 40 = 740, so
        /// DSN assistant forms are 40 taller than the DSN main window, and later assignments to the
        /// DSN main fields do not update these two.
        /// </summary>
        internal static int DSNAssistant_InnerFormWidth = DSN_MainFormWidth; // Les fenetres MDI dedans
        internal static int DSNAssistant_InnerFormHeight = DSN_MainFormHeight + 40;

        // Toolbar Button
        internal static int ToolbarButtonWidth = 30;
        internal static int ToolbarButtonHeight = 23;

        #endregion Constantes

        //----------------------------------------------------------------------------
        // Propriétés calculées
        //----------------------------------------------------------------------------
        #region Propriétés Calculées

        internal static string FontName_PageTexte
        {
            // Reads PaieSettings.Marque on every call with no caching, so the result depends on
            // the brand at the moment of the call.
            get
            {
                if (PaieSettings.Marque != AlteTra.Orchestra.Model.Administration.TypeMarque.Bijoub)
                {
                    return "Segoe UI";
                }
                else
                {
                    return "Tahoma";
                }
            }
        }
        /// <summary>
        /// Same rule as FontName_PageTexte; all nine font-name properties repeat it, so changing
        /// the font for a brand means editing each of them.
        /// </summary>
        internal static string FontName_LinkButton
        {
            get
            {
                if (PaieSettings.Marque != AlteTra.Orchestra.Model.Administration.TypeMarque.Bijoub)
                {
                    return "Segoe UI";
                }
                else
                {
                    return "Tahoma";
                }
            }
        }
        internal static string FontName_Button
        {
            get
            {
                if (PaieSettings.Marque != AlteTra.Orchestra.Model.Administration.TypeMarque.Bijoub)
                {
                    return "Segoe UI";
                }
                else
                {
                    return "Tahoma";
                }
            }
        }
        internal static string FontName_BigButton
        {
            get
            {
                if (PaieSettings.Marque != AlteTra.Orchestra.Model.Administration.TypeMarque.Bijoub)
                {
                    return "Segoe UI";
                }
                else
                {
                    return "Tahoma";
                }
            }
        }
        internal static string FontName_Label
        {
            get
            {
                if (PaieSettings.Marque != AlteTra.Orchestra.Model.Administration.TypeMarque.Bijoub)
                {
                    return "Segoe UI";
                }
                else
                {
                    return "Tahoma";
                }
            }
        }
        internal static string FontName_Input
        {
            get
            {
                if (PaieSettings.Marque != AlteTra.Orchestra.Model.Administration.TypeMarque.Bijoub)
                {
                    return "Segoe UI";
                }
                else
                {
                    return "Tahoma";
                }
            }
        }
        internal static string FontName_Grille
        {
            get
            {
                if (PaieSettings.Marque != AlteTra.Orchestra.Model.Administration.TypeMarque.Bijoub)
                {
                    return "Segoe UI";
                }
                else
                {
                    return "Tahoma";
                }
            }
        }
        internal static string FontName_TitreFenetre
        {
            get
            {
                if (PaieSettings.Marque != AlteTra.Orchestra.Model.Administration.TypeMarque.Bijoub)
                {
                    return "Segoe UI";
                }
                else
                {
                    return "Tahoma";
                }
            }
        }
        internal static string FontName_TitreCollapsiblePanel
        {
            get
            {
                if (PaieSettings.Marque != AlteTra.Orchestra.Model.Administration.TypeMarque.Bijoub)
                {
                    return "Segoe UI";
                }
                else
                {
                    return "Tahoma";
                }
            }
        }

        /// <summary>
        /// True exactly when the font-name properties return Segoe UI, that is for every brand
        /// except Bijoub.
        /// </summary>
        public static bool StyleDLS => PaieSettings.Marque != AlteTra.Orchestra.Model.Administration.TypeMarque.Bijoub;

        #endregion Propriétés Calculées
    }
}
