/*
 * Builds, writes and reads SEH messages: a zip archive, carried as base64 text, whose SEH.xml
 * entry holds an Entete header listing each document's address, file type and role, followed by
 * one entry per document. Writing fills the header from Documents, then streams the archive
 * through a Base64StreamWriter, taking each document's bytes from its source file or from a
 * DataRequested subscriber. Reading decodes the base64 into a temporary zip, extracts every entry
 * into the working directory _path, deserialises SEH.xml and rebuilds Documents from it, requiring
 * each listed file to exist and exactly one declaration. CreateFromDir skips the zip step and runs
 * the same header check on a directory already laid out that way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using System.Xml;
using System.Xml.Serialization;
using Components.Declaratif.Dsij.SehHelper.Properties;

namespace Components.Declaratif.Dsij.SehHelper
{
    /// <summary>Classe centrale permetant de manipuler des messages SEH.</summary>
    public class IjssMessage
    {
        /// <summary>Constructeur.  path est le dossier où seront stocker les fichiers de manière temporaire jusqu'à ce que l'application ai besoin de ces derniers</summary>
        public IjssMessage (string path)
        {
            // The header always has a Declare part, so the RaisonSociale and Siret properties can
            // write into it before any message has been read.
            this._entete = new Entete();
            // Culture is static on the resource class, so every instance makes all later
            // error-message lookups use invariant-culture resources instead of the thread's UI
            // culture.
            Resources.Culture = System.Globalization.CultureInfo.InvariantCulture;
            this._entete.Declare = new EnteteDeclare();
            this._entete.flux = "EdiIjssMessage";
            this._docs = new IjssDocuments (this);
            this._path = path;
        }
        /// <summary>Représente les documents dans le messages</summary>
        public IjssDocuments Documents { get { return this._docs; } }
        /// <summary>Raison sociale de l'entreprise déclarante</summary>
        public string RaisonSociale { get { return this._entete.Declare.RaisonSociale; } set { this._entete.Declare.RaisonSociale = value; } }
        /// <summary>SIRET de l'entreprise déclarante</summary>
        public string Siret { get { return this._entete.Declare.Siret; } set { this._entete.Declare.Siret = value; } }
        /// <summary>Date de création du message sous la forme dd/mm/yyyy hh:mm:ss</summary>
        public DateTime Time
        {
            get
            {
                // An empty Temps means no time has been set yet; the getter then reports the
                // current time without storing it, and WriteZip stores one before serialising.
                if (String.IsNullOrEmpty (this._entete.Temps)) { return DateTime.Now; }
                // Temps is written and read as dd/MM/yyyy HH:mm:ss whatever the current culture.
                return DateTime.ParseExact (this._entete.Temps, "dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set { this._entete.Temps = value.ToString ("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture); }
        }
        #region Read
        /// <summary>Convertit les données d'un répertoire en instance <see cref="IjssMessage"/>.  L'instance <see cref="IjssMessage"/> n'est pas stockée sur le disque.</summary>
        public static IjssMessage CreateFromDir (string filePath)
        {
            // The given directory is both the source of SEH.xml and the place the documents are
            // expected to live.
            IjssMessage m = new IjssMessage (filePath);
            m._createFromDir();
            return m;
        }
        /// <summary>Lit les données d'un fichier et les stock dans le répertoire _path</summary>
        public void ReadZip (string filePath)
        {
            // The file stream is disposed by the using block after the base64 stream has been
            // decoded into the temporary zip and extracted.
            using (FileStream stream = new FileStream (filePath, FileMode.Open))
            {
                this.ReadZip (stream);
            }
        } 
        /// <summary>Lit les données d'un XmlReader et les stock dans le répertoire _path</summary>
        public void ReadFromEdiXml (XmlReader r)
        {
            // The XML reader is wrapped so that the base64 text inside the EDI envelope is read as
            // a plain byte stream by the overload below.
            this.ReadZip (new ContentEdiXmlReader (r));
        }
        #region Implementation
        /// <summary>Lit les données d'un flux et les stock dans le répertoire _path</summary>
        public void ReadZip (Stream stream)
        {
            // The decoded archive is staged in a temporary file; it is deleted in the finally
            // block once extraction ends, even on failure.
            string tempZip = Path.GetTempFileName();
            char[] buffer = new char[4];
            using (FileStream unzippedFileStream = new FileStream (tempZip, FileMode.Create))
            {
                using (StreamReader reader = new StreamReader (stream))
                {
                    for (; ; )
                    {
                        // Base64 is decoded four characters at a time, since each group of four
                        // characters encodes up to three bytes; for example a 12-character input
                        // yields four groups and at most 9 bytes.
                        int read = reader.ReadBlock (buffer, 0, 4);
                        if (read == 0)
                        {
                            break;
                        }
                        byte[] bytes = Convert.FromBase64CharArray (buffer, 0, read);
                        unzippedFileStream.Write (bytes, 0, bytes.Length);
                    }
                }
            }
            // The parameter is reused to hold the temporary zip, which the finally block closes.
            stream = new FileStream (tempZip, FileMode.Open);            
            // Entries are extracted straight into _path, so it is created first when missing.
            if (!Directory.Exists (this._path))
            {
                Directory.CreateDirectory (this._path);
            }
            ZipInputStream zipStream = new ZipInputStream (stream);
            try
            {
                ZipEntry entry;
                while ((entry = zipStream.GetNextEntry()) != null)
                {
                    string name = entry.Name;
                    // Directory entries carry no data and are skipped; each file entry is copied
                    // to _path under its entry name, which _transfer checks stays inside that
                    // directory.
                    if (!entry.IsDirectory)
                    {
                        this._transfer (zipStream, name);
                        zipStream.CloseEntry();
                    }
                }
            }
            finally
            {
                zipStream.Close();
                stream.Close();
                File.Delete (tempZip);
            }
            // The header is looked up as "SEH.xml", the name WriteZip gives the entry, so it
            // matches on a case-sensitive file system too.
            if (!File.Exists (Path.Combine (this._path, "SEH.xml")))
            {
                throw new Exception (Properties.Resources.ERROR_SEH_NOTFOUND);
            }
            try
            {
                // Only after extraction can the header be read from the extracted SEH.xml; any
                // deserialisation failure is rewrapped with ERROR_READ_SEH and the original
                // exception as inner.
                using (StreamReader reader = new StreamReader (Path.Combine (this._path, "SEH.xml")))
                {
                    XmlSerializer sr = new XmlSerializer (typeof (Entete));
                    this._entete = (Entete)sr.Deserialize (reader);
                }
            }
            catch (Exception ee)
            {
                throw new Exception (Properties.Resources.ERROR_READ_SEH, ee);
            }
            // Rebuilds Documents from the header; this is what turns the extracted files into
            // IjssDocument instances pointing at their paths in _path.
            this._checkSEH (this._path);
        }
        #endregion
        #endregion
        #region Write
        /// <summary>Ecrit les données dans un flux.</summary>
        public void WriteZip (Stream stream)
        {
            // A message cannot be written without a declaration document; ReadZip and
            // CreateFromDir enforce the same rule when reading.
            if (this._docs.Declaration == null)
            {
                throw new Exception (Properties.Resources.ERROR_DECLARATION_NOTFOUND);
            }
            // The header time is fixed once here, so every later write of the same instance keeps
            // that time unless Time is set again.
            if (String.IsNullOrEmpty (this._entete.Temps))
            {
                this.Time = DateTime.Now;
            }
            // The header's Document list is rebuilt from the collection on each write, in
            // collection order, so removed documents do not linger.
            this._entete.Document = new EnteteDocument[this._docs.Count];
            for (int i = 0; i < this._docs.Count; i++)
            {
                IjssDocument doc = this._docs[i];
                EnteteDocument ed = new EnteteDocument();
                ed.Mindex = new EnteteDocumentMindex();
                ed.Mindex.Adresse = doc.DocId;
                ed.Mindex.Type = doc.FileType.ToString();
                // The role is written as the IjssEntryType name, which _convertToEntryType parses
                // back on reading.
                ed.Mindex.Fichier = doc.IsDeclaration ? IjssEntryType.Declaration.ToString() : IjssEntryType.PieceJointe.ToString();
                this._entete.Document[i] = ed;
            }
            // Everything written to the zip ends up as base64 text on the caller's stream; the
            // caller's stream itself is left open, as the Base64StreamWriter's XML writer does not
            // close its output.
            stream = new Base64StreamWriter (stream);
            ZipOutputStream zipStream = new ZipOutputStream (stream);            
            try
            {
                // SEH.xml is always the first entry, ahead of the documents, named so that ReadZip
                // and CreateFromDir find it.
                zipStream.SetComment ("EdiIjssMessage");
                ZipEntry entry = new ZipEntry ("SEH.xml");
                zipStream.PutNextEntry (entry);
                // The StreamWriter is not disposed, because disposing it would close the zip
                // stream before the document entries are written.
                StreamWriter writer = new StreamWriter (zipStream);
                XmlSerializer sw = new XmlSerializer (typeof (Entete));
                sw.Serialize (writer, this._entete);
                zipStream.CloseEntry();
                // Each document becomes an entry named by its DocId, which is the same value
                // stored as Mindex.Adresse in the header, so reading maps header lines to
                // extracted files by that name.
                foreach (IjssDocument doc in this._docs)
                {
                    entry = new ZipEntry (doc.DocId);
                    zipStream.PutNextEntry (entry);
                    this._writeToStream (doc, zipStream);
                    zipStream.CloseEntry();
                }
            }
            finally
            {
                // Closing the zip stream writes the central directory and closes the
                // Base64StreamWriter under it.
                zipStream.Close();
            }
        }        
        /// <summary>Ecrit les données dans un fichier.</summary>
        public void WriteZip (string filePath)
        {
            // Attributes are reset before deleting so a read-only existing file can still be
            // replaced; CreateNew would otherwise fail on it.
            if (File.Exists (filePath))
            {
                File.SetAttributes (filePath, FileAttributes.Normal);
                File.Delete (filePath);
            }
            using (FileStream stream = new FileStream (filePath, FileMode.CreateNew))
            {
                this.WriteZip (stream);
            }
        }
        /// <since>1.1.2</since>
        /// <summary>Appelé en interne par <see cref="CreateFromDir(string)"/>.</summary>
        void _createFromDir()
        {
            // Header fields are cleared first so nothing set before the call survives if SEH.xml
            // lacks them.
            this._entete.Document = null;
            this._entete.Temps = String.Empty;
            this._entete.Declare.Siret = String.Empty;
            this._entete.Declare.RaisonSociale = String.Empty;
            if (!Directory.Exists (this._path))
            {
                throw new Exception (String.Format(Resources.ERROR_DIR_NOTEXISTS, Path.GetFullPath (this._path)));
            }
            if (!File.Exists (Path.Combine (this._path, "SEH.xml")))
            {
                throw new Exception (Resources.ERROR_SEH_NOTFOUND);
            }
            try
            {
                using (StreamReader reader = new StreamReader (Path.Combine (this._path, "SEH.xml")))
                {
                    XmlSerializer sr = new XmlSerializer (typeof (Entete));
                    this._entete = (Entete)sr.Deserialize (reader);
                }
            }
            catch (Exception ee)
            {
                throw new Exception (Properties.Resources.ERROR_READ_SEH, ee);
            }
            this._checkSEH (this._path);
        }
        /// <since>1.1.2</since>
        /// <summary>Ecrit les données d'un <see cref="IjssDocument"/> dans un flux.</summary>
        void _writeToStream (IjssDocument doc, Stream stream)
        {
            // With a subscriber, the event arguments start with the document's source path and id,
            // and the subscriber may keep the path, replace it, or supply a Stream or TextReader
            // instead.
            if (this.DataRequested != null)
            {
                IjssDataRequestedEventArgs e = new IjssDataRequestedEventArgs();
                e.FilePath = doc.SrcPathFile;
                e.DocId = doc.DocId;
                this.DataRequested (this, e);
                // Sources are tried in order: a non-empty file path, then a stream, then a reader;
                // if none is supplied the zip entry stays empty.
                if (!String.IsNullOrEmpty (e.FilePath))
                {
                    using (FileStream fileSteam = new FileStream (e.FilePath, FileMode.Open))
                    {
                        this._transfer (fileSteam, stream);
                    }
                }
                else if (e.Stream != null)
                {
                    // A supplied Stream or TextReader is closed here once copied, so the
                    // subscriber hands over ownership.
                    this._transfer (e.Stream, stream);
                    e.Stream.Close();
                }
                else if (e.Reader != null)
                {
                    this._transfer (e.Reader, stream);
                    e.Reader.Close();
                }
            }
            else if (!String.IsNullOrEmpty (doc.SrcPathFile))
            {
                // Without a subscriber the source file is copied as is; an empty SrcPathFile
                // leaves the entry empty.
                using (FileStream fileSteam = new FileStream (doc.SrcPathFile, FileMode.Open))
                {
                    this._transfer (fileSteam, stream);
                }
            }
        }
        /// <since>1.1.2</since>
        /// <summary>Ecrit le contenu d'un flux dans un fichier du répertoire _path.</summary>
        void _transfer (Stream inStream, string fileName)
        {
            // The entry name comes from the archive, so it is resolved through _combineInside,
            // which throws when the name would land outside _path.
            string path = this._combineInside (this._path, fileName);
            // An existing file of the same name, possibly read-only, is replaced.
            if (File.Exists (path))
            {
                File.SetAttributes (path, FileAttributes.Normal);
                File.Delete (path);
            }
            using (Stream stream = File.Create (path))
            {
                // Data is copied in 32 KB chunks until Read returns 0, so the whole entry is never
                // held in memory.
                byte[] buffer = new byte[32768];
                int read = 0;
                while ((read = inStream.Read (buffer, 0, buffer.Length)) > 0)
                {
                    stream.Write (buffer, 0, read);
                }
            }
        }
        /// <summary>Combine un nom de fichier avec un répertoire en vérifiant que le résultat reste dans ce répertoire.</summary>
        string _combineInside (string basePath, string name)
        {
            // The returned path is the plain combination; the full-path computation below only
            // serves the containment check.
            string path = Path.Combine (basePath, name);
            // An empty name resolves to the base directory itself and is returned unchecked.
            if (String.IsNullOrEmpty (name))
            {
                return path;
            }
            string root = Path.GetFullPath (String.IsNullOrEmpty (basePath) ? "." : basePath);
            // A trailing separator keeps a sibling such as "out2" from passing as inside "out" in
            // the prefix test.
            if (!root.EndsWith (Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            // GetFullPath removes ".." segments, so a name like "..\x" or an absolute path
            // resolves outside root and is rejected.
            string full = Path.GetFullPath (Path.Combine (root, name));
            if (!full.StartsWith (root, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception (string.Format (Properties.Resources.ERROR_DOC_NOTFOUND, name));
            }
            return path;
        }
        /// <summary>Transfert le contenue d'un stream vers un autre.</summary>
        void _transfer (Stream inStream, Stream outStream)
        {
            byte[] buffer = new byte[32768];
            int read = 0;
            while ((read = inStream.Read (buffer, 0, buffer.Length)) > 0)
            {
                outStream.Write (buffer, 0, read);
            }
        }
        /// <summary>Transfert le contenue d'un stream vers un autre.</summary>
        void _transfer (TextReader inStream, Stream outStream)
        {
            char[] buffer = new char[32768];
            int read = 0;
            // Characters are encoded with the StreamWriter's default encoding; the writer is
            // flushed rather than disposed so the zip stream stays open for later entries.
            StreamWriter writer = new StreamWriter (outStream);
            while ((read = inStream.Read (buffer, 0, buffer.Length)) > 0)
            {
                writer.Write (buffer, 0, read);
            }
            writer.Flush();
        }
        #endregion
        #region SEH Checker
        #region Implementation
        /// <since>1.1.1</since>
        void _checkSEH (string path)
        {
            // Documents already in the collection are detached first, so the result reflects only
            // the header just read.
            this._docs.Clear();
            foreach (EnteteDocument doc in this._entete.Document)
            {
                // Each header address is resolved inside the message directory; the resulting path
                // becomes the document's SrcPathFile.
                string docPath = this._combineInside (path, doc.Mindex.Adresse);
                if (!File.Exists (docPath))
                {
                    throw new Exception (string.Format(Properties.Resources.ERROR_DOC_NOTFOUND, docPath));
                }
                if (String.IsNullOrEmpty (doc.Mindex.Adresse))
                {
                    throw new Exception (Properties.Resources.ERROR_PJ_EMPTY_ADRESSE);
                }
                // Role and file type are parsed case-insensitively, so "declaration" or "pdf" are
                // accepted; unknown values throw with the offending text.
                IjssEntryType eType = this._convertToEntryType (doc.Mindex.Fichier);
                IjssDocType iType = this._convertToDocType (doc.Mindex.Type);
                // A second declaration in the header is rejected, since the Declaration property
                // only ever returns the first one.
                if (eType == IjssEntryType.Declaration && this._docs.Declaration != null)
                {
                    throw new Exception (Properties.Resources.ERROR_MULTI_DECLARATION);
                }                
                IjssDocument ijss = new IjssDocument (doc.Mindex.Adresse, docPath, iType);
                // IsDeclaration is set before Add so the Declaration lookup on the next iteration
                // sees it.
                ijss.IsDeclaration = eType == IjssEntryType.Declaration;
                this._docs.Add (ijss);
            }
            // A header with documents but no declaration is rejected as well.
            if (this._docs.Declaration == null)
            {
                throw new Exception (Properties.Resources.ERROR_DECLARATION_NOTFOUND);
            }
        }        
        IjssDocType _convertToDocType (string s)
        {
            IjssDocType t = IjssDocType.XML;
            try
            {
                t = (IjssDocType)Enum.Parse (typeof (IjssDocType), s, true);
            }
            catch { throw new Exception (string.Format (Properties.Resources.ERROR_TYPENODE_INVALID, s)); }
            return t;
        }
        IjssEntryType _convertToEntryType (string s)
        {
            IjssEntryType t = IjssEntryType.PieceJointe;
            try
            {
                t = (IjssEntryType)Enum.Parse (typeof (IjssEntryType), s, true);
            }
            catch { throw new Exception (string.Format(Properties.Resources.ERROR_TYPEFICHIER_INVALID, s)); }
            return t;
        }
        #endregion
        #endregion
        #region Fields
        #region Implementation
        Entete _entete;
        IjssDocuments _docs;
        string _path;
        #endregion
        #endregion
        #region Events
        /// <summary>Déclenché pour chaque document lors de l'écriture du message afin de fournir ses données.</summary>
        public event IjssDataRequestedEventHandler DataRequested;
        #endregion
        /// <summary>
        /// Exposes the text content of one element of an XmlReader as a forward-only byte stream,
        /// one ASCII byte per character, so ReadZip can decode its base64.
        /// </summary>
        class ContentEdiXmlReader : Stream
        {
            private XmlReader _reader;
            /// <summary>
            /// Holds the whole text only when the reader cannot return value chunks; _position then
            /// tracks how far it has been consumed.
            /// </summary>
            private string _content;
            private int _position;
            public ContentEdiXmlReader (XmlReader r)
            {
                this._reader = r;
                this._init();
            }
            public override bool CanRead
            {
                get { return true; }
            }
            public override bool CanSeek
            {
                get { throw new NotSupportedException(); }
            }
            public override bool CanWrite
            {
                get { throw new NotSupportedException(); }
            }
            public override long Length
            {
                get { throw new NotSupportedException(); }
            }
            public override long Position
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }
            public override void Flush()
            {
                throw new NotSupportedException();
            }
            public override long Seek (long offset, SeekOrigin origin)
            {
                throw new NotSupportedException();
            }
            public override void SetLength (long value)
            {
                throw new NotSupportedException();
            }
            public override void Write (byte[] buffer, int offset, int count)
            {
                throw new NotSupportedException();
            }
            void _init()
            {
                // Navigation: reach the first element, move two elements further, skip that
                // element's subtree, land on the following element and step into its content.
                if (this._reader.NodeType != XmlNodeType.Element)
                {
                    this._moveReaderToNextElement();
                }
                this._moveReaderToNextElement();
                this._moveReaderToNextElement();
                this._reader.Skip();
                if (this._reader.NodeType != XmlNodeType.Element)
                {
                    this._moveReaderToNextElement();
                }
                this._reader.Read();
                // When chunked reading is unsupported, the full text is read at once into _content
                // and served from memory by Read.
                if (!this._reader.CanReadValueChunk)
                {
                    this._content = this._reader.ReadString();
                }                
            }
            private bool _moveReaderToNextElement ()
            {
                while (this._reader.Read())
                {
                    if (this._reader.NodeType == XmlNodeType.Element)
                    {
                        return true;
                    }
                }
                return false;
            }
            public override int Read (byte[] buffer, int offset, int count)
            {
                // Up to count characters are fetched and turned into the same number of bytes, so
                // the byte count returned equals the character count.
                char[] chars = new char[count];
                int read = 0;
                if (this._reader.CanReadValueChunk)
                {
                    read = this._reader.ReadValueChunk (chars, 0, count);
                }
                else
                {
                    // Takes the smaller of count and what remains; for example 10 characters left
                    // with count 4096 gives 10, and later calls give 0, which ends the reading
                    // loop.
                    read = this._content.Length - this._position >= count ? count : this._content.Length - this._position;
                    this._content.CopyTo (this._position, chars, 0, read);
                }                
                // Base64 text is pure ASCII, so each character maps to exactly one byte.
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes (chars, 0, read);
                bytes.CopyTo (buffer, offset);
                this._position += read;
                return read;
            } 
        }
    }
}
