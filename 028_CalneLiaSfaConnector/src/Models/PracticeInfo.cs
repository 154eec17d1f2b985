/*
 * Describes a practice with its address, owner and user creation defaults. It also holds an
 * initial hash, kept in a private field behind get and set methods instead of a property.
 */
namespace CalneLia.SfaConnector.Models
{
    public class PracticeInfo
    {
        private string hash;

        public string Id { get; set; }

        public string OctaveCode { get; set; }

        public string Name { get; set; }

        public string RegistrationNumber { get; set; }

        public string GetInitialHash()
        {
            return hash;
        }

        public void SetInitialHash(string hash)
        {
            this.hash = hash;
        }

        /// <summary>
        /// The nested objects start non-null, so callers can set their fields without creating them
        /// first.
        /// </summary>
        public Address Address { get; set; } = new Address();
        public PracticeOwnerInfo Owner { get; set; } = new PracticeOwnerInfo();
        public UserCreationInfo UserCreation { get; set; } = new UserCreationInfo();
    }

    public class PracticeOwnerInfo
    {
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
    }
}
