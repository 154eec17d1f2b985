/*
 * Wraps a client record and links it to at most one IsisClientCiel record. That record is always
 * looked up and written through the master client when one exists, so sub-clients share their
 * master's record. The getter reads the first match of an index keyed by client id, and the setter
 * moves the foreign id from the old record to the new one. IdIsisClientCiel works the same way by
 * id.
 */
using System;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Administration
{
    #region Définition de la classe ClientSageHelperObject
    public sealed class ClientSageHelperObject : PaieOrchestraHelperObject
    {
        #region Constructeurs

        public ClientSageHelperObject(IClientSage clientSage)
            : base(clientSage)
        {
        }
        #endregion Constructeurs

        #region Getters/Setters sur les attributs de liste

        public IIsisClientCiel IsisClientCiel
        {
            get
            {
                if (ClientSage.ClientSageMaitre == null)
                {
                    // Without a master, the record is looked up by this client's own id; only the
                    // first match is used.
                    return ClientSage.MainManager.IsisCielManager.GetIsisClientCielByIdxIsisClientByClientSage(ClientSage.InstanceId).FirstElement;
                }
                else
                {
                    return ClientSage.MainManager.IsisCielManager.GetIsisClientCielByIdxIsisClientByClientSage(ClientSage.ClientSageMaitre.InstanceId).FirstElement;
                }
            }
            // Detaches the old record and attaches the new one by moving its IdClientSage. If the
            // id is unchanged, nothing is written. Like the getter, it writes the master's id when
            // the client has a master.
            set
            {
                // Read before anything changes, so the comparison below is against the currently
                // linked record.
                IIsisClientCiel oldIsisClientCiel = IsisClientCiel;
                if (oldIsisClientCiel != null)
                {
                    if (value == null || oldIsisClientCiel.InstanceId != value.InstanceId)
                    {
                        oldIsisClientCiel.IdClientSage = null;
                    }
                }
                if (value != null)
                {
                    if (oldIsisClientCiel == null || oldIsisClientCiel.InstanceId != value.InstanceId)
                    {
                        value.IdClientSage = (ClientSage.ClientSageMaitre ?? ClientSage).InstanceId;
                    }
                }
            }
        }

        public Guid? IdIsisClientCiel
        {
            get
            {
                IIsisClientCiel isisClientCiel = IsisClientCiel;
                if (isisClientCiel != null)
                {
                    return isisClientCiel.InstanceId;
                }

                return null;
            }
            set
            {
                // A null id detaches the current record through the IsisClientCiel setter.
                if (value == null)
                {
                    IsisClientCiel = null;
                }
                else
                {
                    // The record found by id goes through the IsisClientCiel setter, which
                    // detaches the current record if it receives null.
                    IsisClientCiel = ClientSage.MainManager.IsisCielManager.GetIsisClientCiel(value.Value);
                }
            }
        }

        #endregion Getters/Setters sur les attributs de liste
        #region Getters/Setters de haut niveau

        /// <summary>
        /// Casts the base transactable, which the constructor received as this interface.
        /// </summary>
        public IClientSage ClientSage
        {
            get
            {
                return (IClientSage)this.Transactable;
            }
        }

        #endregion

    }
    #endregion Définition de la classe ClientSageHelperObject
}
