/*
 * Describes an invoicing entity with its code, Siren, id, connection string, SQL user and
 * password. It can also act as a selector over a list of entities: GetEntityToPublish returns
 * either itself or the entry picked by IndiceInLstEntities, depending on InvoicingEntityEnum.
 */
using CalneLia.Core.CloudConnector;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;

namespace CalneLia.Core.Model.Invoicing
{
    public class InvoicingEntity : IInvoicingContext
    {
        #region Constructor
        /// <summary>
        /// Starts in EntityDefault mode with no list, so GetEntityToPublish returns this until a
        /// caller fills ListEntities and changes the mode.
        /// </summary>
        public InvoicingEntity(string code, string siren, string uuid, Guid? entityIdConnectorGE,
            string connectionStringWithoutPassword, string sqlUser, SecureString sqlPassword)
        {
            EntityCode = code;
            EntitySiren = siren;
            EntityUuid = uuid;
            ConnectionStringWithoutPassword = connectionStringWithoutPassword;
            SqlUser = sqlUser;
            SqlPassword = sqlPassword;
            EntityIdConnectorGE = entityIdConnectorGE;

            ListEntities = null;
            InvoicingEntityEnum = InvoicingEntityEnum.EntityDefault;
        }
        #endregion

        #region Props

        public List<InvoicingEntity> ListEntities;

        public string SqlUser { get; }
        public SecureString SqlPassword { get; }
        public string EntityCode { get; }
        public Guid? EntityIdConnectorGE { get; }
        public string EntitySiren { get; }
        public string EntityUuid { get; }
        public string ConnectionStringWithoutPassword { get; }
        public InvoicingEntityEnum InvoicingEntityEnum { get; set; }
        /// <summary>
        /// Index into ListEntities used outside EntityDefault mode; it starts at 0.
        /// </summary>
        public int IndiceInLstEntities { get; set; }

        public string ContextName => "Invoicing";
        #endregion Props

        #region Func 
        public Func<bool> CanInjectBatches { get; }
        #endregion Func 
        #region Methodes

        /// <summary>
        /// With three entities, index 2 returns the third and index 3 or -1 returns null;
        /// ListEntities must be set before leaving EntityDefault with a non-negative index.
        /// </summary>
        public InvoicingEntity GetEntityToPublish()
        {
            if (InvoicingEntityEnum == InvoicingEntityEnum.EntityDefault)
            {
                return this;
            }
            else
            {
                if(IndiceInLstEntities<0 
                    || IndiceInLstEntities>= ListEntities.Count())
                {
                    return null;
                }
                else
                {
                    return ListEntities[this.IndiceInLstEntities];
                }
            }
        }
        /// <summary>
        /// True only for a non-null list with at least one entry.
        /// </summary>
        public bool IsListEntitiesFilled()
        {
            if (this.ListEntities == null || this.ListEntities.Count() == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public object GetValue(string key)
        {
            throw new NotImplementedException();
        }

        public void SetValue(string key, object value)
        {
            throw new NotImplementedException();
        }

        #endregion Methodes
    }
}
