/*
 * Supplies the colour palette for the WinForms desktop screens, choosing values by the brand in
 * PaieSettings.Marque and, for a few entries, by CstDesign.StyleDLS. The public static fields hold
 * colours computed once: some by field initializers, the rest by the static constructor, which
 * reads the brand and style when the type is first used and does not read them again. The
 * properties instead re-evaluate the brand or style on every get. Many of them return those fields
 * or pass through the private _defaultForeColor and _hoverBackColor helpers, so one edit there
 * changes many controls. GetParentBackColor walks up a control's parent chain to find the first
 * background that is not transparent.
 */
namespace AlteTra.Desktop.Forms.Tools
{
    using AlteTra.Desktop.Main;
    using AlteTra.Orchestra.Model.Administration;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Because the class declares a static constructor, the runtime runs it before the first access
    /// to any static member, so code outside the type never reads these fields before they are
    /// assigned.
    /// </summary>
    internal static class CstColors
    {
        /// <summary>
        /// These fields are not readonly, so any code can overwrite them at run time, and every
        /// property that returns one then reflects the new value.
        /// </summary>
        public static System.Drawing.Color CHARTE_BACKCOLOR_MESSAGE;
        public static System.Drawing.Color CHARTE_FORECOLOR_BUTTON_CLASSIC;
        public static System.Drawing.Color CHARTE_FORECOLOR_MANDATORY;
        public static System.Drawing.Color CHARTE_BACKCOLOR_MANDATORY;
        /// <summary>
        /// Color.Empty is also default(Color), which every field here holds until its initializer
        /// or the static constructor assigns it.
        /// </summary>
        public static System.Drawing.Color EmptyColor;
        /// <summary>
        /// Field initializers run in textual order before the static constructor body, so the
        /// constructor can read them; fields with no initializer stay Color.Empty until the
        /// constructor assigns them.
        /// </summary>
        public static System.Drawing.Color Paie_Office2007CustomColor = System.Drawing.Color.FromArgb(0xd5, 0xd5, 0xd5);
        public static System.Drawing.Color Sage_DarkPurple = System.Drawing.Color.FromArgb(10, 1, 0x2d);
        public static System.Drawing.Color Sage_DarkGreen = System.Drawing.Color.FromArgb(0, 0x7e, 0x60);
        public static System.Drawing.Color Sage_LightGreen = System.Drawing.Color.FromArgb(0xcd, 0xe0, 0xa8);
        public static System.Drawing.Color Sage_LightPurple = System.Drawing.Color.FromArgb(0xc4, 170, 0xce);
        public static System.Drawing.Color Sage_Green = System.Drawing.Color.FromArgb(120, 0x94, 0x40);
        public static System.Drawing.Color Sage_Purple = System.Drawing.Color.FromArgb(0x57, 0x23, 0x81);
        /// <summary>
        /// Assigned only in the static constructor; the PRO branches of the progress bar, window
        /// title and collapsible panel title properties return it.
        /// </summary>
        public static System.Drawing.Color Ciel_Blue;
        /// <summary>
        /// These three fields are assigned again in the static constructor, which runs after the
        /// initializers, so the constructor's values are the ones that stay.
        /// </summary>
        public static System.Drawing.Color DLS_Standard_Bleu = System.Drawing.Color.FromArgb(0, 0x73, 0xc1);
        public static System.Drawing.Color DLS_Down_BleuTresFonce = System.Drawing.Color.FromArgb(0, 0x43, 0x71);
        public static System.Drawing.Color DLS_Standard_Vert = System.Drawing.Color.FromArgb(0, 0x8c, 0x4e);
        /// <summary>
        /// The brand-dependent fields from here down are fixed at type initialization, and their
        /// value for the brand seen then does not change if PaieSettings.Marque changes later.
        /// </summary>
        public static System.Drawing.Color HoverBackColorDLS;
        public static System.Drawing.Color HoverBackColorOngletDLS;
        public static System.Drawing.Color HoverForeColorOngletDLS;
        public static System.Drawing.Color DLS_BleuIntermédiaire;
        public static System.Drawing.Color DLS_Down_VertTresFonce;
        public static System.Drawing.Color DLS_Hover_Onglet;
        public static System.Drawing.Color FondBarreMenuDLS;
        public static System.Drawing.Color BackColorTitrePanelDLS;
        public static System.Drawing.Color ForeColorTitrePanelDLS;
        public static System.Drawing.Color BackColorPanelTabsDLS;
        public static System.Drawing.Color BackColorItemTabsDLS;
        public static System.Drawing.Color FondConteneurZonesSaisieDLS;
        public static System.Drawing.Color FondFenetreUniDLS;
        public static System.Drawing.Color DSL_MandatoryColor;
        public static System.Drawing.Color DLS_Standard_BleuClair;
        public static System.Drawing.Color DLS_Standard_VertTresClair;
        public static System.Drawing.Color DLS_Standard_VertClair;
        public static System.Drawing.Color DLS_Standard_BleuTresClair;
        public static System.Drawing.Color PaieGrilleHeaderBackColorDLS;
        public static System.Drawing.Color PaieGrilleHeaderForeColorDLS;
        public static System.Drawing.Color PaieGrilleSuiviBackColorDLS;
        public static System.Drawing.Color PaieGrilleActionsBackColorDLS;
        public static System.Drawing.Color PaieGrilleGroupeByBoxBackColorDLS;
        public static System.Drawing.Color PaieOngletSelectedBackColorDLS;
        public static System.Drawing.Color PaieOngletHoverForeColorDLS;
        public static System.Drawing.Color PaieCollapsibleTitreLineDLS;
        public static System.Drawing.Color PaieButtonSelectedDLS;
        public static System.Drawing.Color PaieButtonHotStyleDLS;
        public static System.Drawing.Color PaieButtonHoverDLS;
        public static System.Drawing.Color FondConteneurZonesSaisie;
        public static System.Drawing.Color PaieCollapsiblePanel_Titre_ForeColor_StyleTableau;

        /// <summary>
        /// Starts from the control's parent, never the control itself, and recurses upward until a
        /// parent whose BackColor is not Color.Transparent; past the top of the chain it returns
        /// white. Example: a Label in a transparent Panel on a Form with BackColor
        /// SystemColors.Control fails the Panel test, recurses with the Panel and returns
        /// SystemColors.Control. A null control throws NullReferenceException on the first Parent
        /// access.
        /// </summary>
        public static Color GetParentBackColor(Control control)
        {
            //Si le controle n'a pas de parent, on retourne blanc
            if (control.Parent == null)
            {
                return System.Drawing.Color.White;
            }

            // Color equality compares more than the ARGB value, so only the named Transparent
            // colour counts as transparent here; another colour with zero alpha is returned as the
            // background.
            if (control.Parent.BackColor != System.Drawing.Color.Transparent)
            {
                return control.Parent.BackColor;
            }
            else
            {
                return GetParentBackColor(control.Parent);
            }
        }

        /// <summary>
        /// For PRO the caller's colour passes through at every level. For other brands level 2 is
        /// forced to white and any other level, including zero or negative, keeps backColor.
        /// Example: (2, Gray) gives White for SAGE and Gray for PRO; (1, Gray) gives Gray for both.
        /// </summary>
        public static Color GetButtonOngletBackColor(int niveauOnglet, Color backColor)
        {
            if (PaieSettings.Marque == TypeMarque.PRO)
                return backColor;

            if (niveauOnglet == 2)
                backColor = Color.White;

            return backColor;
        }

        /// <summary>
        /// Both branches build a new Color from literals on each get, so it does not depend on the
        /// fields. The PRO value is the same literal that BordureZonesConteneur returns for PRO.
        /// </summary>
        public static Color BordureZonesConteneurDLS
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return System.Drawing.Color.FromArgb(0, 115, 193);
                else
                    return System.Drawing.Color.FromArgb(215, 215, 215);
            }

        }

        public static Color TitrePageBackColorDLS
        {
            get { return System.Drawing.Color.FromArgb(255, 255, 255); }
        }

        /// <summary>
        /// Shares _defaultForeColor with the label, input, grid, ribbon, tab and several button
        /// fore colours, so changing that helper moves all of them together.
        /// </summary>
        public static Color ActiveBorder
        {
            get { return _defaultForeColor; }
        }

        public static Color ErrorBorder
        {
            get { return System.Drawing.Color.Red; }
        }

        /// <summary>
        /// For non-PRO brands the border is the same colour as the uniform window background
        /// FondFenetreUniDLS. TableauBorderColor and the PRO path of
        /// PaieCollapsiblePanel_Titre_Line_StyleTableau reuse this property. The static constructor
        /// calls it only on its PRO branch, which reads no field.
        /// </summary>
        public static Color BordureZonesConteneur
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return FondFenetreUniDLS;
                else
                    return System.Drawing.Color.FromArgb(215, 215, 215);
            }
        }

        /// <summary>
        /// Central fore colour: a literal rebuilt on each get, independent of brand and style.
        /// </summary>
        private static Color _defaultForeColor
        {
            get { return System.Drawing.Color.FromArgb(77, 77, 77); }
        }

        public static Color ForeColor_Label
        {
            get { return _defaultForeColor; }
        }

        public static Color ForeColor_Input
        {
            get { return _defaultForeColor; }
        }

        public static Color ForeColor_CellButton
        {
            get { return _defaultForeColor; }
        }

        /// <summary>
        /// Does not use _defaultForeColor. It is also the non-DLS value of
        /// CHARTE_FORECOLOR_BUTTON_CLASSIC, read once in the static constructor.
        /// </summary>
        public static Color ForeColor_Button
        {
            get { return System.Drawing.Color.FromArgb(10, 10, 10); }
        }

        public static Color ForeColor_Grille
        {
            get { return _defaultForeColor; }
        }

        public static Color DisabledControl_BackColor
        {
            get { return System.Drawing.Color.FromArgb(236, 233, 216); }
        }

        /// <summary>
        /// SystemColors values follow the Windows colour scheme rather than a fixed RGB.
        /// </summary>
        public static Color Disabled_ForeColor
        {
            get { return SystemColors.GrayText; }
        }

        /// <summary>
        /// Resolves through ForeColor_Input to _defaultForeColor.
        /// </summary>
        public static Color TextBox_NormalForeColor
        {
            get { return ForeColor_Input; }
        }

        public static Color TextBox_NormalBackColor
        {
            get { return System.Drawing.Color.FromArgb(255, 255, 255); }
        }

        /// <summary>
        /// Error, modified and default-value fore colours are named colours that do not depend on
        /// brand or style.
        /// </summary>
        public static Color TextBox_ErrorForeColor
        {
            get { return System.Drawing.Color.Red; }
        }

        public static Color TextBox_ErrorBackColor
        {
            get { return System.Drawing.Color.FromArgb(241, 216, 215); }
        }

        public static Color TextBox_ModifiedForeColor
        {
            get { return System.Drawing.Color.Blue; }
        }

        public static Color TextBox_DefaultValueForeColor
        {
            get { return System.Drawing.Color.Green; }
        }

        public static Color TextBox_ReadOnlyBackColor
        {
            get { return System.Drawing.Color.FromArgb(238, 238, 238); }
        }

        public static Color Button_ImageAndLink_ForeColor
        {
            get { return _defaultForeColor; }
        }

        public static Color Button_Big_ForeColor
        {
            get { return _defaultForeColor; }
        }
        public static Color Button_Toolbar_ForeColor
        {
            get { return _defaultForeColor; }
        }

        public static Color Button_ForeColor
        {
            get { return _defaultForeColor; }
        }

        /// <summary>
        /// Non-PRO brands get white for the active button; PRO gets a literal built on each get.
        /// </summary>
        public static Color Button_ActiveBackColor
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return System.Drawing.Color.White;
                else
                    return System.Drawing.Color.FromArgb(66, 169, 64);
            }
        }

        /// <summary>
        /// Routes through _hoverBackColor, which also serves the ribbon and grid-row hover
        /// properties.
        /// </summary>
        public static Color Button_HoverBackColor
        {
            get { return _hoverBackColor; }
        }

        /// <summary>
        /// SAGE, TEST and any other brand share the default branch, which returns HoverBackColorDLS
        /// as it was set at initialization.
        /// </summary>
        public static Color ProgressBar_Color
        {
            get
            {
                switch (PaieSettings.Marque)
                {
                    case TypeMarque.PRO:
                        return Ciel_Blue;

                    case TypeMarque.SAGE:
                    case TypeMarque.TEST:
                    default:
                        return HoverBackColorDLS;
                }
            }
        }

        /// <summary>
        /// A brand value outside PRO, SAGE and TEST yields Color.Empty here, whereas
        /// ProgressBar_Color sends such values to its SAGE branch.
        /// </summary>
        public static Color TitreFenetre_BackColor
        {
            get
            {
                switch (PaieSettings.Marque)
                {
                    case TypeMarque.PRO:
                        return Ciel_Blue;

                    case TypeMarque.SAGE:
                    case TypeMarque.TEST:
                        return Color.White;

                    default:
                        return Color.Empty;
                }
            }
        }

        /// <summary>
        /// For SAGE, any one of the three option flags leads to the StyleDLS test; with no flag set
        /// the result is white. Example: SAGE with EstMarqueOptions_PE true and StyleDLS false
        /// returns the grey literal; with StyleDLS true it returns FondConteneurZonesSaisieDLS.
        /// </summary>
        public static Color TitreFenetreSimple_BackColor
        {
            get
            {
                switch (PaieSettings.Marque)
                {
                    case TypeMarque.PRO:
                        return Ciel_Blue;

                    case TypeMarque.SAGE:
                        if (PaieSettings.EstMarqueOptions_PMEi7 || PaieSettings.EstMarqueOptions_PE || PaieSettings.EstMarqueOptions_ExpertComptable)
                        {
                            if (CstDesign.StyleDLS)
                                return FondConteneurZonesSaisieDLS;
                            else
                                return System.Drawing.Color.FromArgb(156, 156, 156);
                        }
                        return System.Drawing.Color.White;

                    case TypeMarque.TEST:
                        return FondConteneurZonesSaisieDLS;

                    default:
                        return Color.Empty;
                }
            }
        }

        /// <summary>
        /// Uses the same SAGE conditions as TitreFenetreSimple_BackColor: flags with StyleDLS give
        /// black, flags without StyleDLS give white, and no flag gives Sage_Green. TEST returns
        /// FondConteneurZonesSaisieDLS, the field TitreFenetreSimple_BackColor returns for TEST,
        /// and unlisted brands fall back to Sage_Green rather than Color.Empty.
        /// </summary>
        public static Color TitreFenetre_ForeColor
        {
            get
            {
                switch (PaieSettings.Marque)
                {
                    case TypeMarque.PRO:
                        return Color.White;

                    case TypeMarque.SAGE:
                        if (PaieSettings.EstMarqueOptions_PMEi7 || PaieSettings.EstMarqueOptions_PE || PaieSettings.EstMarqueOptions_ExpertComptable)
                        {
                            if (CstDesign.StyleDLS)
                                return Color.Black;
                            else
                                return Color.White;
                        }
                        return Sage_Green;

                    case TypeMarque.TEST:
                        return FondConteneurZonesSaisieDLS;

                    default:
                        return Sage_Green;
                }
            }
        }

        public static Color FondFenetre_GradientStartColor
        {
            get { return Color.White; }
        }

        public static Color FondFenetre_GradientEndColor
        {
            get { return System.Drawing.Color.FromArgb(224, 224, 224); }
        }

        /// <summary>
        /// Non-PRO returns FondFenetreUniDLS, the field BordureZonesConteneur also returns for
        /// non-PRO, so window background and container border share one value there.
        /// </summary>
        public static Color FondFenetre_Uni
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return FondFenetreUniDLS;
                else
                    return System.Drawing.Color.FromArgb(229, 229, 229);
            }
        }

        /// <summary>
        /// Chooses on CstDesign.StyleDLS, read again on each get, rather than on the brand. The DLS
        /// branch returns FondConteneurZonesSaisie, whose value was chosen by brand at type
        /// initialization.
        /// </summary>
        public static Color MultiPage_Titres_BackColor
        {
            get
            {
                if (CstDesign.StyleDLS)
                    return FondConteneurZonesSaisie;
                else
                    return Color.White;
            }
        }

        public static Color MultiPage_Titres_ForeColor
        {
            get
            {
                if (CstDesign.StyleDLS)
                    return Color.Black;
                else
                    return System.Drawing.Color.FromArgb(116, 116, 116);
            }
        }

        /// <summary>
        /// With StyleDLS, selected tab titles get a DLS_Standard_Vert background and, in the next
        /// property, white text; otherwise a literal background and _defaultForeColor text.
        /// </summary>
        public static Color MultiPage_Titres_Selected_BackColor
        {
            get
            {
                if (CstDesign.StyleDLS)
                    return DLS_Standard_Vert;
                else
                    return System.Drawing.Color.FromArgb(227, 239, 255);
            }
        }

        public static Color MultiPage_Titres_Selected_ForeColor
        {
            get
            {
                if (CstDesign.StyleDLS)
                    return Color.White;
                else
                    return _defaultForeColor;
            }
        }

        /// <summary>
        /// Reads neither brand nor style when called, but the field it returns was chosen by brand
        /// when the type initialized.
        /// </summary>
        public static Color MultiPage_Pages_BackColor
        {
            get { return FondConteneurZonesSaisie; }
        }

        /// <summary>
        /// SAGE and the default branch return the same colour; only PRO differs.
        /// </summary>
        public static Color PaieCollapsiblePanel_Titre_ForeColor
        {
            get
            {
                switch (PaieSettings.Marque)
                {
                    case TypeMarque.SAGE:
                        return Color.Black;

                    case TypeMarque.PRO:
                        return Ciel_Blue;

                    default:
                        return Color.Black;
                }
            }
        }

        public static Color PaieCollapsiblePanel_Titre_Line
        {
            get
            {
                switch (PaieSettings.Marque)
                {
                    case TypeMarque.SAGE:
                        return PaieCollapsibleTitreLineDLS;

                    case TypeMarque.PRO:
                        return Ciel_Blue;

                    default:
                        return PaieCollapsibleTitreLineDLS;
                }
            }
        }

        /// <summary>
        /// PRO returns BordureZonesConteneur, that is its PRO literal, instead of the Ciel_Blue
        /// used by PaieCollapsiblePanel_Titre_Line.
        /// </summary>
        public static Color PaieCollapsiblePanel_Titre_Line_StyleTableau
        {
            get
            {
                switch (PaieSettings.Marque)
                {
                    case TypeMarque.SAGE:
                        return PaieCollapsibleTitreLineDLS;

                    case TypeMarque.PRO:
                        return BordureZonesConteneur;

                    default:
                        return PaieCollapsibleTitreLineDLS;
                }
            }
        }

        public static Color PageFiche_Contenu_BackColor
        {
            get { return FondConteneurZonesSaisie; }
        }

        /// <summary>
        /// PRO builds a literal; SAGE and every other brand return HoverBackColorDLS, whatever that
        /// field holds at the time. The static constructor reads this property only on its PRO
        /// branch, so it never depends on HoverBackColorDLS there.
        /// </summary>
        private static Color _hoverBackColor
        {
            get
            {
                switch (PaieSettings.Marque)
                {
                    case TypeMarque.SAGE:
                        return HoverBackColorDLS;

                    case TypeMarque.PRO:
                        return System.Drawing.Color.FromArgb(191, 231, 246);

                    default:
                        return HoverBackColorDLS;
                }
            }
        }

        public static Color PaieOnglet_Niveau1_BackColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// HoverBackColorOngletDLS was copied from _hoverBackColor for PRO and from
        /// DLS_Hover_Onglet for other brands when the type initialized.
        /// </summary>
        public static Color PaieOnglet_HoverBackColor
        {
            get { return HoverBackColorOngletDLS; }
        }

        public static Color PaieOnglet_ForeColor
        {
            get { return _defaultForeColor; }
        }

        public static Color PaieOnglet_HoverForeColor
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return HoverForeColorOngletDLS;
                else
                    return System.Drawing.Color.FromArgb(75, 162, 140);
            }
        }

        /// <summary>
        /// A get-only auto-property: only the static constructor can set it, so unlike the public
        /// fields other code cannot reassign it.
        /// </summary>
        public static Color PaieOnglet_CheckedForeColor { get; }

        public static Color PaieRibbon_CustomColor
        {
            get { return System.Drawing.Color.FromArgb(245, 245, 245); }
        }

        /// <summary>
        /// Non-PRO ribbons are white; PRO uses the same literal as PaieRibbon_CustomColor, built
        /// separately.
        /// </summary>
        public static Color PaieRibbon_BackColor
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return System.Drawing.Color.FromArgb(255, 255, 255);
                else
                    return System.Drawing.Color.FromArgb(245, 245, 245);
            }
        }

        public static Color PaieRibbon_HoverBackColor
        {
            get { return _hoverBackColor; }
        }

        public static Color PaieRibbon_HoverBorderColor
        {
            get { return System.Drawing.Color.FromArgb(207, 234, 207); }
        }

        public static Color PaieRibbon_ForeColorDark
        {
            get { return _defaultForeColor; }
        }

        public static Color PaieRibbon_ForeColorLight
        {
            get { return _defaultForeColor; }
        }

        public static Color PaieRibbon_ForeColor
        {
            get { return _defaultForeColor; }
        }

        public static Color PaieGrille_Row_HoverBackColor
        {
            get { return _hoverBackColor; }
        }

        /// <summary>
        /// Each grid property follows one pattern: non-PRO returns the matching DLS field fixed at
        /// startup, and PRO returns a value chosen on each get.
        /// </summary>
        public static Color PaieGrille_Header_ForeColor
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return PaieGrilleHeaderForeColorDLS;
                else
                    return Color.White;
            }
        }

        public static Color PaieGrille_GroupeByBox_BackColor
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return PaieGrilleGroupeByBoxBackColorDLS;
                else
                    return System.Drawing.Color.FromArgb(244, 244, 244);
            }
        }

        public static Color PaieGrille_Actions_BackColor
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return PaieGrilleActionsBackColorDLS;
                else
                    return System.Drawing.Color.FromArgb(244, 244, 244);
            }
        }

        /// <summary>
        /// The PRO literal is the same one TitrePageBackColor returns for PRO.
        /// </summary>
        public static Color PaieGrille_HeaderBackColor
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return PaieGrilleHeaderBackColorDLS;
                else
                    return System.Drawing.Color.FromArgb(52, 52, 52);
            }
        }

        public static Color PaieGrille_Suivi_BackColor
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return PaieGrilleSuiviBackColorDLS;
                else
                    return System.Drawing.Color.FromArgb(255, 255, 255);
            }
        }

        /// <summary>
        /// PRO gets white here even though FondConteneurZonesSaisie holds a separate PRO value;
        /// every other brand returns that field.
        /// </summary>
        public static Color Conteneur_ZonesSaisie_BackColor
        {
            get
            {
                switch (PaieSettings.Marque)
                {
                    case TypeMarque.PRO:
                        return Color.White;

                    case TypeMarque.SAGE:
                    case TypeMarque.TEST:
                    default:
                        return FondConteneurZonesSaisie;
                }
            }
        }

        public static Color TableauBorderColor
        {
            get { return BordureZonesConteneur; }
        }

        public static Color TableauEnteteForeColor
        {
            get { return _defaultForeColor; }
        }

        public static Color TableauEnteteBackColor
        {
            get { return System.Drawing.Color.FromArgb(245, 245, 245); }
        }

        /// <summary>
        /// Gives the same result as the field PaieCollapsiblePanel_Titre_ForeColor_StyleTableau,
        /// but reads the brand again on each get, while the field keeps the brand seen at
        /// initialization.
        /// </summary>
        public static Color TitreEnteteColor
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return Color.Black;
                else
                    return Color.White;
            }
        }

        public static Color TableauActionsBackColor
        {
            get { return Color.White; }
        }

        public static Color TableauDataBackColor
        {
            get { return Color.White; }
        }

        public static Color TableauDisabledCellBackColor
        {
            get { return System.Drawing.Color.FromArgb(239, 239, 239); }
        }

        /// <summary>
        /// The activity and inactivity periods each pair a literal background with a literal fore
        /// colour, independent of brand and style.
        /// </summary>
        public static Color PeriodeActiviteBackColor
        {
            get { return System.Drawing.Color.FromArgb(208, 240, 208); }
        }

        public static Color PeriodeActiviteForeColor
        {
            get { return System.Drawing.Color.FromArgb(0, 132, 105); }
        }

        public static Color PeriodeInactiviteBackColor
        {
            get { return System.Drawing.Color.FromArgb(197, 197, 244); }
        }

        public static Color PeriodeInactiviteForeColor
        {
            get { return System.Drawing.Color.FromArgb(99, 99, 144); }
        }

        public static Color ControlBackColor
        {
            get { return System.Drawing.Color.Ivory; }
        }

        public static Color FicheBackColor
        {
            get { return Color.White; }
        }

        public static Color SuiviBackColor
        {
            get { return System.Drawing.Color.FromArgb(0xa5, 0xbf, 0xe1); }
        }

        /// <summary>
        /// Non-PRO returns TitrePageBackColorDLS, a white literal; PRO uses the dark literal also
        /// used for PRO grid headers. TitrePageForeColor is white in both cases.
        /// </summary>
        public static Color TitrePageBackColor
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return TitrePageBackColorDLS;
                else
                    return System.Drawing.Color.FromArgb(52, 52, 52);
            }
        }

        public static Color TitrePageForeColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// The same system colour as AvancementSelectedBackColor, so both follow the Windows
        /// scheme.
        /// </summary>
        public static Color FicheBordure
        {
            get { return SystemColors.GradientInactiveCaption; }
        }

        public static Color AssistantBackColor
        {
            get { return Color.White; }
        }

        public static Color LabelsBackColor
        {
            get { return System.Drawing.Color.FromArgb(227, 239, 255); }
        }

        public static Color MainMenuColor
        {
            get { return System.Drawing.Color.FromArgb(103, 92, 83); }
        }

        public static Color PaieMultiPagePanelEnteteBackColor
        {
            get
            {
                if (PaieSettings.Marque != TypeMarque.PRO)
                    return Color.White;
                else
                    return System.Drawing.Color.FromArgb(245, 245, 245);
            }

        }

        public static Color MenuPageBackColor
        {
            get { return Color.White; }
        }

        public static Color MenuItemBackColor
        {
            get { return Color.White; }
        }

        public static Color MenuItemHoverBackColor
        {
            get { return System.Drawing.Color.FromArgb(227, 239, 255); }
        }

        public static Color ListeResumePageBackColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// The same literal as AvancementConteneurBackColor and AvancementBackColor; they are
        /// separate properties, so each can change on its own.
        /// </summary>
        public static Color ListeBackColor
        {
            get { return System.Drawing.Color.FromArgb(238, 236, 234); }
        }

        public static Color ListeBorderColor
        {
            get { return Color.SteelBlue; }
        }

        public static Color ListeActionsBorderColor
        {
            get { return Color.SteelBlue; }
        }

        public static Color ListeActionsBackColor
        {
            get { return System.Drawing.Color.FromArgb(227, 239, 255); }
        }

        public static Color ResumeBackColor
        {
            get { return System.Drawing.Color.FromArgb(227, 239, 255); }
        }

        public static Color HelpBackColor
        {
            get { return System.Drawing.Color.LightGoldenrodYellow; }
        }

        public static Color SplitterColor
        {
            get { return System.Drawing.Color.SteelBlue; }
        }

        public static Color TitreColor
        {
            get { return Color.SteelBlue; }
        }

        public static Color AvancementConteneurBackColor
        {
            get { return System.Drawing.Color.FromArgb(238, 236, 234); }
        }

        public static Color AvancementBackColor
        {
            get { return System.Drawing.Color.FromArgb(238, 236, 234); }
        }

        public static Color AvancementSelectedBackColor
        {
            get { return SystemColors.GradientInactiveCaption; }
        }

        public static Color AvancementForeColor
        {
            get { return System.Drawing.Color.FromArgb(103, 92, 83); }
        }

        public static Color AvancementBorderColor
        {
            get { return System.Drawing.Color.FromArgb(103, 92, 83); }
        }

        /// <summary>
        /// The selected border and the hover background share one literal.
        /// </summary>
        public static Color AvancementSelectedBorderColor
        {
            get { return System.Drawing.Color.FromArgb(220, 252, 92); }
        }

        public static Color AvancementHoverBackColor
        {
            get { return System.Drawing.Color.FromArgb(220, 252, 92); }
        }

        /// <summary>
        /// Unlike most properties here, this tests for PRO directly; non-PRO returns
        /// DLS_Down_VertTresFonce, assigned only in the static constructor.
        /// </summary>
        public static Color BoutonLinkForeColor
        {
            get
            {
                if (PaieSettings.Marque == TypeMarque.PRO)
                    return Color.SteelBlue;
                else
                    return DLS_Down_VertTresFonce;
            }
        }

        public static Color BoutonLinkForeColorDisabled
        {
            get { return SystemColors.GrayText; }
        }

        /// <summary>
        /// Disabled text boxes keep a white background, unlike DisabledControl_BackColor and
        /// TextBox_ReadOnlyBackColor, which return other literals.
        /// </summary>
        public static Color TextBoxBackColorDisabled
        {
            get { return Color.White; }
        }

        public static Color TextBoxForeColorDisabled
        {
            get { return System.Drawing.Color.FromArgb(127, 157, 185); }
        }

        public static Color TextBoxForeColorLabel
        {
            get { return System.Drawing.Color.FromArgb(103, 92, 83); }
        }

        public static Color CheckBoxForeColorDisabled
        {
            get { return System.Drawing.Color.FromArgb(202, 200, 187); }
        }

        public static Color LabelColor
        {
            get { return Color.SteelBlue; }
        }

        /// <summary>
        /// Runs once and captures PaieSettings.Marque and CstDesign.StyleDLS as they are at that
        /// moment. If the brand or style is set later, these fields keep the old choice while the
        /// properties follow the new one. Statement order matters because later assignments read
        /// fields assigned earlier.
        /// </summary>
        static CstColors()
        {
            CstColors.CHARTE_BACKCOLOR_MESSAGE = System.Drawing.Color.FromArgb(0, 0x77, 0x76);
            // StyleDLS is read only once here. ForeColor_Button returns a literal and reads no
            // field, so its value does not depend on initialization order.
            CstColors.CHARTE_FORECOLOR_BUTTON_CLASSIC = CstDesign.StyleDLS ? System.Drawing.Color.FromArgb(0, 0x67, 0x38) : ForeColor_Button;
            CstColors.CHARTE_FORECOLOR_MANDATORY = Color.Black;
            CstColors.CHARTE_BACKCOLOR_MANDATORY = System.Drawing.Color.FromArgb(0xe1, 0xf2, 0xe8);
            CstColors.Ciel_Blue = System.Drawing.Color.FromArgb(0x5e, 0xbc, 0xe2);
            CstColors.EmptyColor = Color.Empty;
            CstColors.FondConteneurZonesSaisieDLS = System.Drawing.Color.FromArgb(0xf2, 0xf5, 0xf6);
            CstColors.FondFenetreUniDLS = System.Drawing.Color.FromArgb(0xf2, 0xf5, 0xf6);
            CstColors.FondBarreMenuDLS = System.Drawing.Color.FromArgb(0xff, 0xff, 0xff);
            // On PRO this calls BordureZonesConteneur, whose PRO branch returns a literal. On
            // other brands the property is not called, so no field that is still unassigned gets
            // read.
            CstColors.BackColorTitrePanelDLS = ((PaieSettings.Marque == TypeMarque.PRO)) ? CstColors.BordureZonesConteneur : System.Drawing.Color.FromArgb(0xff, 0xff, 0xff);
            CstColors.ForeColorTitrePanelDLS = System.Drawing.Color.FromArgb(0xf2, 0xf5, 0xf6);
            // BackColorItemTabsDLS reads BackColorPanelTabsDLS, which reads FondBarreMenuDLS; keep
            // these lines after it, or they copy Color.Empty. For PRO the panel is Transparent and
            // the item takes MenuItemHoverBackColor's literal.
            CstColors.BackColorPanelTabsDLS = (PaieSettings.Marque == TypeMarque.PRO) ? Color.Transparent : CstColors.FondBarreMenuDLS;
            CstColors.BackColorItemTabsDLS = (PaieSettings.Marque == TypeMarque.PRO) ? CstColors.MenuItemHoverBackColor : CstColors.BackColorPanelTabsDLS;
            CstColors.DLS_Hover_Onglet = (PaieSettings.Marque != TypeMarque.PRO) ? System.Drawing.Color.FromArgb(0, 0x4d, 0x2a) : System.Drawing.Color.FromArgb(0, 0x5b, 0x99);
            // These repeat the values of the fields' initializers; this body runs after them, so
            // these lines decide the final values.
            CstColors.DLS_Standard_Vert = System.Drawing.Color.FromArgb(0, 0x8c, 0x4e);
            CstColors.DLS_Standard_Bleu = System.Drawing.Color.FromArgb(0, 0x73, 0xc1);
            CstColors.DLS_Down_BleuTresFonce = System.Drawing.Color.FromArgb(0, 0x43, 0x71);
            CstColors.DLS_Down_VertTresFonce = System.Drawing.Color.FromArgb(0, 0x26, 0x10);
            CstColors.DLS_Standard_BleuClair = System.Drawing.Color.FromArgb(0xe3, 0xef, 0xff);
            CstColors.DLS_Standard_VertClair = System.Drawing.Color.FromArgb(0x6f, 0xf3, 0xa3);
            CstColors.DLS_Standard_VertTresClair = System.Drawing.Color.FromArgb(0xe1, 0xf2, 0xe8);
            CstColors.DLS_Standard_BleuTresClair = System.Drawing.Color.FromArgb(0xcc, 0xe4, 0xf4);
            CstColors.DLS_BleuIntermédiaire = System.Drawing.Color.FromArgb(0x7f, 0xbb, 0xe3);
            // Reads the clear green and clear blue assigned just above; moving it before them
            // would store Color.Empty.
            CstColors.DSL_MandatoryColor = (PaieSettings.Marque != TypeMarque.PRO) ? CstColors.DLS_Standard_VertTresClair : CstColors.DLS_Standard_BleuClair;
            CstColors.HoverBackColorDLS = (PaieSettings.Marque != TypeMarque.PRO) ? System.Drawing.Color.FromArgb(0xc6, 0xc6, 0xc6) : System.Drawing.Color.FromArgb(0xcc, 0xe4, 0xf4);
            // Reads _hoverBackColor only for PRO, where it returns a literal; for other brands it
            // copies DLS_Hover_Onglet, assigned above.
            CstColors.HoverBackColorOngletDLS = (PaieSettings.Marque == TypeMarque.PRO) ? CstColors._hoverBackColor : CstColors.DLS_Hover_Onglet;
            CstColors.HoverForeColorOngletDLS = System.Drawing.Color.FromArgb(0xff, 0xff, 0xff);
            CstColors.PaieOngletSelectedBackColorDLS = (PaieSettings.Marque != TypeMarque.PRO) ? CstColors.DLS_Standard_Vert : CstColors.DLS_Standard_Bleu;
            CstColors.PaieOngletHoverForeColorDLS = Color.White;
            // Assigns the get-only auto-property and reads PaieOngletHoverForeColorDLS, so it must
            // stay after the previous line.
            CstColors.PaieOnglet_CheckedForeColor = (PaieSettings.Marque == TypeMarque.PRO) ? System.Drawing.Color.FromArgb(0, 0x7f, 100) : CstColors.PaieOngletHoverForeColorDLS;
            // Copies FondFenetreUniDLS as it is now. Color is a struct, so a later assignment to
            // FondFenetreUniDLS does not update these two fields.
            CstColors.PaieGrilleSuiviBackColorDLS = CstColors.FondFenetreUniDLS;
            CstColors.PaieGrilleActionsBackColorDLS = CstColors.FondFenetreUniDLS;
            CstColors.PaieGrilleHeaderBackColorDLS = System.Drawing.Color.FromArgb(0, 0x1a, 0x1a);
            CstColors.PaieGrilleHeaderForeColorDLS = Color.White;
            CstColors.PaieGrilleGroupeByBoxBackColorDLS = System.Drawing.Color.FromArgb(0xf2, 0xf5, 0xf6);
            // Copies DLS_Standard_Vert as assigned above, so a later change to DLS_Standard_Vert
            // does not reach it.
            CstColors.PaieCollapsibleTitreLineDLS = CstColors.DLS_Standard_Vert;
            CstColors.PaieButtonSelectedDLS = (PaieSettings.Marque != TypeMarque.PRO) ? System.Drawing.Color.FromArgb(0, 0x83, 0x47) : System.Drawing.Color.FromArgb(0, 0x73, 0xc1);
            CstColors.PaieButtonHotStyleDLS = Color.Black;
            CstColors.PaieButtonHoverDLS = System.Drawing.Color.FromArgb(0, 0x5f, 160);
            // PRO gets its own literal; other brands copy FondConteneurZonesSaisieDLS. The
            // MultiPage, page and container properties that return this field therefore inherit
            // the brand seen here.
            CstColors.FondConteneurZonesSaisie = ((PaieSettings.Marque == TypeMarque.PRO)) ? System.Drawing.Color.FromArgb(250, 250, 250) : CstColors.FondConteneurZonesSaisieDLS;
            CstColors.PaieCollapsiblePanel_Titre_ForeColor_StyleTableau = ((PaieSettings.Marque == TypeMarque.PRO)) ? Color.White : Color.Black;
        }
    }
}
