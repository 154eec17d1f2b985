using System;

namespace Components.Declaratif.Dsij.SehHelper
{
    /// <summary>Représente un document (déclaration ou pièce jointe)</summary>
    public class IjssDocument
    {
        internal IjssDocuments _docs;
        string _docId;
        bool _isDeclaration;
        IjssDocType _fileType;
        string _srcFilePath;

        /// <summary>Constructeur.  Lors de l'écriture du message sur disque, cette instance est un placeholder pour charger le fichier à traiter depuis le <see cref="E:IjssMessage.DataRequested"/> de <see cref="IjssMessage"/>.  Aucun contrôle sur le <paramref name="srcFilePath"/> ne sera fait.</summary>
        public IjssDocument (string docId, string srcFilePath, IjssDocType type)
        {
            // The document starts as an attachment; only IjssDocuments.Declaration or the reader
            // sets IsDeclaration to true.
            this._docId = docId;
            this._srcFilePath = srcFilePath;
            this._isDeclaration = false;
            this._fileType = type;
        }

        /// <summary>Identifiant unique du document, ce champs est utilisé pour lui donner un nom en cas de traitement direct.</summary>
        public string DocId { get { return this._docId; } }
        /// <summary>Type de document (Déclaration ou pièce jointe)</summary>
        public bool IsDeclaration { get { return this._isDeclaration; } internal set { this._isDeclaration = value; } }
        /// <summary>Type de fichier.</summary>
        public IjssDocType FileType { get { return this._fileType; } set { this._fileType = value; } }
        /// <summary>Chemin du fichier.  Pour une lecture du message, ce champs contiendra le chemin où sera extrait ce fichier.  Pour une écriture du message, il contiendra le chemin du fichier source (si un délégué est abonné à DataRequested de <see cref="IjssMessage"/>, il est appelé pour fournir les données): il sera ensuite écrit dans le message sous le nom du <see cref="DocId"/> parent</summary>
        public string SrcPathFile { get { return this._srcFilePath; } set { this._srcFilePath = value; } }
        /// <summary>Hashcode basé sur <see cref="DocId"/></summary>
        public override int GetHashCode ()
        {
            // Hashing and equality rest only on DocId, so a document built with a null DocId
            // throws on either call.
            return this._docId.GetHashCode();
        }
        /// <summary>Evalue l'égalité de l'instance</summary>
        public override bool Equals (object obj)
        {
            // Two distinct instances with the same DocId compare equal, but the collection's
            // IndexOf and Contains compare by reference or by owner, not through this method.
            return obj is IjssDocument && this._docId.Equals (((IjssDocument)obj)._docId);
        }
    }
}
