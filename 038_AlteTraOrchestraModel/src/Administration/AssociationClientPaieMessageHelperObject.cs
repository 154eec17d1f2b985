/*
 * Wraps an association between a payroll client and a message and gives list columns for it. Each
 * getter reads through the typed view of the wrapped transactable and returns a sentinel when a
 * link is missing, instead of throwing.
 */
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Administration
{
    #region Définition de la classe AssociationClientPaieMessageHelperObject
    public sealed class AssociationClientPaieMessageHelperObject : PaieOrchestraHelperObject
    {
        #region Constructeurs

        public AssociationClientPaieMessageHelperObject(IAssociationClientPaieMessage associationClientPaieMessage)
            : base(associationClientPaieMessage)
        {
        }
        #endregion Constructeurs

        #region Getters/Setters sur les attributs de liste

        /// <summary>
        /// Null when the association has no payroll client linked.
        /// </summary>
        public string CodeClientPaie
        {
            get
            {
                if (AssociationClientPaieMessage.ClientPaie == null)
                {
                    return null;
                }
                return AssociationClientPaieMessage.ClientPaie.Code;
            }
        }

        /// <summary>
        /// Gives the linked message's Id, with -1 standing for no linked message.
        /// </summary>
        public long CodeMessage
        {
            get
            {
                if (AssociationClientPaieMessage.Message == null)
                {
                    return -1;
                }
                return AssociationClientPaieMessage.Message.Id;
            }
        }

        #endregion Getters/Setters sur les attributs de liste
        #region Getters/Setters de haut niveau

        /// <summary>
        /// Casts the base transactable, which the constructor received as this interface.
        /// </summary>
        public IAssociationClientPaieMessage AssociationClientPaieMessage
        {
            get
            {
                return (IAssociationClientPaieMessage)this.Transactable;
            }
        }

        #endregion

    }
    #endregion Définition de la classe AssociationClientPaieMessageHelperObject
}
