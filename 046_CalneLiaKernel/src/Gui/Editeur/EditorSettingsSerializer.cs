/*
 * Saves and restores an editor window's bounds and maximized state in an INI file through
 * CoalaIniHelper, using the settings key as the section and the lower-cased name of the connected
 * collaborator as the entry. Reading falls back to a shared "Geometry" entry when no collaborator
 * is connected or the user's entry is empty. Writing happens only when a collaborator is
 * connected, so it never fills the shared entry.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Gui.Editeur
{
    /// <summary>
    /// Editor Settings Serializer
    /// </summary>
    public class EditorSettingsSerializer : Kernel.Core.Gui.IWindowSettingsSerializer
    {
        private const string DefaultKey = "Geometry";

        /// <summary>
        /// Read settings.
        /// </summary>
        public Core.Gui.WWindowSettingsModel Read( string settingsKey )
        {
            var key = settingsKey;
            string str = null;
            // A null key returns null without touching the file.
            if( key != null )
            {
                if( SiteCoala.siteCoalaClass._CollaborateurConnecte() == null )
                {
                    str = ReadIni( key, DefaultKey );
                }
                else
                {
                    str = ReadIni( key, SiteCoala.siteCoalaClass._CollaborateurConnecte()?.Nom?.ToLower() );

                    if( string.IsNullOrEmpty( str ) )
                    {
                        str = ReadIni( key, DefaultKey );
                    }
                }
            }

            if( !string.IsNullOrEmpty( str ) )
            {
                var model = new Core.Gui.WWindowSettingsModel();
                using( var coalaReadStream = CoalaString.ReadStreamOn( str ) )
                {
                    model.DesktopBounds = String2Rectangle( coalaReadStream.UpTo_( '|' ) );
                    coalaReadStream.SkipSeparators();
                    // Only the character '1' means maximized; '0' or any other character restores
                    // a normal window.
                    model.WindowState = coalaReadStream.Next() != '1' ? FormWindowState.Normal : FormWindowState.Maximized;
                }

                return model;
            }

            return null;
        }
        /// <summary>
        /// Write settings.
        /// </summary>
        public void Write( string settingsKey, Core.Gui.WWindowSettingsModel settings )
        {
            if( SiteCoala.siteCoalaClass._CollaborateurConnecte() != null )
            {
                var key = settingsKey;
                var section = SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom.ToLower();
                var str = Rectangle2String( settings.DesktopBounds );
                // Produces text such as "800x600+10+20 | 1" for a maximized 800 by 600 window at
                // (10, 20), which is the format Read parses back.
                str += settings.WindowState == FormWindowState.Maximized ? " | 1" : " | 0";
                WriteIni( key, section, str );
            }
        }

        /// <summary>
        /// Takes the section first, while CoalaIniHelper takes the key first, so the arguments are
        /// swapped here.
        /// </summary>
        private string ReadIni(string section, string key)
        {
            return Kernel.Core.Common.CoalaIniHelper.ReadKeySection( key , section);
        }

        private void WriteIni( string section, string key, string str)
        {
            Kernel.Core.Common.CoalaIniHelper.WriteKeySection( key, section, str );
        }
        
        private string Rectangle2String( Rectangle rect )
        {
            var stringWriter = new StringWriter();
            stringWriter.Write( rect.Width );
            stringWriter.Write( 'x' );
            stringWriter.Write( rect.Height );
            stringWriter.Write( '+' );
            stringWriter.Write( rect.Left );
            stringWriter.Write( '+' );
            stringWriter.Write( rect.Top );
            return stringWriter.ToString();
        }
        
        private Rectangle String2Rectangle( string str )
        {
            // Splitting "800x600+10+20" gives width, height, left and top in that order, which are
            // rebuilt as Rectangle(10, 20, 800, 600). Fewer than four parts returns
            // Rectangle.Empty, and a part that is not a number makes int.Parse throw
            // FormatException.
            var strArray = str.Split('x', '+', '|');
            if( strArray.Length < 4 )
            {
                return Rectangle.Empty;
            }

            return new Rectangle( int.Parse( strArray[ 2 ] ), int.Parse( strArray[ 3 ] ), int.Parse( strArray[ 0 ] ), int.Parse( strArray[ 1 ] ) );
        }
    }
}
