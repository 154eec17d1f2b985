/*
 * Builds and caches the Image objects used by the desktop forms, choosing between the Charte,
 * CharteSage and CharteCiel resources. Each property checks its own private static field, fills it
 * on first read and returns that same instance from then on. Brand-dependent properties switch on
 * Main.PaieSettings.Marque, so Main.PaieSettings must be set before the first read. A non-null
 * image, once cached, is never replaced, so a brand change after that read is not seen. The other
 * properties turn CstIcons icons into bitmaps, some resized to 16x16 on the way.
 */
using System.Drawing;

namespace AlteTra.Desktop.Forms.Tools
{
// ReSharper disable InconsistentNaming
    /// <summary>
    /// Fonctions qui retournent les images stockées dans ce projet ou dans AlteTra.Desktop et AlteTra.Desktop.Images
    /// </summary>
    static class CstImages
    {
        #region Bkg_TitreFenetre
        /// <summary>
        /// Cache for the title background; it stays null until a brand yields an image.
        /// </summary>
        private static Image _bkg_TitreFenetre;
        public static Image Bkg_TitreFenetre
        {
            get
            {
                // A null result is never cached: for BRIDATO, PRIVIVAN and the CIEL option brands
                // the switch runs again on every read and keeps returning null, so callers must
                // accept a missing title background.
                if (_bkg_TitreFenetre == null)
                {
                    // For CIEL the image is chosen only when none of the PMEi7, PE and
                    // ExpertComptable option flags is set; for example, CIEL with PE set gives
                    // null.
                    switch (Main.PaieSettings.Marque)
                    {
                        case AlteTra.Orchestra.Model.Administration.TypeMarque.BRIDATO: _bkg_TitreFenetre = null; break;
                        case AlteTra.Orchestra.Model.Administration.TypeMarque.CIEL: if (Main.PaieSettings.EstMarqueOptions_PMEi7 || Main.PaieSettings.EstMarqueOptions_PE || Main.PaieSettings.EstMarqueOptions_ExpertComptable) _bkg_TitreFenetre = null; else _bkg_TitreFenetre = Charte.Shapes_small; break;
                        case AlteTra.Orchestra.Model.Administration.TypeMarque.PRIVIVAN: _bkg_TitreFenetre = null; break;
                        // Any brand not named in the cases above gets Charte.Shapes_small, and
                        // that value is cached for all later reads.
                        default: _bkg_TitreFenetre = Charte.Shapes_small; break;
                    }
                }
                return _bkg_TitreFenetre;
            }
        }
        #endregion

        #region Bkg_FondFenetre
        /// <summary>
        /// Cache for the window background, taken from CharteSage.Shapes rather than from Charte
        /// like the title background.
        /// </summary>
        private static Image _bkg_FondFenetre;
        public static Image Bkg_FondFenetre
        {
            get
            {
                if (_bkg_FondFenetre == null)
                {
                    // The brand choice here differs from Bkg_TitreFenetre for PRIVIVAN, so the two
                    // backgrounds cannot be assumed to be present together.
                    switch (Main.PaieSettings.Marque)
                    {
                        case AlteTra.Orchestra.Model.Administration.TypeMarque.BRIDATO: _bkg_FondFenetre = null; break;
                        // CIEL with none of the three option flags set gets the Sage Shapes image;
                        // with any one of them set it gets null, which is not cached.
                        case AlteTra.Orchestra.Model.Administration.TypeMarque.CIEL: if (Main.PaieSettings.EstMarqueOptions_PMEi7 || Main.PaieSettings.EstMarqueOptions_PE || Main.PaieSettings.EstMarqueOptions_ExpertComptable) _bkg_FondFenetre = null; else _bkg_FondFenetre = AlteTra.Desktop.Images.CharteSage.CharteSage.Shapes; break;
                        // For PRIVIVAN the field is assigned only when ExpertComptable is set, and
                        // then to null, so this brand always yields null and the check above
                        // repeats on every read.
                        case AlteTra.Orchestra.Model.Administration.TypeMarque.PRIVIVAN: if (Main.PaieSettings.EstMarqueOptions_ExpertComptable) _bkg_FondFenetre = null; break;
                        // Every brand not listed above, like the default of the title background,
                        // gets an image here and caches it.
                        default: _bkg_FondFenetre = AlteTra.Desktop.Images.CharteSage.CharteSage.Shapes; break;
                    }
                }
                return _bkg_FondFenetre;
            }
        }
        #endregion
        
        #region ImgCollapsedPanel
        /// <summary>
        /// Cache for the collapsed-panel arrow; once filled it is never reset.
        /// </summary>
        private static Image _imgCollapsedPanel;
        public static Image ImgCollapsedPanel
        {
            get
            {
                if (_imgCollapsedPanel == null)
                {
                    switch (Main.PaieSettings.Marque)
                    {
                        // BRIDATO takes the Ciel variant; every other brand, CIEL included, takes
                        // the Sage variant.
                        case AlteTra.Orchestra.Model.Administration.TypeMarque.BRIDATO: _imgCollapsedPanel = Charte.CollapsedPanel_Ciel; break;
                        default: _imgCollapsedPanel = Charte.CollapsedPanel_Sage; break;
                    }
                }
                return _imgCollapsedPanel;
            }
        }
        #endregion

        #region ImgExpandPanel
        private static Image _imgExpandPanel;
        public static Image ImgExpandPanel
        {
            get
            {
                if (_imgExpandPanel == null)
                {
                    switch (Main.PaieSettings.Marque)
                    {
                        // Uses the same brand rule as ImgCollapsedPanel, so a collapse and expand
                        // pair always comes from the same chart.
                        case AlteTra.Orchestra.Model.Administration.TypeMarque.BRIDATO: _imgExpandPanel = Charte.ExpandPanel_Ciel; break;
                        default: _imgExpandPanel = Charte.ExpandPanel_Sage; break;
                    }
                }
                return _imgExpandPanel;
            }
        }
        #endregion

        #region ImgCollapsedPanel_Blanc
        private static Image _imgCollapsedPanel_Blanc;
        public static Image ImgCollapsedPanel_Blanc
        {
            get
            {
                if (_imgCollapsedPanel_Blanc == null)
                {
                    // The switch has only a default branch, so every brand gets the white Sage
                    // image and the Marque value does not change the result.
                    switch (Main.PaieSettings.Marque)
                    {
                        default: _imgCollapsedPanel_Blanc = Desktop.Images.CharteSage.CharteSage.CollapsedPanel_Blanc; break;
                    }
                }
                return _imgCollapsedPanel_Blanc;
            }
        }
        #endregion

        #region ImgExpandPanel_Blanc
        private static Image _imgExpandPanel_Blanc;
        public static Image ImgExpandPanel_Blanc
        {
            get
            {
                if (_imgExpandPanel_Blanc == null)
                {
                    // As with ImgCollapsedPanel_Blanc, only the default branch exists, so the
                    // brand is read but ignored.
                    switch (Main.PaieSettings.Marque)
                    {
                        default: _imgExpandPanel_Blanc = Desktop.Images.CharteSage.CharteSage.ExpandPanel_Blanc; break;
                    }
                }
                return _imgExpandPanel_Blanc;
            }
        }
        #endregion

        #region ImgPuce
        private static Image _imgPuce;
        public static Image ImgPuce
        {
            get
            {
                if (_imgPuce == null)
                {
                    switch (Main.PaieSettings.Marque)
                    {
                        // Same brand rule as the panel arrows: only BRIDATO gets the Ciel bullet.
                        case AlteTra.Orchestra.Model.Administration.TypeMarque.BRIDATO: _imgPuce = Charte.Puce_Ciel; break;
                        default: _imgPuce = Charte.Puce_Sage; break;
                    }
                }
                return _imgPuce;
            }
        }
        #endregion

        #region Waiting
        private static Image _waiting;
        public static Image Waiting
        {
            get
            {
                if (_waiting == null)
                {
                    // Independent of the brand: every brand gets the Sage waiting image.
                    _waiting = Desktop.Images.CharteSage.CharteSage.Waiting;
                }
                return _waiting;
            }
        }
        #endregion

        #region ParametrageCalculs
        private static Image _parametrageCalculs_16x16;
        public static Image ParametrageCalculs
        {
            get
            {
                // Asks the Icon constructor for the 16x16 version of CstIcons.ParametrageCalculs,
                // then converts it to a bitmap; only the bitmap is kept, the intermediate Icon is
                // not stored.
                if (_parametrageCalculs_16x16 == null)
                    _parametrageCalculs_16x16 = new Icon(CstIcons.ParametrageCalculs, new Size(16, 16)).ToBitmap();
                return _parametrageCalculs_16x16;
            }
        }
        #endregion

        #region ChoixColonnes
        private static Image _choixColonnes_16x16;
        public static Image ChoixColonnes
        {
            get
            {
                // Same 16x16 icon-to-bitmap conversion as ParametrageCalculs, applied to
                // CstIcons.ChoixColonnes.
                if (_choixColonnes_16x16 == null)
                    _choixColonnes_16x16 = new Icon(CstIcons.ChoixColonnes, new Size(16, 16)).ToBitmap();
                return _choixColonnes_16x16;
            }
        }
        #endregion

        #region DADSU_VueSimplifiee
        private static Image _DADSU_VueSimplifiee_16x16;
        public static Image DADSU_VueSimplifiee
        {
            get
            {
                // Same 16x16 icon-to-bitmap conversion, applied to CstIcons.DADSU_VueSimplifiee.
                if (_DADSU_VueSimplifiee_16x16 == null)
                    _DADSU_VueSimplifiee_16x16 = new Icon(CstIcons.DADSU_VueSimplifiee, new Size(16, 16)).ToBitmap();
                return _DADSU_VueSimplifiee_16x16;
            }
        }
        #endregion

        #region Erreur
        private static Image _erreur_16x16;
        public static Image Erreur
        {
            get
            {
                // Converted as is with no resize, so the bitmap size is whatever
                // CstIcons.Erreur_16x16 holds.
                if (_erreur_16x16 == null)
                    _erreur_16x16 = CstIcons.Erreur_16x16.ToBitmap();
                return _erreur_16x16;
            }
        }
        #endregion

        #region Verrouille
        private static Image _verrouille_16x16;
        public static Image Verrouille
        {
            get
            {
                // Direct conversion with no resize, like Erreur.
                if (_verrouille_16x16 == null)
                    _verrouille_16x16 = CstIcons.Verrouille_16x16.ToBitmap();
                return _verrouille_16x16;
            }
        }
        #endregion

        #region Deverrouille
        private static Image _deverrouille_16x16;
        public static Image Deverrouille
        {
            get
            {
                // Direct conversion with no resize, paired with Verrouille.
                if (_deverrouille_16x16 == null)
                    _deverrouille_16x16 = CstIcons.Deverrouille_16x16.ToBitmap();
                return _deverrouille_16x16;
            }
        }
        #endregion

        #region Suivant_24x17
        private static Image _suivant_24x17;
        public static Image Suivant_24x17
        {
            get
            {
                // Suivant, SuivantHot and SuivantGrise are three separate cached bitmaps, each
                // converted without resizing from the CstIcons member of the same name.
                if (_suivant_24x17 == null)
                    _suivant_24x17 = CstIcons.Suivant_24x17.ToBitmap();
                return _suivant_24x17;
            }
        }
        #endregion

        #region SuivantHot_24x17
        private static Image _suivantHot_24x17;
        public static Image SuivantHot_24x17
        {
            get
            {
                if (_suivantHot_24x17 == null)
                    _suivantHot_24x17 = CstIcons.SuivantHot_24x17.ToBitmap();
                return _suivantHot_24x17;
            }
        }
        #endregion

        #region SuivantGrise_24x17
        private static Image _suivantGrise_24x17;
        public static Image SuivantGrise_24x17
        {
            get
            {
                if (_suivantGrise_24x17 == null)
                    _suivantGrise_24x17 = CstIcons.SuivantGrise_24x17.ToBitmap();
                return _suivantGrise_24x17;
            }
        }
        #endregion

        #region Precedent_24x17
        private static Image _precedent_24x17;
        public static Image Precedent_24x17
        {
            get
            {
                // Precedent, PrecedentHot and PrecedentGrise follow the same pattern as the
                // Suivant images.
                if (_precedent_24x17 == null)
                    _precedent_24x17 = CstIcons.Precedent_24x17.ToBitmap();
                return _precedent_24x17;
            }
        }
        #endregion

        #region PrecedentHot_24x17
        private static Image _precedentHot_24x17;
        public static Image PrecedentHot_24x17
        {
            get
            {
                if (_precedentHot_24x17 == null)
                    _precedentHot_24x17 = CstIcons.PrecedentHot_24x17.ToBitmap();
                return _precedentHot_24x17;
            }
        }
        #endregion

        #region PrecedentGrise_24x17
        private static Image _precedentGrise_24x17;
        public static Image PrecedentGrise_24x17
        {
            get
            {
                if (_precedentGrise_24x17 == null)
                    _precedentGrise_24x17 = CstIcons.PrecedentGrise_24x17.ToBitmap();
                return _precedentGrise_24x17;
            }
        }
        #endregion

        #region Selectionne_16x16
        private static Image _selectionne_16x16;
        public static Image Selectionne_16x16
        {
            get
            {
                // Direct conversion with no resize, like the other *_16x16 icons.
                if (_selectionne_16x16 == null)
                    _selectionne_16x16 = CstIcons.Selectionne_16x16.ToBitmap(); 
                return _selectionne_16x16;
            }
        }
        #endregion

        #region Bkg_SageUpdate
        /// <summary>
        /// Cache for the update background; filled once from either the Ciel or the Sage chart.
        /// </summary>
        private static Image _bkg_SageUpdate;
        public static Image Bkg_SageUpdate
        {
            get
            {
                if (_bkg_SageUpdate == null)
                {
                    switch (Main.PaieSettings.Marque)
                    {
                        // Only BRIDATO uses the Ciel update image; every other brand uses the
                        // Sage one.
                        case AlteTra.Orchestra.Model.Administration.TypeMarque.BRIDATO: _bkg_SageUpdate = Desktop.Images.CharteCiel.CharteCiel.SageUpdateImage; break;
                        default: _bkg_SageUpdate = Desktop.Images.CharteSage.CharteSage.SageUpdateImage; break;
                    }
                }
                return _bkg_SageUpdate;
            }
        }
        #endregion
    }
// ReSharper restore InconsistentNaming
}
