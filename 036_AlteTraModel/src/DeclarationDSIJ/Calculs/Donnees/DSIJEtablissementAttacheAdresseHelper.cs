namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
    using System;
    using System.Collections;
    using AlteTra.Model.Outils;
    using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;

    /// <summary>
    ///   helper au traitement de l'adresse d'un etablissementAttache
    /// </summary>
    [Serializable]
    internal class DSIJEtablissementAttacheAdresseHelper : DSIJAdresseHelper
    {
        #region Accesseurs

        /// <summary>
        ///   positionne les parametres
        /// </summary>
        /// <param name = "dsijEtablissementAttache">etablissementAttache</param>
        public void SetDSIJEtablissementAttache(IDSIJEtablissementAttache dsijEtablissementAttache)
        {
            // Replaces the target set by the constructor; the setters below write through
            // whichever reference is current.
            _dsijEtablissementAttache = dsijEtablissementAttache;
        }

        /// <summary>
        ///   etablissementAttache
        /// </summary>
        private IDSIJEtablissementAttache _dsijEtablissementAttache;

        #endregion

        #region Constructeurs

        /// <summary>
        ///   Constructeur
        /// </summary>
        /// <param name="dsijPaieManager">manager Paie</param>
        /// <param name="dsijStockee"> declaration DSIJ stockee</param>
        /// <param name="structure_Adresse">Structure DSIJ adresse </param>
        /// <param name="adresse">adresse Paie</param>
        /// <param name="parametres">parametres</param>
        public DSIJEtablissementAttacheAdresseHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Structure_AdresseGeoPostale structure_Adresse, IAdresse adresse, Hashtable parametres)
            : base(dsijPaieManager, dsijStockee, structure_Adresse, adresse, parametres)
        {
            // Defaults to the establishment held by the stored declaration, so the setters need no
            // explicit call to SetDSIJEtablissementAttache.
            _dsijEtablissementAttache = DSIJStockee.DSIJEtablissementAttache;
        }
        #endregion

        #region Getter/Setter

        /// <summary>
        /// valeur de Adresse DSIJ Ligne1
        /// </summary>
        /// <returns> valeur </returns>
        protected override object GetAdresseLigne1_DSIJ()
        {
            // Each getter returns null when no establishment is attached, so the base helper sees
            // an empty address line.
            object valeur = null;
            if (_dsijEtablissementAttache != null)
            {
                // The first address line maps to the street name of the establishment.
                valeur = _dsijEtablissementAttache.NomVoie;
            }
            return valeur;
        }

        /// <summary>
        /// affecter la valeur de Adresse DSIJ Ligne1
        /// </summary>
        /// <param name="valeur">valeur </param>
        protected override void SetAdresseLigne1_DSIJ(object valeur)
        {
            // Unlike the getters, the setters do not test for null: they throw if no establishment
            // is attached, and the cast throws if the value is not a string.
            _dsijEtablissementAttache.NomVoie = (string)valeur;
        }

        /// <summary>
        /// valeur de Adresse  DSIJ Ligne2
        /// </summary>
        /// <returns> valeur </returns>
        protected override object GetAdresseLigne2_DSIJ()
        {
            object valeur = null;
            if (_dsijEtablissementAttache != null)
            {
                // The second address line maps to the distribution mention.
                valeur = _dsijEtablissementAttache.MentionDistribution;
            }
            return valeur;
        }

        /// <summary>
        /// affecter la valeur de Adresse DSIJ Ligne2
        /// </summary>
        /// <param name="valeur">valeur </param>
        protected override void SetAdresseLigne2_DSIJ(object valeur)
        {
            _dsijEtablissementAttache.MentionDistribution = (string)valeur;
        }

        /// <summary>
        /// valeur de Adresse DSIJ CodePostal
        /// </summary>
        /// <returns> valeur </returns>
        protected override object GetAdresseCodePostal_DSIJ()
        {
            object valeur = null;
            if (_dsijEtablissementAttache != null)
            {
                // The postal code is kept as a string, so leading zeros survive.
                valeur = _dsijEtablissementAttache.CodePostal;
            }
            return valeur;
        }

        /// <summary>
        /// affecter la valeur de Adresse DSIJ CodePostal
        /// </summary>
        /// <param name="valeur">valeur </param>
        protected override void SetAdresseCodePostal_DSIJ(object valeur)
        {
            _dsijEtablissementAttache.CodePostal = (string)valeur;
        }

        /// <summary>
        /// valeur de Adresse  DSIJ Ville
        /// </summary>
        /// <returns> valeur </returns>
        protected override object GetAdresseVille_DSIJ()
        {
            object valeur = null;
            if (_dsijEtablissementAttache != null)
            {
                valeur = _dsijEtablissementAttache.Ville;
            }
            return valeur;
        }

        /// <summary>
        /// affecter la valeur de Adresse  DSIJ Ville
        /// </summary>
        /// <param name="valeur">valeur </param>
        protected override void SetAdresseVille_DSIJ(object valeur)
        {
            _dsijEtablissementAttache.Ville = (string)valeur;
        }

        /// <summary>
        /// valeur de Adresse   DSIJ Pays
        /// </summary>
        /// <returns> valeur string </returns>
        protected override object GetAdressePays_DSIJ()
        {
            object valeur = null;
            if (_dsijEtablissementAttache != null)
            {
                // The country is carried as a name, not as a code.
                valeur = _dsijEtablissementAttache.NomPays;
            }
            return valeur;
        }

        /// <summary>
        /// affecter la valeur de Adresse  DSIJ Pays
        /// </summary>
        /// <param name="valeur">valeur </param>
        protected override void SetAdressePays_DSIJ(object valeur)
        {
            _dsijEtablissementAttache.NomPays = (string)valeur;
        }
        #endregion
    }
}
