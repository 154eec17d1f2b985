/*
 * Builds the error attached to a rubrique from a control code and an error code. Every constructor
 * funnels into _RubriqueErreur, which first formats a fallback message (either the caller's
 * pattern with the rubrique's number and name in front of the extra arguments, or a standard
 * message), then builds an RTF message from the resource stream for the error code, and finally
 * replaces the plain message with the text looked up for the DADSU or DSN version when that text
 * exists. Errors default to the Erreur nature unless a nature is passed.
 */
using System;
using System.Text;
using System.IO;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.CalculsDADSU.Donnees
{
    [Serializable]
    public class RubriqueErreur
    {
        public String CodeControle { get; private set; }
        public String CodeErreur { get; private set; }
        public String MessageErreur { get; private set; }
        public String MessageErreurRtf { get; private set; }
        public NatureErreur Nature { get; private set; }

        public RubriqueErreur(RubriqueBase rubrique, String codeControle, String codeErreur)
        {
            _RubriqueErreur(rubrique, codeControle, codeErreur, null, NatureErreur.Erreur, null);
        }

        public RubriqueErreur(RubriqueBase rubrique, String codeControle, String codeErreur, params object[] args)
        {
            _RubriqueErreur(rubrique, codeControle, codeErreur, null, NatureErreur.Erreur, args);
        }

        public RubriqueErreur(RubriqueBase rubrique, String codeControle, String codeErreur, NatureErreur nature, String messageErreur)
        {
            _RubriqueErreur(rubrique, codeControle, codeErreur, messageErreur, nature, null);
        }

        public RubriqueErreur(RubriqueBase rubrique, String codeControle, String codeErreur, String messageErreur, params object[] args)
        {
            _RubriqueErreur(rubrique, codeControle, codeErreur, messageErreur, NatureErreur.Erreur, args);
        }

        private void _RubriqueErreur(RubriqueBase rubrique, String codeControle, String codeErreur, String messageErreur, NatureErreur natureErreur, params object[] args)
        {
            CodeControle = codeControle;
            CodeErreur = codeErreur;
            Nature = natureErreur;
            if (messageErreur != null)
            {
                // Arguments 0 and 1 are always the rubrique's number and name, so caller arguments
                // start at index 2 in the pattern.
                object[] arguments = new object[2 + (args != null ? args.Length : 0)];
                int i = 0;
                arguments[i++] = rubrique.Numero;
                arguments[i++] = rubrique.Nom;
                if (args != null)
                {
                    foreach (Object item in args)
                    {
                        arguments[i++] = item;
                    }
                }
                MessageErreur = String.Format(messageErreur, arguments);
            }
            else
            {
                MessageErreur = String.Format(DADSUMessages.RubriqueErreurFormatStandard, rubrique.Numero, CodeControle, DADSUMessages.RubriqueErreurMessageStandard);
            }
            _makeMessageErreurRtf(rubrique, args);

            // A rubrique without a DSN reads the text for the Dadsu version; otherwise the DSN
            // version is used with the DSN flag set to false.
            if (rubrique.Dsn == null)
            {
                MessageErreur = _lireMessageErreur(rubrique.Dadsu.Version.ToString(), true, args);
            }
            else
            {
                MessageErreur = _lireMessageErreur(rubrique.Dsn.VersionDSN.ToString(), false, args);
            }
        }

        private void _makeMessageErreurRtf(RubriqueBase rubrique)
        {
            _makeMessageErreurRtf(rubrique, null);
        }

        /// <summary>
        /// Placeholders are escaped in RTF as \{n\} and replaced by plain text substitution instead
        /// of String.Format, which RTF braces would break. A null argument becomes empty text.
        /// </summary>
        private void _makeMessageErreurRtf(RubriqueBase rubrique, params object[] args)
        {
            this.MessageErreurRtf = _lireMessageErreurRtf_old();
            if (this.MessageErreurRtf != null)
            {
                int i = 0;
                // Uses the same numbering as the plain message: 0 is the number, 1 the name, then
                // the extra arguments.
                this.MessageErreurRtf = _formatArgument(this.MessageErreurRtf, i++, rubrique.Numero);
                this.MessageErreurRtf = _formatArgument(this.MessageErreurRtf, i++, rubrique.Nom);
                if (args != null)
                {
                    foreach (object item in args)
                    {
                        this.MessageErreurRtf = _formatArgument(this.MessageErreurRtf, i++, Convert.ToString(item));
                    }
                }
            }
        }

        private String _formatArgument(String message, int numeroArgument, String argument)
        {
            // For argument 2 the pattern is "\{2\}", the escaped form the RTF text carries.
            String modele = String.Format("\\{{{0}\\}}", numeroArgument);
            return message.Replace(modele, argument);
        }

        private void _makeMessageErreurRtf(object[] args)
        {
            String messageRtf = _lireMessageErreurRtf_old();
            if (messageRtf != null)
            {
                this.MessageErreurRtf = String.Format(messageRtf, args);
            }
        }

        private String _lireMessageErreurRtf_old()
        {
            String messageRtf = null;
            // Returns null when no RTF resource exists for the error code, and MessageErreurRtf
            // then stays null.
            Stream stream = DADSUBase.GetErreurRubrique(this.CodeErreur);
            if (stream != null)
            {
                byte[] bytes = new byte[stream.Length];
                int numBytesToRead = (int)stream.Length;
                int numBytesRead = 0;
                // Read can return fewer bytes than asked, so it loops until the whole length is
                // read or the stream ends early.
                while (numBytesToRead > 0)
                {
                    int n = stream.Read(bytes, numBytesRead, numBytesToRead);
                    if (n == 0)
                        break;
                    numBytesRead += n;
                    numBytesToRead -= n;
                }
                stream.Close();
                // The bytes are decoded as ASCII.
                messageRtf = System.Text.ASCIIEncoding.ASCII.GetString(bytes);
            }
            return messageRtf;
        }

        /// <summary>
        /// The looked-up text is formatted with the extra arguments only, so its placeholders start
        /// at 0, unlike the fallback pattern.
        /// </summary>
        private String _lireMessageErreur(String version, Boolean dadsu, params object[] args)
        {
            String messageX = DADSUBase.GetTexteErreurRubrique(version, this.CodeErreur, dadsu);
            if (!String.IsNullOrEmpty(messageX))
            {
                if (args != null)
                {
                    messageX = String.Format(messageX, args);
                }
                // The control code is prefixed when present: control "CSL" and text "Valeur
                // absente" give "CSL : Valeur absente".
                return String.IsNullOrEmpty(CodeControle) ? messageX : CodeControle + " : " + messageX;
            }
            else
            {
                // Without a looked-up text the fallback message built earlier is kept.
                return MessageErreur;
            }
        }
    }
}
