/*
 * Models an imported PAS business report for a SIRET, holding its raw file bytes, import and
 * reception timestamps, and whether the import was done manually.
 */
namespace AlteTra.Model.Dossier
{
    using AlteTra.Model.Main;
    using Valdera.Kernel.DateTime;

    #region ICompteRenduMetierPas

    /// <summary>
    /// Compte-rendu d'erreurs du Service de Synthèse Blocages et Avertissements véhiculés par la DSN
    /// </summary>
    [UbiClassInfo(false, false, SerializationTypeEnum.Inherit, NomLibelle = "TitreClasseICompteRenduMetierPas", NomTable = "PDOSSIER_COMPTERENDUMETIERPAS")]
    [UbiClassMako("i.dossier.bafmetier")]
    public interface ICompteRenduMetierPas : IPaieTransactable
    {
        string IdentifiantCrm { get; set; }
        string Siret { get; set; }
        byte[] Fichier { get; set; }
        UbiTimestamp DateImport { get; set; }
        UbiTimestamp DateHeureRecepetion { get; set; }
        bool EstImportManuel { get; set; }

        /// <summary>
        /// Returns the report's summary as a string; how it is built is left to the implementing
        /// class.
        /// </summary>
        string GetBilanAsString();
    }

    #endregion
}
