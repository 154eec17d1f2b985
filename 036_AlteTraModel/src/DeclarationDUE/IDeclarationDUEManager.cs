using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace AlteTra.Model.DeclarationDUE
{
	/// <summary>
	/// Entry point for loading, querying, creating and deleting pre-hiring declarations.
	/// </summary>
	public interface IDeclarationDUEManager : UbiManager
	{
		#region Manager properties

		IPaieMainManager MainManager { get; }
    
		#endregion

		#region Access to DUEs methods

		/// <summary>
		/// give access to an instance of the IDUE in function of its primary key
		/// </summary>
		IDUE GetDUEByPK(System.Guid instanceId);

		/// <summary>
		/// give access to an instance of the IDUE in function of its secondary key
		/// </summary>
		IDUE GetDUEBySK(System.Guid idSalarie);

		/// <summary>
		/// give the list of all IDUE existing in the persistence device
		/// </summary>
		UbiList<IDUE> GetAllDUEs();

		/// <summary>
		/// give the list of all IDUE existing in the persistence device
		/// </summary>
		UbiList<IDUE> GetAllDUEs(SbfQueryContext queryContext);

		/// <summary>
		/// give the list of IDUE fetch with some selection criteria
		/// </summary>
		UbiList<IDUE> GetDUEs(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of IDUE fetch with some selection criteria
		/// </summary>
		UbiList<IDUE> GetDUEs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		
		/// <summary>
		/// Returns whether the delete went through; the reasons for a refusal go into the error
		/// container.
		/// </summary>
		bool DeleteDUE(IDUE dUE, UbiErrorContainer errorContainer);
		#endregion

		/// <summary>
		/// create a new instance of the IDUE
		/// </summary>
		IDUE CreateDUE();
	}
}
