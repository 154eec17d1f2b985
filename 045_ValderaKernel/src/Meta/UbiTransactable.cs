using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Remoting;

namespace Valdera.Kernel.Meta
{
    /// <summary>
    /// Object holding a binding key
    /// </summary>
    public interface UbiBindable
    {
        Object BindingKey { get; set; }
    }

    /// <summary>
    /// Instance of a meta class
    /// </summary>
    public interface UbiClassInstance
    {
        UbiClass GetFactory();
    }

    /// <summary>
    /// Owner of a lock
    /// </summary>
    public interface UbiLockOwner
    {
        String SessionId { get; }
    }

    public interface IUbiInstanceIdHolder
    {
        Guid InstanceId { get; }
    }

    public interface ISbfPropertyContainer
    {
        String[] PropertyNames { get; }
        UbiProperty[] Properties { get; }
        UbiBaseObject.Factory DeclaringClass { get; }
    }

    /// <summary>
    /// Persistent object which can be edited, validated and deleted
    /// </summary>
    public interface UbiTransactable : UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable
    {
        /// <summary>
        /// Builder, load, save, validate and delete operations for a persistent object.
        /// </summary>
        UbiObjectBuilder ObjectBuilder { get; }
        Boolean IsNew { get; }
        /// <summary>
        /// EditLoad returns a UbiTransactable.
        /// </summary>
        UbiTransactable EditLoad();
        void EditSave();
        UbiRemoteKey RemoteKey { get; }
        String IdentityValue { get; }
        /// <summary>
        /// Verification errors are added to verifyErrors.
        /// </summary>
        void ValidateRules(UbiErrorContainer verifyErrors);
        IUbiIdentityManager IdentityManager { get; }
        String FriendlyName { get; }
        void Delete();
        void SetPropertyValue(UbiProperty property, Object val);
        Object GetPropertyValue(UbiProperty property);
    }
}
