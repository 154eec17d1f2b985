/*
 * Defines the contexts handed to payload generators. The base context has a name. The entity
 * context adds a key-value store and an injection check. The accounting context has optional start
 * and end dates and can look up other contexts. The invoicing context carries SQL credentials.
 */
using CalneLia.Core.Model.CloudConnector;
using System;
using System.Security;

namespace CalneLia.Core.CloudConnector
{
    public interface IContext
    {
        string ContextName { get; }
    }

    public enum ApplicationOptionsKeysEnum { sqlVersion, periodsCount, updateDataFile }

    public interface IEntityContext : IContext
    {
        string EntityCode { get; }

        Nullable<Guid> EntityIdConnectorGE { get; }

        object GetValue(string key);

        void SetValue(string key, object value);

        /// <summary>
        /// A delegate, so the check runs each time it is invoked rather than being read once.
        /// </summary>
        Func<bool> CanInjectBatches { get; }

    }

    public interface IAccountingContext : IContext
    {
        Nullable<DateTime> ContextStartDate { get; }
        Nullable<DateTime> ContextEndDate { get; }

        FindContextResult FindContext(string contextName, Nullable<DateTime> contextStartDate, Nullable<DateTime> contextEndDate);
    }


    public interface IInvoicingContext : IEntityContext
    {
        string ConnectionStringWithoutPassword { get; }

        string SqlUser { get; }

        SecureString SqlPassword { get; }
    }
}
