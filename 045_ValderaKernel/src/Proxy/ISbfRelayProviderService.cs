/*
 * Registers SbfRelay instances and returns one by its relay type through a generic lookup.
 */
using Sage.Common.Tools.Services;
using Valdera.Proxy.Main;

namespace Valdera.Kernel.Proxy
{
	public interface ISbfRelayProviderService : ISctService
	{
		void RegisterRelay(SbfRelay relay);
		RelayType GetRelay<RelayType>() where RelayType : SbfRelay;
	}
}
