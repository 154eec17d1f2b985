using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.DataBinding;

namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// Identity Manager interface
	/// </summary>
	public interface IUbiIdentityManager
	{
		/// <summary>
		/// Returns a boolean indicating whether an identity exists or not
		/// </summary>
		bool IdentityExists(UbiInterface interf, string key);

		/// <summary>
		/// Returns a given identity, identified by its key
		/// </summary>
		UbiTransactable GetIdentity(UbiInterface interf, string key);

		/// <summary>
		/// Returns a given identity. Returns null if the identity is not found
		/// </summary>
		UbiTransactable FindIdentity(UbiInterface interf, string key);

		/// <summary>
		/// Returns the number of identities for a given interface
		/// </summary>
		int GetIdentityCount(UbiInterface interf);

		/// <summary>
		/// Returns the description of a given identity, identified by its key
		/// </summary>
		string GetIdentityDescription(UbiInterface interf, string key);

        /// <summary>
        /// Returns the instance main manager
        /// </summary>
        UbiMainManager UbiMainManager { get; }

		/// <summary>
		/// Returns an enumerator of identities for a given interface
		/// </summary>
		IUbiIdentityEnumerator GetIdentityEnumerator(UbiInterface interf);

        /// <summary>
        /// Returns an enumerator of identities for a given interface
        /// </summary>
        IUbiIdentityEnumerator GetIdentityEnumerator(UbiInterface interf, string suchThat, string sortedBy, string distinctOn, bool interactive);

        /// <summary>
        /// Returns an enumerator of identities for a given interface
        /// </summary>
        IUbiIdentityEnumerator GetIdentityEnumerator(UbiInterface interf, string startKey, int max, string filter);

		/// <summary>
		/// Creates a model builder using the correct command
		/// </summary>
		UbiObjectBuilder CreateBuilder();

		/// <summary>
		/// Creates a model builder for an interface and an object
		/// </summary>
		UbiObjectBuilder CreateBuilder(UbiInterface interf, UbiTransactable obj);

		/// <summary>
		/// Returns the model
		/// </summary>
		UbiBaseWorld Model { get; }
	}

	/// <summary>
	/// Identity enumerator interface
	/// </summary>
	public interface IUbiIdentityEnumerator
	{
		/// <summary>
		/// Advance to the next element in the collection
		/// </summary>
		bool MoveNext();

		/// <summary>
		/// The value associated with the Key
		/// </summary>
		string CurrentValue { get; }

		/// <summary>
		/// The description of the object
		/// </summary>
		string CurrentDescription { get; }
	}
}
