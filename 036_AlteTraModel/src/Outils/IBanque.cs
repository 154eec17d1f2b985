using System.ComponentModel;
using AlteTra.Model.Main;
using AlteTra.Model.InfosGlobales;
using System.Text;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Bank details holding both the French RIB parts (bank, branch, account, key) and an IBAN
    /// entered across eight boxes; the SaisieIBAN flag marks the IBAN as entered.
    /// </summary>
    public interface IBanque : IPaieTransactable
    {
        #region BSP Field : Numero ( Valid formula)

        /// <summary>
        /// Numéro banque
        /// </summary>
        long Numero { get; set; }

        #endregion

        #region BSP Field : Titulaire ( Valid formula)

        /// <summary>
        /// Titulaire
        /// </summary>
        string Titulaire { get; set; }

        #endregion

        #region BSP Field : Banque ( Valid formula)

        /// <summary>
        /// Nom de la banque
        /// </summary>
        string Banque { get; set; }

        #endregion

        #region BSP Field : CodeBanque ( Valid formula)

        /// <summary>
        /// Code Banque
        /// </summary>
        string CodeBanque { get; set; }

        #endregion

        #region BSP Field : CodeGuichet ( Valid formula)

        /// <summary>
        /// Code guichet
        /// </summary>
        string CodeGuichet { get; set; }

        #endregion

        #region BSP Field : NoCompte ( Valid formula)

        /// <summary>
        /// Numéro de compte
        /// </summary>
        string NoCompte { get; set; }

        #endregion

        #region BSP Field : CleRIB ( Valid formula)

        /// <summary>
        /// Clé R.I.B
        /// </summary>
        string CleRIB { get; set; }

        #endregion

        #region BSP Field : Domiciliation ( Valid formula)

        /// <summary>
        /// Domiciliation
        /// </summary>
        string Domiciliation { get; set; }

        #endregion

        #region BSP Field : IdPays ( Valid formula)

        /// <summary>
        /// IdPays
        /// </summary>
        System.Guid? IdPays { get; set; }

        #endregion

        #region BSP Field : CodePays ( Valid formula)
        
        /// <summary>
        /// Code du pays
        /// </summary>
        string CodePays { get; }

        #endregion

        #region BSP Field : CodeBIC ( Valid formula)

        /// <summary>
        /// Code BIC
        /// </summary>
        string CodeBIC { get; set; }

        #endregion

        #region BSP Field : SaisieIBAN ( Valid formula)

        /// <summary>
        /// Saisie de l'IBAN
        /// </summary>
        bool SaisieIBAN { get; set; }

        #endregion

        #region BSP Field : IBANCle ( Valid formula)

        /// <summary>
        /// Clé IBAN
        /// </summary>
        string IBANCle { get; set; }

        #endregion

        #region BSP Field : IBAN1 ( Valid formula)

        /// <summary>
        /// IBAN Case 1
        /// </summary>
        string IBAN1 { get; set; }

        #endregion

        #region BSP Field : IBAN2 ( Valid formula)

        /// <summary>
        /// IBAN Case 2
        /// </summary>
        string IBAN2 { get; set; }

        #endregion

        #region BSP Field : IBAN3 ( Valid formula)

        /// <summary>
        /// IBAN Case 3
        /// </summary>
        string IBAN3 { get; set; }

        #endregion

        #region BSP Field : IBAN4 ( Valid formula)

        /// <summary>
        /// IBAN Case 4
        /// </summary>
        string IBAN4 { get; set; }

        #endregion

        #region BSP Field : IBAN5 ( Valid formula)

        /// <summary>
        /// IBAN Case 5
        /// </summary>
        string IBAN5 { get; set; }

        #endregion

        #region BSP Field : IBAN6 ( Valid formula)

        /// <summary>
        /// IBAN Case 6
        /// </summary>
        string IBAN6 { get; set; }

        #endregion

        #region BSP Field : IBAN7 ( Valid formula)

        /// <summary>
        /// IBAN Case 7
        /// </summary>
        string IBAN7 { get; set; }

        #endregion

        #region BSP Field : IBAN8 ( Valid formula)

        /// <summary>
        /// IBAN Case 8
        /// </summary>
        string IBAN8 { get; set; }

        #endregion

        #region BSP Field : IBAN ( Valid formula)

        /// <summary>
        /// IBAN complet
        /// </summary>
        string IBAN { get; }

        #endregion

        #region BSP Field : CodePaysISO2 ( Valid formula)

        /// <summary>
        /// CodePaysIso2
        /// </summary>
        string CodePaysISO2 { get; } 

        #endregion

        #region BSP Field : NoEmetteur ( Valid formula)

        /// <summary>
        /// Numéro d'émetteur
        /// </summary>
        string NoEmetteur { get; set; }

        #endregion

        #region BSP Field : IBANStocke ( Valid formula)

        /// <summary>
        /// Stored IBAN value as persisted; IBAN itself is read-only and is put together from the
        /// boxes.
        /// </summary>
        string IBANStocke { get; set; }

        #endregion

        #region BSP Reference : GenereMessageIncomplet ( Object reference GeneresMsgIncompletBanque )

        /// <summary>
        /// Générer l'information de la validité
        /// </summary>
        void GenereMessageIncomplet(ref System.Text.StringBuilder result, ref bool flag, string entete, bool enTraitement );

        #endregion

        #region BSP Reference : VerifyIBAN ( Object reference VerifyIBANBanque )

        /// <summary>
        /// Verify the IBAN code by formula
        /// </summary>
        /// <param name="IBAN"></param>
        bool VerifyIBAN(string IBAN);

        #endregion

        #region BSP Reference : VerifyRIB ( Object reference VerifyRIBBanque )

        /// <summary>
        /// Verify RIB
        /// </summary>
        bool VerifyRIB();

        #endregion

        /// <summary>
        /// Hides the Pays member of a base type with the IPays type; it is hidden from property
        /// grids.
        /// </summary>
        [Browsable(false)]
        new IPays Pays { get; set; }
    }
}
