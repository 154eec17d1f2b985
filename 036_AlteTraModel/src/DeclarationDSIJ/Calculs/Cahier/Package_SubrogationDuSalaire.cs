/*
 * Extends the salary-subrogation element with a payment recipient and reports that recipient as a
 * child. It exposes the recipient's IBAN as nine UI fields: eight of 4 characters at offsets 0 to
 * 28, and one of 2 characters at offset 32. Each getter cuts its slice out of the stored IBAN
 * string, falling back to spaces. Each setter rebuilds the whole string from the other stored
 * slices plus the new value at its offset.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    #region Using directives

    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;


    #endregion

    [Serializable]
    public class Package_SubrogationDuSalaire : Class_SubrogationDuSalaire
    {
        #region Properties

        // Properties

        // Variables privees :
        private Package_DestinataireReglement _destinataireReglement;

        #endregion

        #region Constructor

        private Package_SubrogationDuSalaire()
            : this(null)
        {
        }

        public Package_SubrogationDuSalaire(Class_Base parent)
            : base(parent) 
        {
            // The recipient receives this element's own parent rather than this element. It is
            // created once, and the property setter throws.
            this._destinataireReglement = new Package_DestinataireReglement(parent);
        }

        #endregion

        #region IBAN
        /// <summary>
        /// Returns the slice of length longueur at index, or longueur spaces when the IBAN is null
        /// or shorter than index + longueur - 1. A slice running past the end is cut short rather
        /// than padded. For example, with 31 characters stored, index 28 and longueur 4 give the
        /// last 3 characters; with 30 stored, they give 4 spaces.
        /// </summary>
        private string _getIBAN(int index, int longueur)
        {
            if (this._destinataireReglement.Domiciliation.IBAN.Valeur != null 
                && this._destinataireReglement.Domiciliation.IBAN.Valeur.Length >= index + longueur -1)
            {
                // Cas ou l'index depasse la longueur de la zone
                if (index + longueur > this._destinataireReglement.Domiciliation.IBAN.Valeur.Length)
                    longueur = this._destinataireReglement.Domiciliation.IBAN.Valeur.Length - index;
                return this._destinataireReglement.Domiciliation.IBAN.Valeur.Substring(index, longueur);
            }
            return new string(' ', longueur);
        }
        /// <summary>
        /// Rebuilds the whole IBAN by appending slices from offset 0. It takes valeur wherever the
        /// length reached equals index, and otherwise the stored slice read through _getIBAN, 4
        /// characters at a time up to 32. A null or empty valeur becomes longueur spaces, and
        /// valeur is appended as given, so later offsets follow its actual length.
        /// </summary>
        private void _setIBAN(string valeur, int index, int longueur)
        {
            string nouvelleValeur = String.Empty;
            if (String.IsNullOrEmpty(valeur))
                valeur = new string(' ', longueur);

            // Initialisation a l'index
            while (nouvelleValeur.Length < 32)
                if (index == nouvelleValeur.Length)
                    nouvelleValeur = nouvelleValeur + valeur;
                else
                    nouvelleValeur = nouvelleValeur + this._getIBAN(nouvelleValeur.Length, 4);
            // Offset 32 holds the last 2-character piece, the one written by UI_IBAN8.
            if (index == nouvelleValeur.Length)
                nouvelleValeur = nouvelleValeur + valeur;
            else
                nouvelleValeur = nouvelleValeur + this._getIBAN(nouvelleValeur.Length, 2);
            this._destinataireReglement.Domiciliation.IBAN.Valeur = nouvelleValeur;
        }

        /// <summary>
        /// First of the nine fields; each field passes its number times 4 as the offset.
        /// </summary>
        [XmlIgnore()]
        public string UI_IBANPAYSCHK
        {
            get { return this._getIBAN(0 * 4, 4); }
            set { this._setIBAN(value, 0 * 4, 4); }
        }

        [XmlIgnore()]
        public string UI_IBAN1
        {
            get { return this._getIBAN(1 * 4, 4); }
            set { this._setIBAN(value, 1 * 4, 4); }
        }

        [XmlIgnore()]
        public string UI_IBAN2
        {
            get { return this._getIBAN(2 * 4, 4); }
            set { this._setIBAN(value, 2 * 4, 4); }
        }

        [XmlIgnore()]
        public string UI_IBAN3
        {
            get { return this._getIBAN(3 * 4, 4); }
            set { this._setIBAN(value, 3 * 4, 4); }
        }

        [XmlIgnore()]
        public string UI_IBAN4
        {
            get { return this._getIBAN(4 * 4, 4); }
            set { this._setIBAN(value, 4 * 4, 4); }
        }

        [XmlIgnore()]
        public string UI_IBAN5
        {
            get { return this._getIBAN(5 * 4, 4); }
            set { this._setIBAN(value, 5 * 4, 4); }
        }

        [XmlIgnore()]
        public string UI_IBAN6
        {
            get { return this._getIBAN(6 * 4, 4); }
            set { this._setIBAN(value, 6 * 4, 4); }
        }

        [XmlIgnore()]
        public string UI_IBAN7
        {
            get { return this._getIBAN(7 * 4, 4); }
            set { this._setIBAN(value, 7 * 4, 4); }
        }

        [XmlIgnore()]
        public string UI_IBAN8
        {
            get { return this._getIBAN(8 * 4, 2); }
            set { this._setIBAN(value, 8 * 4, 2); }
        }
        #endregion

        #region Packages

        public Package_DestinataireReglement DestinataireReglement
        {
            get { return this._destinataireReglement; }
            set { throw new Exception("Cannot set read-only property "); }
        }

        #endregion

        #region Méthodes Overridées
        /// <summary>
        /// Retourne la fabrique contenue par la liste des enfants
        /// </summary>
        protected override List<Class_Base> GetEnfants()
        {
            return new List<Class_Base>(base.GetEnfants()) { this._destinataireReglement };
        }

        #endregion
    }
}
