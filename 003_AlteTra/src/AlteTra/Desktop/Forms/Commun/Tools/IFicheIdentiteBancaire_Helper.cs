using System;
using System.Windows.Forms;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Outils;
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    /// <summary>
    /// IFicheIdentiteBancaire Helper.
    /// </summary>
    internal static class IFicheIdentiteBancaire_Helper
    {
        #region Enumerations

        /// <summary>
        /// En fonction du mode d'affichage : Etablissement / AutreBanque
        /// </summary>
        public enum AffichageEnum
        {
            Etablissement,

            AutreBanque,

            EtablissementSalarie,

            EtablissementDeclarant
        }

        #endregion
        #region Public functions

        /// <summary>
        /// Vidage des champs.
        /// </summary>
        public static void ResetInfos(IFicheIdentiteBancaire identiteBancaire)
        {
            // Called before every fill, because the fill methods write nothing for a null bank.
            identiteBancaire.IBANComplet = null;
            identiteBancaire.IBANPaysChk = null;
            identiteBancaire.IBAN1 = null;
            identiteBancaire.IBAN2 = null;
            identiteBancaire.IBAN3 = null;
            identiteBancaire.IBAN4 = null;
            identiteBancaire.IBAN5 = null;
            identiteBancaire.IBAN6 = null;
            identiteBancaire.IBAN7 = null;
            identiteBancaire.IBAN8 = null;
            identiteBancaire.CodeBIC = null;
        }

        #endregion
        #region Fonction interne

        /// <summary>
        /// Fonction interne permettant d'obtenir une portion de l'iban complet
        /// en fonction si disponible ou pas
        /// </summary>
        /// <param name="ibanComplet">IBAN complet</param>
        /// <param name="index">Index</param>
        /// <param name="longueur">Longueur de la portion</param>
        /// <returns>Portion de l'iban</returns>
        private static string _getIBANPartiel(string ibanComplet, int index, int longueur)
        {
            // Null gives an empty group. A group cut short at the end of the
            // string is shortened. For a 27-character IBAN, index 24 with length 4 returns
            // characters 24 to 26, and index 28 returns empty. Trim drops the padding added by the
            // join.
            if (ibanComplet != null && ibanComplet.Length > index)
            {
                if (ibanComplet.Length < index + longueur)
                {
                    longueur = ibanComplet.Length - index;
                }

                return ibanComplet.Substring(index, longueur).Trim();
            }
            return "";
        }

        /// <summary>
        /// Permet de remplir une identitié bancaire depuis une banque.
        /// </summary>
        static void _remplitIdentiteBancaireFromBanque(IBanque banque, IFicheIdentiteBancaire identiteBancaire)
        {
            // A null bank writes nothing, so the previous values stay.
            if (banque != null)
            {
                identiteBancaire.IBANComplet = banque.IBANStocke;
                // Country and check digits, seven groups of four, then two characters: 4 + 28 + 2
                // = 34, the longest IBAN length. These offsets match the widths used by the join
                // below.
                identiteBancaire.IBANPaysChk = _getIBANPartiel(banque.IBANStocke, 0, 4);
                identiteBancaire.IBAN1 = _getIBANPartiel(banque.IBANStocke, 4, 4);
                identiteBancaire.IBAN2 = _getIBANPartiel(banque.IBANStocke, 8, 4);
                identiteBancaire.IBAN3 = _getIBANPartiel(banque.IBANStocke, 12, 4);
                identiteBancaire.IBAN4 = _getIBANPartiel(banque.IBANStocke, 16, 4);
                identiteBancaire.IBAN5 = _getIBANPartiel(banque.IBANStocke, 20, 4);
                identiteBancaire.IBAN6 = _getIBANPartiel(banque.IBANStocke, 24, 4);
                identiteBancaire.IBAN7 = _getIBANPartiel(banque.IBANStocke, 28, 4);
                identiteBancaire.IBAN8 = _getIBANPartiel(banque.IBANStocke, 32, 2);
                identiteBancaire.CodeBIC = banque.CodeBIC;
            }
        }

        #endregion

        #region Conversions logiciel / IUCrud

        /// <summary>
        /// Affichage des informations bancaires à partir d'une banque.
        /// </summary>
        public static void RemplitIdentiteBancaireFromBanque(IBanque banque, IFicheIdentiteBancaire identiteBancaire)
        {
            _remplitIdentiteBancaireFromBanque(banque, identiteBancaire);
        }

        /// <summary>
        /// Affichage des informations bancaires à partir d'un établissement
        /// </summary>
        public static void RemplitIdentiteBancaireFromEtablissement(IEtablissement etablissement, IFicheIdentiteBancaire identiteBancaire)
        {
            if (etablissement != null)
            {
                // Uses the establishment's main bank. When that bank is null, the fields are left
                // as they were.
                _remplitIdentiteBancaireFromBanque(etablissement.EtablissementBanquePrincipale, identiteBancaire);
            }
        }

        /// <summary>
        /// Remplit une banque depuis l'identité bancaire.
        /// </summary>
        static void _remplitBanqueFromIdentiteBancaire(IFicheIdentiteBancaire identiteBancaire, IBanque banque)
        {
            if (banque != null)
            {
                // Each group is left-aligned and padded with spaces, with null giving blanks. The
                // result is at least 34 characters and splits back at the same offsets. A group
                // longer than its width is not cut and shifts every group after it.
                banque.IBANStocke = String.Format("{0,-4}{1,-4}{2,-4}{3,-4}{4,-4}{5,-4}{6,-4}{7,-4}{8,-2}",
                    identiteBancaire.IBANPaysChk,
                    identiteBancaire.IBAN1,
                    identiteBancaire.IBAN2,
                    identiteBancaire.IBAN3,
                    identiteBancaire.IBAN4,
                    identiteBancaire.IBAN5,
                    identiteBancaire.IBAN6,
                    identiteBancaire.IBAN7,
                    identiteBancaire.IBAN8);

                banque.CodeBIC = identiteBancaire.CodeBIC;
            }
        }

        /// <summary>
        /// Remplit l'identité d'un établissement.
        /// </summary>
        public static void RemplitEtablissementFromIdentiteBancaire(IFicheIdentiteBancaire identiteBancaire,
            IEtablissement etablissement)
        {
            // Writes into the establishment's main bank. Nothing happens when the establishment or
            // that bank is null.
            if (etablissement != null)
            {
                _remplitBanqueFromIdentiteBancaire(identiteBancaire, etablissement.EtablissementBanquePrincipale);
            }
        }

        /// <summary>
        /// Remplit l'identité d'une banque.
        /// </summary>
        public static void RemplitBanqueFromIdentiteBancaire(IFicheIdentiteBancaire identiteBancaire, IBanque banque)
        {
            _remplitBanqueFromIdentiteBancaire(identiteBancaire, banque);
        }

        #endregion
    }
}
