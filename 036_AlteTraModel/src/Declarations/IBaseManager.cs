/*
 * Declares only EnregistrementClient, which takes an UbiErrorContainer by ref plus a byte
 * asyncProgress.
 */
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Declarations
{
	public interface IBaseManager
	{
		void EnregistrementClient(ref UbiErrorContainer errorContainer, byte asyncProgress);

	}
}
