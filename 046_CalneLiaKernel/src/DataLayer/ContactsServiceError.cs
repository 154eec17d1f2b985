/*
 * Lists the kinds of failure a contact service call can report; ContactError has no explicit
 * number, so it follows BadFormat and takes 5.
 */
namespace CalneLia.Kernel.DataLayer
{
	public enum ContactsServiceError
	{
		HttpError = 0,
		ContactNotFound = 1,
		ContactConflict = 2,
		DuplicatedContactConflict = 3,
		BadFormat = 4,
		ContactError
	}
}
