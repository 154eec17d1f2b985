/*
 * Checks that a cache container type name is configured, and uses reflection to resolve that type
 * and read its public static Container property.
 */
using System.Reflection;
using System.Web.Compilation;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Sage.Shared.Supervision.Core;

namespace Valdera.Kernel.Diagnostics
{
	public static  class SbfIsAliveHelper
	{
		
		/// <summary>
		/// Returns false and sets an Error status with a message only when the name is null or
		/// empty. Otherwise ctest is left untouched.
		/// </summary>
		public static bool VerifyCacheContainerConfiguration(CComponentTest ctest)
		{
			bool valid = true;
			if (string.IsNullOrEmpty(SbfCoreConfigContainer.CacheContainerTypeName))
			{
				ctest.Errormessage =  string.Format(UbiCoreStringsBase.ConfigurationPropertyMissing, "Ubiquis.Webtop.IsAliveManagement.CacheContainerTypeName");
				ctest.Status = enumStatus.Error;
				valid = false;
			}
			return valid;
		}

		public static SbfCacheContainer GetCacheContainer()
		{
			if (!string.IsNullOrEmpty(SbfCoreConfigContainer.CacheContainerTypeName))
			{ 
				// throwOnError is false and ignoreCase is true, so an unknown name yields null and
				// the ?. chain returns null instead of throwing.
				var type = BuildManager.GetType(SbfCoreConfigContainer.CacheContainerTypeName, false, true);
                var propertyInfo = type?.GetProperty("Container", BindingFlags.Static | BindingFlags.Public);
                // The cast throws if the property holds something other than an SbfCacheContainer.
                return (SbfCacheContainer)propertyInfo?.GetValue(null, BindingFlags.Static, null, null, null);
            }
            return null;
		}
	}
}
