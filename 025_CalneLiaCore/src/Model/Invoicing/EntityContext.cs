/*
 * Carries per-entity data for invoicing: an entity code, an optional connector id, an optional
 * batch-injection check and a private string-keyed store that GetValue and SetValue read and
 * write.
 */
using System;
using System.Collections.Generic;
using CalneLia.Core.CloudConnector;

namespace CalneLia.Core.Model.Invoicing
{
    public class EntityContext : IEntityContext, IContext
    {
        public Nullable<Guid> EntityIdConnectorGE { get; }
        public EntityContext(string codeEntity, Nullable<Guid> entityIdConnectorGE,Func<bool> canInject = null)
        {
            this.EntityCode = codeEntity;
            this.EntityIdConnectorGE = entityIdConnectorGE;
            this.Store = new Dictionary<string, object>();
            this.CanInjectBatches = canInject;
        }

        /// <summary>
        /// May be null when the constructor was given no delegate, so callers must check it before
        /// invoking.
        /// </summary>
        public Func<bool> CanInjectBatches { get; set; }
        public string EntityCode { get; }
        private Dictionary<string, object> Store { get; }

        public string ContextName => "Entity";
        /// <summary>
        /// Returns null for a missing key, so a missing key and a stored null look the same to the
        /// caller.
        /// </summary>
        public object GetValue(string key)
        {
            if (!this.Store.ContainsKey(key)) return null;

            return Store[key];
        }

        /// <summary>
        /// Adds a new key or overwrites an existing one, so it never throws on duplicates; a null
        /// key throws, as Dictionary does.
        /// </summary>
        public void SetValue(string key, object value)
        {
            if (this.Store.ContainsKey(key))
            {
                this.Store[key] = value;
            }
            else
            {
                this.Store.Add(key, value);
            }
        }
    }
}
