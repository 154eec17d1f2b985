using System;
using System.Drawing;
using log4net.Util;

namespace CalneLia.Kernel.Log
{
    /// <summary>
    /// log4net level mapping that carries the colours and font used to display one log level.
    /// </summary>
    public class LevelTextStyle: LevelMappingEntry
    {
        private Color textColor;
        private Color backColor;
        private FontStyle fontStyle;

        private float pointSize;
        private bool bold;
        private bool italic;

        private string fontFamilyName;
        private Font font;

        public bool Bold { get => bold;
            set => bold = value; }
        public bool Italic { get => italic; set => italic = value; }
        public float PointSize { get => pointSize; set => pointSize = value; }

        /// <summary>
        /// log4net calls this after setting the configured properties, so the font is built from
        /// their final values.
        /// </summary>
        public override void ActivateOptions()
        {
            base.ActivateOptions();

            // Bold and Italic are OR-ed into FontStyle. They add to a configured style and cannot
            // remove any bit from it.
            if(bold)
            {
                fontStyle |= FontStyle.Bold;
            }
            if(italic)
            {
                fontStyle |= FontStyle.Italic;
            }
            if(fontFamilyName != null)
            {
                // A PointSize of zero or below falls back to 8.25.
                float size = pointSize > 0 ? pointSize : 8.25f;
                try
                {
                    font = new Font(fontFamilyName, size, fontStyle);
                }
                catch(Exception)
                {
                    // If the configured family or style cannot be created, the font falls back to
                    // regular Arial 8.25.
                    font = new Font("Arial", 8.25f, FontStyle.Regular);
                }
            }

        }

        #region Properties

        /// <summary>
        /// Gets or sets the color of the text.
        /// </summary>
        /// <value>
        /// The color of the text.
        /// </value>
        public Color TextColor { get => textColor; set => textColor = value; }
        

        /// <summary>
        /// Gets or sets the background color of the text.
        /// </summary>
        /// <value>
        /// The background color of the text.
        /// </value>
        public Color BackColor { get => backColor; set => backColor = value; }
       

        /// <summary>
        ///   Gets or sets the font style of the level.
        /// </summary>
        /// <value>
        /// The font style of the level.
        /// </value>
        public FontStyle FontStyle { get => fontStyle; set => fontStyle = value; }



        /// <summary>
        /// Gets or sets a Font of the level.
        /// </summary>
        /// <value>
        /// a System.Drawing.Font of the level.
        /// </value>
        public Font Font { get => font; set => font = value; }
        

        #endregion // Properties

    }
}
