/*
 * Keeps a registry of main managers with register, unregister, clear and reset calls. A manager
 * can be looked up for an object instance, either by generic type or by a Type argument.
 */
using System;
using Sage.Common.Tools.Services;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Services
{
	public interface ISbfMainManagerProviderService : ISctService
	{
		void RegisterMainManager(SbfBaseMainManager mainManager);
        void UnRegisterMainManager(SbfBaseMainManager mainManager); 
        void ClearRegisteredMainManagers();
        MainManagerType GetMainManager<MainManagerType>(UbiBaseObject instance) where MainManagerType : UbiMainManager;
        UbiMainManager GetMainManager(Type mainMngType, UbiBaseObject instance);
        bool IsRegistered<MainManagerType>() where MainManagerType : UbiMainManager;
		void Reset();
	}
}
