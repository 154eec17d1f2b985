/*
 * Declares a minimal data holder carrying a single read-write string, Chaine.
 */
namespace AlteTra.Model.Outils
{
    public interface IChaineDto
    {
        string Chaine { get; set; }
    }
}
