/*
 * Receives POST, GET and PUT requests as name-value collections, with PUT also getting a body
 * string, and returns a bool for each request.
 */
using System.Collections.Specialized;

namespace Valdera.Kernel.Web
{
	public interface IUbiWebServerNotify
	{
		bool OnPost(NameValueCollection getVar, NameValueCollection postVar);
		bool OnGet(NameValueCollection getVar);
		bool OnPut(NameValueCollection getPut, string putStr);
	}
}
