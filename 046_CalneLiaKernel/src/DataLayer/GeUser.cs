namespace CalneLia.Kernel.DataLayer
{
    /// <summary>
    /// A collaborator of the practice management database: code, password and record number.
    /// </summary>
    public class GeUser
    {
        public string Code { get; set; }

        public string Password { get; set; }

        public int Id { get; set; }
    }
}
