/*
 * Subclass of FicheCoordonneesNetEntreprise_Visu in the DSN namespace, adding no members or
 * behaviour.
 */
namespace AlteTra.Desktop.Forms.DSN.Tools {
    internal class DSNCoordonneesNetEntreprise_Visu : FicheCoordonneesNetEntreprise_Visu {
        public DSNCoordonneesNetEntreprise_Visu() {
        }
    }
}
