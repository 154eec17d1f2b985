/*
 * Adds the role's data to the partial Class_Role. The identity number and quality code go through
 * SetValue, while the address and telecom structures are created with the object and kept for its
 * lifetime.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Identité, adresse, télécommunication et qualité d'un rôle (émetteur, salarié, ...).
    /// </summary>
    public partial class Class_Role
    {
        private Simple_NumeroIdentite _identite;
        private Simple_CodeQualiteOperateur _qualite;
        private Structure_AdresseGeoPostale _adresse = new Structure_AdresseGeoPostale();
        private Structure_Telecommunication _telecom = new Structure_Telecommunication();

        public string Identite
        {
            get { return _identite; }
            set { SetValue(ref _identite, value, "Identite"); }
        }

        public Structure_AdresseGeoPostale Adresse
        {
            get { return _adresse; }
            // This throws on every set, so changes are made on the returned structure; the same
            // holds for Telecom.
            set { throw new Exception("Cannot set read-only property "); }
        }

        public Structure_Telecommunication Telecom
        {
            get { return _telecom; }
            set { throw new Exception("Cannot set read-only property "); }
        }

        public string Qualite
        {
            get { return _qualite; }
            set { SetValue(ref _qualite, value, "Qualite"); }
        }
    }
}
