using System.Drawing;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Every method returns a new Font. Font is IDisposable, so the caller owns and disposes what
    /// it receives.
    /// </summary>
    internal static class PaieFontHelper
    {
        #region New Font

        /// <summary>
        ///     New Font Paie de Titre
        /// </summary>
        /// <returns></returns>
        internal static Font NewPaieFont_TitreFenetre()
        {
            // Sizes from CstDesign are read as points.
            return new Font(CstDesign.FontName_TitreFenetre, CstDesign.FontSize_TitreFenetre, FontStyle.Regular, GraphicsUnit.Point);
        }

        /// <summary>
        ///     New Font Paie de Titre
        /// </summary>
        /// <returns></returns>
        internal static Font NewPaieFont_TitreCollapsiblePanel()
        {
            // Standard size. The float overload lets callers choose another size.
            return NewPaieFont_TitreCollapsiblePanel(CstDesign.FontSize_TitreCollapsiblePanel);
        }

        /// <summary>
        ///     New Font Paie de Titre
        /// </summary>
        /// <returns></returns>
        internal static Font NewPaieFont_TitreCollapsiblePanel(float size)
        {
            return new Font(CstDesign.FontName_TitreCollapsiblePanel, size, FontStyle.Regular, GraphicsUnit.Point);
        }

        /// <summary>
        ///     New Font Paie de Label
        /// </summary>
        /// <returns></returns>
        internal static Font NewPaieFont_Label()
        {
            return NewPaieFont_Label(CstDesign.FontSize_Label, FontStyle.Regular);
        }

        /// <summary>
        ///     New Font Paie de Label
        /// </summary>
        /// <returns></returns>
        internal static Font NewPaieFont_Label(float size, FontStyle style)
        {
            return new Font(CstDesign.FontName_Label, size, style, GraphicsUnit.Point);
        }

        /// <summary>
        ///     New Font Paie de Label
        /// </summary>
        /// <returns></returns>
        internal static Font NewPaieFont_Label(FontStyle style)
        {
            return NewPaieFont_Label(CstDesign.FontSize_Label, style);
        }

        /// <summary>
        ///     New Font Paie d'Input
        /// </summary>
        /// <returns></returns>
        internal static Font NewPaieFont_Input()
        {
            return new Font(CstDesign.FontName_Input, CstDesign.FontSize_Input, FontStyle.Regular, GraphicsUnit.Point);
        }

        /// <summary>
        ///     New Font Paie de bouton
        /// </summary>
        /// <returns></returns>
        internal static Font NewPaieFont_Button(float? fontSize)
        {
            // A null size falls back to FontSize_Button. An explicit size is used as given, and
            // the Font constructor rejects zero or negative values.
            return new Font(CstDesign.FontName_Button, fontSize ?? CstDesign.FontSize_Button, FontStyle.Regular, GraphicsUnit.Point);
        }

        /// <summary>
        ///     New Font Paie de Big bouton
        /// </summary>
        /// <returns></returns>
        internal static Font NewPaieFont_BigButton(float? fontSize)
        {
            return new Font(CstDesign.FontName_BigButton, fontSize ?? CstDesign.FontSize_BigButton, FontStyle.Regular, GraphicsUnit.Point);
        }

        /// <summary>
        ///     New Font Paie de bouton souligné
        /// </summary>
        /// <returns></returns>
        internal static Font NewPaieFont_LinkButton(float? fontSize)
        {
            // Underlined, unlike the other button fonts.
            return new Font(CstDesign.FontName_LinkButton, fontSize ?? CstDesign.FontSize_LinkButton, FontStyle.Underline, GraphicsUnit.Point);
        }


        /// <summary>
        ///     New Font Paie de bouton souligné
        /// </summary>
        /// <returns></returns>
        internal static Font NewPaieFont_ImageAndLinkButton(float? fontSize)
        {
            // Same name, size fallback and underline as NewPaieFont_LinkButton.
            return new Font(CstDesign.FontName_LinkButton, fontSize ?? CstDesign.FontSize_LinkButton, FontStyle.Underline, GraphicsUnit.Point);
        }

        /// <summary>
        ///     New Font Paie de Grille
        /// </summary>
        /// <returns></returns>
        internal static Font NewPaieFont_Grille()
        {
            return new Font(CstDesign.FontName_Grille, CstDesign.FontSize_Grille, FontStyle.Regular, GraphicsUnit.Point);
        }

        /// <summary>
        ///     New Font Paie de Page texte
        /// </summary>
        /// <returns></returns>
        internal static Font NewPaieFont_PageTexte()
        {
            return new Font(CstDesign.FontName_PageTexte, CstDesign.FontSize_PageTexte, FontStyle.Regular, GraphicsUnit.Point);
        }

        #endregion

        #region Utils

        /// <summary>
        ///     Ajoute un style à une Font
        /// </summary>
        /// <param name="font">Font</param>
        /// <param name="fontStyle">Style à ajouter</param>
        /// <returns>Une nouvelle Font issue de la concaténation de l'ancienne avec le nouveau FontStyle</returns>
        internal static Font FontAddStyle(Font font, FontStyle fontStyle)
        {
            // Styles are OR-ed, so they are only ever added: Bold on an Italic font gives Bold |
            // Italic. Size and unit come from the source font.
            return new Font(font, font.Style | fontStyle);
        }

        /// <summary>
        ///     Redimenssione une Font
        /// </summary>
        /// <param name="font">Font</param>
        /// <param name="newSize">Nouvelle taille</param>
        /// <returns>Une nouvelle Font issue de l'redimenssionement de l'ancienne</returns>
        internal static Font FontResize(Font font, float newSize)
        {
            // This Font constructor uses points, so family and style are kept but a font built in
            // another unit comes back in points. newSize must be positive.
            return new Font(font.FontFamily, newSize, font.Style);
        }

        #endregion
    }
}
