using System;
using System.IO;

namespace Components.Declaratif.Dsij.SehHelper
{
    /// <summary>Arguments de l'événement DataRequested de <see cref="IjssMessage"/>: permet au délégué d'indiquer où sont stockées les données d'un document.</summary>
    public class IjssDataRequestedEventArgs : EventArgs
    {
        Stream _stream;
        string _filePath;
        TextReader _reader;
        string _docId;

        /// <summary>Initialise une instance de IjssDataRequestedEventArgs</summary>
        public IjssDataRequestedEventArgs ()
            : base()
        {
        }
        /// <summary>Utilisez cette propriété dans le délégué pour indiquer à quelle endroit sont stockées les données.  Réinitialise les valeurs <see cref="P:IjssDataRequestedEventArgs.FilePath"/> et <see cref="P:IjssDataRequestedEventArgs.Reader"/>.</summary>
        public Stream Stream { get { return this._stream; } set { this._setSrc (value); } }
        /// <summary>Utilisez cette propriété dans le délégué pour indiquer à quelle endroit sont stockées les données.  Réinitialise les valeurs <see cref="P:IjssDataRequestedEventArgs.Stream"/> et <see cref="P:IjssDataRequestedEventArgs.FilePath"/>.</summary>
        public TextReader Reader { get { return this._reader; } set { this._setSrc (value); } }
        /// <summary>Utilisez cette propriété dans le délégué pour indiquer à quelle endroit sont stockées les données.  Réinitialise les valeurs <see cref="P:IjssDataRequestedEventArgs.Stream"/> et <see cref="P:IjssDataRequestedEventArgs.Reader"/>.</summary>
        public string FilePath { get { return this._filePath; } set { this._setSrc (value); } }
        /// <summary>Identifiant du document dans le message.  Ne pas modifier.</summary>
        public string DocId { get { return this._docId; } set { this._docId = value; } }
        /// <summary>
        /// Only the source just assigned stays set; a non-empty path, stream or reader clears the
        /// other two.
        /// </summary>
        void _setSrc (object o)
        {
            if (o is Stream)
            {
                this._stream = (Stream)o;
                // This test is always true here, because the "is" check above already rejects
                // null; a null Stream or TextReader matches no branch and changes nothing.
                if (o != null)
                {
                                        this._reader = null;
                    this._filePath = null;
                }
            }
            else if (o is TextReader)
            {
                this._reader = (TextReader)o;
                if (o != null)
                {
                                        this._filePath = null;
                    this._stream = null;
                }
            }
            else if (o is string)
            {
                string s = (string)o;
                // An empty or null path keeps any stream or reader already set, so a delegate can
                // blank FilePath to make the writer fall through to Stream or Reader.
                if (!String.IsNullOrEmpty (s))
                {
                                        this._reader = null;
                    this._stream = null;
                }
                // The path is stored even when empty, which is how the caller's initial
                // SrcPathFile is overridden.
                this._filePath = s;
            }
        }
    }
}
