namespace CalneLia.Kernel.Model.Dossier
{
    /// <summary>
    /// What is known of a dossier without loading it: code, name, group, SIRET, establishment id
    /// and its physical and logical paths.
    /// </summary>
    public class InfosDossier
    {
        public string Code { get; set; }
        public string Nom { get; set; }
        public string Groupe { get; set; }
        public string Siret { get; set; }
        public string Id { get; set; }
        public string Chemin { get; set; }
        public string CheminLogique { get; set; }
    }
}
