using System;

namespace Components.Declaratif.Dsij.SehHelper
{
    /// <summary>Type de fichier d'un <see cref="IjssDocument"/>.</summary>
    public enum IjssDocType
    {
        /// <summary>BMP.</summary>
        BMP,
        /// <summary>DAT.</summary>
        DAT,
        /// <summary>DOC.</summary>
        DOC,
        /// <summary>GIF.</summary>
        GIF,
        /// <summary>JPG.</summary>
        JPG,
        /// <summary>PNG.</summary>
        PNG,
        /// <summary>TXT.</summary>
        TXT,
        /// <summary>XML.</summary>
        XML,
        /// <summary>PDF.</summary>
        PDF,
        /// <summary>Fichier XML du message standard (la déclaration).</summary>
        StandardMessageXmlFile,
        /// <summary>Autre fichier (pièce jointe).</summary>
        OtherFile
    }

    /// <summary>Type d'entrée d'un <see cref="IjssDocument"/>.</summary>
    public enum IjssEntryType
    {
        /// <summary>PieceJointe.</summary>
        PieceJointe,
        /// <summary>Declaration.</summary>
        Declaration
    }
}
