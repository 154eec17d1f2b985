namespace CalneLia.MireVan.Services.Models
{
    /// <summary>
    /// A billing entity (cabinet) of the practice.
    /// </summary>
    public class Entity
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
