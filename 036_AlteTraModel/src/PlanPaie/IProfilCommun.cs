namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Profil commun à tout le dossier (table ProfilCommun).
    /// </summary>
    public interface IProfilCommun : IProfil
    {
    }
}
