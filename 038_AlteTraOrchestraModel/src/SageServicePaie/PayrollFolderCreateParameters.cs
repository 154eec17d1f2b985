/*
 * Plain data holder for creating a payroll folder, covering company identity, address, contact and
 * brand, plus the manager used for the call. No property is validated or defaulted here.
 */
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.SageServicePaie
{
    /// <summary>
    /// Données transmises au service Practice pour créer un dossier de paie.
    /// </summary>
    public class PayrollFolderCreateParameters
    {
        /// <summary>
        /// Only these references are carried; this class neither owns nor disposes of them.
        /// </summary>
        public IPaieOrchestraMainManager MainManager { get; set; }
        /// <summary>
        /// This is nullable, so an absent value stays null, unlike the enum properties Civilite and
        /// Marque.
        /// </summary>
        public long? ProduitIsis { get; set; }
        public IClientSage ClientSage { get; set; }
        public string RaisonSociale { get; set; }
        public string NumeroVoie { get; set; }
        public string Complement { get; set; }
        public string CodePostal { get; set; }
        public string Ville { get; set; }
        public TypeCivilite Civilite { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Telephone { get; set; }
        public string Email { get; set; }
        public TypeMarque Marque { get; set; }
    }
}
