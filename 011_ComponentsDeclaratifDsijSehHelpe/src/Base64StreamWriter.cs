using System;
using System.Text;
using System.IO;
using System.Xml;

namespace Components.Declaratif.Dsij.SehHelper
{
    /// <summary>Permet d'écrire dans une instance <see cref="T:Stream"/> en encodant en base64 les données fournies à <see cref="M:Base64StreamWriter.Write(byte[],int,int)"/>.</summary>
    public class Base64StreamWriter : Stream
    {
        XmlWriter _writer;
        int _position;
        /// <summary>Initialise une nouvelle instance de la classe <see cref="T:SehHelper.Base64StreamWriter"/> à l'aide d'un flux spécifié.</summary>
        public Base64StreamWriter (Stream target)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            // A fragment conformance level allows bare base64 text with no root element.
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.Encoding = Encoding.ASCII;
            settings.OmitXmlDeclaration = true;
            settings.CloseOutput = false;
            // Character checking is turned off; base64 output contains only ASCII characters in
            // any case.
            settings.CheckCharacters = false;
            this._writer = XmlWriter.Create (target, settings);
        }
        /// <summary>Attribue une valeur False à <see cref="M:Base64StreamWriter.CanRead" />.</summary>
        public override bool CanRead { get { return false; } }
        /// <summary>Attribue une valeur False à <see cref="M:Base64StreamWriter.CanSeek" />.</summary>
        public override bool CanSeek { get { return false; } }
        /// <summary>Détermine si le flux peut être écrit.</summary>
        public override bool CanWrite { get { return true; } }
        /// <summary>Vide le tampon du writer sous-jacent.</summary>
        public override void Flush()
        {
            this._writer.Flush();
        }
        /// <summary>Taille en octet du document.</summary>
        public override long Length
        {
            // Length and Position count the raw bytes received, not the base64 characters written;
            // for example, 3 bytes in gives 4 characters out but Length 3.
            get { return this._position; }
        }
        /// <summary>Position dans le flux.</summary>
        public override long Position
        {
            get { return this._position; }
            set { throw new NotSupportedException(); }
        }
        /// <summary>Ferme le flux actuel et toutes les ressources associées.</summary>
        public override void Close()
        {
            // Closing flushes any trailing base64 bytes, with padding; without Close the final 1
            // or 2 bytes are lost. CloseOutput is false, so the target stays open.
            this._writer.Close();
        }
        /// <summary>Non supporté.</summary>
        public override int Read (byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }
        /// <summary>Non supporté.</summary>
        public override long Seek (long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }
        /// <summary>Non supporté.</summary>
        public override void SetLength (long value)
        {
            throw new NotSupportedException();
        }
        /// <summary>Ecrit en encodant en base64.</summary>
        public override void Write (byte[] buffer, int offset, int count)
        {
            // XmlWriter keeps leftover bytes between calls, so writes of any size form one
            // continuous base64 text.
            this._writer.WriteBase64 (buffer, offset, count);
            this._position += count;
        }        
    }
}
