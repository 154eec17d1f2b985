using System;
using AlteTra.Model.Outils;
using AlteTra.Model.DeclarationDSIJ;
using System.Collections;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
	#region Documentation technique
	/// <summary>
	/// Créé les objets Adresse ou GeoPostale pour une Déclaration
	/// </summary>
	#endregion
    [Serializable]
	internal class DSIJEmployeurAdresseHelper : DSIJAdresseHelper
	{
        private IDSIJEmployeur _dsijEmployeur;

		#region Documentation technique
		/// <summary>
		/// Initialise une nouvelle instance de la classe
		/// </summary>
		/// <param name="adresse">Adresse de laquelle provient les données</param>
		/// <param name="dsijStockee">DSIJStockee en cours</param>
		/// <param name="structure_Adresse">Structure souhaitée</param>
		/// <param name="parametres">Configuration du calcul</param>
		#endregion
        public DSIJEmployeurAdresseHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Structure_AdresseGeoPostale structure_Adresse, AlteTra.Model.Outils.IAdresse adresse, Hashtable parametres)
            : base(dsijPaieManager, dsijStockee, structure_Adresse, adresse, parametres)
		{
            // The employer is read once, when the helper is built. Every getter and setter below
            // then works on that same IDSIJEmployeur, so a declaration whose DSIJEmployeur is null
            // will fail at the first address access and not here.
            this._dsijEmployeur = this.DSIJStockee.DSIJEmployeur;
		}

        /// <summary>
        /// Récupère la valeur AdresseLigne1 du DSIJEmployeur
        /// </summary>
        protected override Object GetAdresseLigne1_DSIJ()
        {
            // Address line 1 maps to NomVoie and line 2 to MentionDistribution. The base helper's
            // line numbering depends on this pairing.
            return this._dsijEmployeur.NomVoie;
        }

        /// <summary>
        /// Renseigne la valeur AdresseLigne1 du DSIJEmployeur
        /// </summary>
        protected override void SetAdresseLigne1_DSIJ(Object valeur)
        {
            // The setters cast directly, so a value that is not a String throws
            // InvalidCastException. A null passes the cast and clears the field.
            this._dsijEmployeur.NomVoie = (String)valeur;
        }

        /// <summary>
        /// Récupère la valeur AdresseLigne2 du DSIJEmployeur
        /// </summary>
        protected override Object GetAdresseLigne2_DSIJ()
        {
            return this._dsijEmployeur.MentionDistribution;
        }

        /// <summary>
        /// Renseigne la valeur AdresseLigne2 du DSIJEmployeur
        /// </summary>
        protected override void SetAdresseLigne2_DSIJ(Object valeur)
        {
            this._dsijEmployeur.MentionDistribution = (String)valeur;
        }

        /// <summary>
        /// Récupère la valeur AdresseCodePostal du DSIJEmployeur
        /// </summary>
        protected override Object GetAdresseCodePostal_DSIJ()
        {
            return this._dsijEmployeur.CodePostal;
        }

        /// <summary>
        /// Renseigne la valeur AdresseCodePostal du DSIJEmployeur
        /// </summary>
        protected override void SetAdresseCodePostal_DSIJ(Object valeur)
        {
            this._dsijEmployeur.CodePostal = (String)valeur;
        }

        /// <summary>
        /// Récupère la valeur AdresseVille du DSIJEmployeur
        /// </summary>
        protected override Object GetAdresseVille_DSIJ()
        {
            return this._dsijEmployeur.Ville;
        }

        /// <summary>
        /// Renseigne la valeur AdresseVille du DSIJEmployeur
        /// </summary>
        protected override void SetAdresseVille_DSIJ(Object valeur)
        {
            this._dsijEmployeur.Ville = (String)valeur;
        }

        /// <summary>
        /// Récupère la valeur AdressePays du DSIJEmployeur
        /// </summary>
        protected override Object GetAdressePays_DSIJ()
        {
            // The country is stored by name in NomPays, not by code, so whatever the base helper
            // supplies is written as text.
            return this._dsijEmployeur.NomPays;
        }

        /// <summary>
        /// Renseigne la valeur AdressePays du DSIJEmployeur
        /// </summary>
        protected override void SetAdressePays_DSIJ(Object valeur)
        {
            this._dsijEmployeur.NomPays = (String)valeur;
        }
	}
}
