using System;
using System.Collections;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Model.Declarations;
using AlteTra.Model.Outils;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
    /// <summary>
    ///   helper au traitement du nom de l'emetteur
    /// </summary>
    [Serializable]
    internal class DSIJEmetteurPersonneHelper : DSIJPersonneHelper
    {
        /// <summary>
        /// emetteur DSIJ
        /// </summary>
        private IDSIJEmetteur _dsijEmetteur;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="dsijPaieManager">manager Paie</param>
        /// <param name="dsijStockee">DSIJStockee</param>
        /// <param name="pphysique">Pphysique</param>
        /// <param name="contact">contact</param>
        /// <param name="parametres">parametres</param>
        public DSIJEmetteurPersonneHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Class_Pphysique pphysique, IContactDeclaration contact, Hashtable parametres)
            : base(dsijPaieManager, dsijStockee, pphysique, contact, parametres)
        {
            // The sender comes from the stored declaration; the getters below assume it is not
            // null.
            _dsijEmetteur = dsijStockee.DSIJEmetteur;
        }

        #region Getter/Setter

        /// <summary>
        /// type de donnee de la civilite DSIJ
        /// </summary>
        protected override object _getCivilite_DSIJ()
        {
            return _dsijEmetteur.Civilite;
        }

        /// <summary>
        /// affecter la valeur de la civilite DSIJ
        /// </summary>
        /// <param name = "valeur">valeur </param>
        protected override void _setCivilite_DSIJ(object valeur)
        {
            _dsijEmetteur.Civilite = (string)valeur;
        }

        /// <summary>
        /// donnees EmetteurPersonneHelper Nom DSIJ
        /// </summary>
        /// <returns> valeur string </returns>
        protected override object _getNomNaissance_DSIJ()
        {
            return _dsijEmetteur.NomFamille;
        }

        /// <summary>
        /// affecter la valeur de EmetteurPersonneHelper Nom DSIJ
        /// </summary>
        /// <param name = "valeur">valeur </param>
        protected override void _setNomNaissance_DSIJ(object valeur)
        {
            _dsijEmetteur.NomFamille = (string)valeur;
        }

        /// <summary>
        /// donnees Pphysique Nom Paie
        /// </summary>
        /// <returns> valeur string </returns>
        protected override object _getNomNaissance_Paie()
        {
            // The contact has no birth name in payroll, so Load keeps the name from the
            // declaration side.
            return null;
        }

        /// <summary>
        /// affecter la valeur de Pphysique Nom Paie
        /// </summary>
        /// <param name = "valeur"> string </param>
        protected override void _setNomNaissance_Paie(object valeur)
        {
        }

        /// <summary>
        /// type de donnee de Prenom DSIJ
        /// </summary>
        /// <returns> valeur string </returns>
        protected override object _getPrenom_DSIJ()
        {
            return _dsijEmetteur.Prenom;
        }

        /// <summary>
        /// affecter la valeur de Emetteur Prenom DSIJ
        /// </summary>
        /// <param name = "valeur">valeur </param>
        protected override void _setPrenom_DSIJ(object valeur)
        {
            _dsijEmetteur.Prenom = (string)valeur;
        }

        /// <summary>
        /// type de donnee de NomUsage DSIJ
        /// </summary>
        /// <returns> valeur string </returns>
        protected override object _getNomUsage_DSIJ()
        {
            return _dsijEmetteur.NomUsage;
        }

        /// <summary>
        /// affecter la valeur de Emetteur NomUsage DSIJ
        /// </summary>
        /// <param name = "valeur">valeur </param>
        protected override void _setNomUsage_DSIJ(object valeur)
        {
            _dsijEmetteur.NomUsage = (string)valeur;
        }
        #endregion
    }
}
