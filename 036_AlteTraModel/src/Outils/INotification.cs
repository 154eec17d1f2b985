using System;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Objet pour les notifications d'informations et d'erreurs
    /// </summary>
    public interface INotification : IPaieTransactable
    {
        #region BSP Field : Titre ( Valid formula)

        /// <summary>
        /// Titre de la notification
        /// </summary>
        string Titre {get; set;}

        #endregion

        #region BSP Field : Contenu ( Valid formula)

        /// <summary>
        /// Contenu de la notification
        /// </summary>
        string Contenu {get; set;}

        #endregion

        #region BSP Field : Horodatage ( Valid formula)

        /// <summary>
        /// Horodatage à laquelle la notification fût créée
        /// </summary>
        UbiTimestamp Horodatage {get; set;}

        #endregion

        #region BSP Field : EstLue ( Valid formula)

        /// <summary>
        /// Indique si la notification a été lue par l'utilisateur
        /// </summary>
        bool EstLue {get; set;}

        #endregion

        #region BSP Field : Type ( Valid formula)

        /// <summary>
        /// Type de notification
        /// </summary>
        TypeNotificationEnum Type { get; set; }

        #endregion

        /// <summary>
        /// Marks the notification as read so that it is no longer returned as unread.
        /// </summary>
        void MarkAsRead();
    }
}
