/*
 * Holds the SIRET together with the contact's last and first name.
 */
namespace AlteTra.Desktop.Forms.DSN.Tools
{
	internal interface IFicheCoordonneesNetEntreprise
    {
		string SIRET { get; set; }
		string Nom { get; set; }
		string Prenom { get; set; }
	}
}
