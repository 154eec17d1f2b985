/*
 * Context passed to every record constructor. On top of the operation type, it carries the message
 * kind, which DEBDeclaration reads to choose its emitter id, qualifiers and declaration type, plus
 * a declaration object. The constructor sets neither one: Message keeps its enum default and
 * Declaration stays null until assigned.
 */
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Donnees
{
    public class DUCSContexte : EnregContexte
    {
        #region Propriétés
        private MessageDUCS_Cahier _message;
        private DUCSDeclaration _declaration;

        /// <summary>
        /// Message
        /// </summary>
        public MessageDUCS_Cahier Message
        {
            get { return _message; }
            set { _message = value; }
        }
        public DUCSDeclaration Declaration
        {
            get { return _declaration; }
            set { _declaration = value; }
        }
        #endregion

        #region Methodes
        #endregion

        #region Constructeurs
        public DUCSContexte(TypeOperationDUCS typeOperation)
            : base(typeOperation)
        {
            
        }
        #endregion
    }
}
