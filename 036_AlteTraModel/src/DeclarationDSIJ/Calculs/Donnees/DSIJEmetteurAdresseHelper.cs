using System;
using System.Collections;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
    /// <summary>
    /// Adresse de l'organisme emetteur de la DSIJ = Siège de l'entreprise d'aprés
    /// le cahier de prescription.
    /// </summary>
    [System.Serializable]
    internal class DSIJEmetteurAdresseHelper : DSIJAdresseHelper
    {
        /// <summary>
        /// Structure de stockage DSIJ de l'émmpeteur (siège)
        /// </summary>
        private IDSIJEmetteur _dsijEmetteur;


        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="dsijPaieManager"></param>
        /// <param name="dsijStockee">interface racine de stockage DSIJ</param>
        /// <param name="structure_Adresse">structure de Dsij correspondante</param>
        /// <param name="adresse">structure de Paie correspondante</param>
        /// <param name="parametres">paramètres d'instanciation décrivant une 'page' spécifique de l'adresse multilignes</param>
        public DSIJEmetteurAdresseHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee,Structure_AdresseGeoPostale structure_Adresse,
                                      AlteTra.Model.Outils.IAdresse adresse,Hashtable parametres)
            : base(dsijPaieManager, dsijStockee, structure_Adresse,adresse, parametres)
        {
            // The emitter record is read once here, and the postcode and town accessors below read
            // and write it directly.
            _dsijEmetteur = DSIJStockee.DSIJEmetteur;
        }

        protected override object GetAdresseLigne1_DSIJ() { return null; } // pas de ligne 1
        protected override void SetAdresseLigne1_DSIJ(object valeur) { }

        protected override object GetAdresseLigne1_Paie() { return null; } // pas de ligne 1
        protected override void SetAdresseLigne1_Paie(object valeur) { }

        protected override object GetAdresseLigne2_DSIJ() { return null; } // pas de ligne 2
        protected override void SetAdresseLigne2_DSIJ(object valeur) { }

        protected override object GetAdresseLigne2_Paie() { return null; } // pas de ligne 2
        protected override void SetAdresseLigne2_Paie(object valeur) { }

        protected override object GetAdresseCodePostal_DSIJ() { return _dsijEmetteur.CodePostal; }
        /// <summary>
        /// The cast accepts only a string or null. Any other type throws InvalidCastException.
        /// </summary>
        protected override void SetAdresseCodePostal_DSIJ(object valeur) { _dsijEmetteur.CodePostal = (string) valeur; }

        protected override object GetAdresseVille_DSIJ() { return _dsijEmetteur.Ville; }
        /// <summary>
        /// Same rule as the postcode: the town value must be a string or null.
        /// </summary>
        protected override void SetAdresseVille_DSIJ(object valeur) { _dsijEmetteur.Ville = (string)valeur; }

        protected override object GetAdressePays_DSIJ() { return null;} // pas de pays
        protected override void SetAdressePays_DSIJ(object valeur) { }

        /// <summary>
        /// The country reads as null on the Paie side too, so no country value is ever exchanged.
        /// </summary>
        protected override object GetAdressePays_Paie() { return null;} // pas de pays
    }

}
