/*
 * Wraps an association between a user and a client record and gives list columns for it. Both code
 * getters read through the typed view of the wrapped transactable and return null when their side
 * of the link is missing.
 */
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Administration
{
    #region Définition de la classe AssociationUtilisateurClientSageHelperObject
    public sealed class AssociationUtilisateurClientSageHelperObject : PaieOrchestraHelperObject
    {
        #region Constructeurs

        public AssociationUtilisateurClientSageHelperObject(IAssociationUtilisateurClientSage associationUtilisateurClientSage)
            : base(associationUtilisateurClientSage)
        {
        }
        #endregion Constructeurs

        #region Getters/Setters sur les attributs de liste

        /// <summary>
        /// Null when no user is linked.
        /// </summary>
        public string CodeUtilisateur
        {
            get
            {
                if (AssociationUtilisateurClientSage.Utilisateur == null)
                {
                    return null;
                }
                return AssociationUtilisateurClientSage.Utilisateur.Code;
            }
        }

        /// <summary>
        /// Null when no client is linked, independently of the user side.
        /// </summary>
        public string CodeClientSage
        {
            get
            {
                if (AssociationUtilisateurClientSage.ClientSage == null)
                {
                    return null;
                }
                return AssociationUtilisateurClientSage.ClientSage.Code;
            }
        }

        #endregion Getters/Setters sur les attributs de liste
        #region Getters/Setters de haut niveau

        /// <summary>
        /// Casts the base transactable, which the constructor received as this interface.
        /// </summary>
        public IAssociationUtilisateurClientSage AssociationUtilisateurClientSage
        {
            get
            {
                return (IAssociationUtilisateurClientSage)this.Transactable;
            }
        }

        #endregion

    }
    #endregion Définition de la classe AssociationUtilisateurClientSageHelperObject
}
