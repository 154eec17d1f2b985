/*
 * A contact person: last name, first name, email and phone number.
 */
namespace CalneLia.Core.Model.CloudConnector
{
    public interface IContact
    {
        string LastName { get; set; }

        string FirstName { get; set; }

        string Email { get; set; }

        string PhoneNumber { get; set; }
    }
}
