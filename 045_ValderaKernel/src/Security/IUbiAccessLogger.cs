/*
 * Declares one method that logs an event string with its details.
 */
namespace Valdera.Kernel.Security
{
	public interface IUbiAccessLogger
	{
		void LogAction(string evt, string details);		
	}

}
