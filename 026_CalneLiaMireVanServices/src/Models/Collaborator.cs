/*
 * Plain model pairing a collaborator's code with their full name.
 */
namespace CalneLia.MireVan.Services.Models
{
    public class Collaborator
    {
        public string Code { get; set; }
        public string FullName { get; set; }
    }
}
