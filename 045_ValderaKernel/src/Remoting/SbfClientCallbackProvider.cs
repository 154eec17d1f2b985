using System;
using System.Collections.Generic;

namespace Valdera.Kernel.Remoting;

/// <summary>
/// Passed by reference across remoting, so client code runs these callbacks in the client process.
/// </summary>
public class SbfClientCallbackProvider : MarshalByRefObject
{
    private readonly Dictionary<Type, SbfClientCallbackProvider> _subCallbackByType = new Dictionary<Type, SbfClientCallbackProvider>();

    /// <summary>
    /// Default constructor.
    /// 
    /// It is accessible for sub-classes only.
    /// </summary>
    protected internal SbfClientCallbackProvider()
    {
    }

    /// <summary>
    /// Registers the supplied sub-callback.
    /// </summary>
    /// <param name="subCallBack">the sub-callback to register</param>
    protected void RegisterSubCallback(SbfClientCallbackProvider subCallBack)
    {
        // Keyed by exact runtime type, so registering a second instance of the same type replaces
        // the first.
        _subCallbackByType[subCallBack.GetType()] = subCallBack;
    }

    /// <summary>
    /// <para>Returns the sub-callback corresponding to the supplied type.</para>
    /// <para>When no type is provided, this callback is returned.</para>
    /// <para>Note that an exception will be thrown, if the supplied sub-callback was
    /// not registered before.</para>
    /// </summary>
    /// <typeparam name="SubCallbackType">the sub-callback type to look up</typeparam>
    public SubCallbackType GetSubCallback<SubCallbackType>() where SubCallbackType : SbfClientCallbackProvider
    {
        if (typeof(SubCallbackType) == GetType())
        {
            return (SubCallbackType)this;
        }

        // The lookup uses the exact type; a base type of a registered sub-callback throws
        // KeyNotFoundException.
        return (SubCallbackType)_subCallbackByType[typeof(SubCallbackType)];
    }
}
