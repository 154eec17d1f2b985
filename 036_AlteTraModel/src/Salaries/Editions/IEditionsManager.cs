using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Script;

using Sage.Shared.Core;
using AlteTra.Model.Main;
using AlteTra.Model.Parametres;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.Salaries.Editions
{
	/// <summary>
	/// Interface de déclaration du manager pour le service métier SalariesEditions.
	/// </summary>
    public interface IEditionsManager : UbiManager
	{
		/// <summary>
		/// Gives access to the shared payroll manager from the reporting manager.
		/// </summary>
		IPaieMainManager MainManager { get; }
		
	}
}
