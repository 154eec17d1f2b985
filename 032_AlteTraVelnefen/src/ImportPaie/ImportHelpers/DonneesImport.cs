/*
 * Holds the column and table names that the import helpers look up, grouped by the data they
 * belong to. Because they are const, each value is compiled into every place that uses it, so
 * renaming a column in the file format means changing the string here.
 */
namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Noms des colonnes et des tables lus par les helpers d'import (la valeur est le nom lu dans le fichier).
    /// </summary>
    internal static class DonneesImport
    {
        internal const string Code = "Code";
        internal const string CodeEtablissement = "CodeEtablissement";
        /// <summary>
        /// Code and RaisonSociale repeat the same text in DonnesEtablissement. The constants are
        /// independent, so a change to one does not carry over to the other.
        /// </summary>
        internal const string RaisonSociale = "RaisonSociale";
        internal const string SIREN = "SIREN";
        internal const string NIC = "NIC";
        internal const string Exercice = "Exercice";
        internal const string Titre = "Titre";
        internal const string IdArretTravail = "IdArretTravail";
        internal const string CodeUniqueArretTravail = "CodeUniqueArretTravail";
        internal const string MoisReferenceProjection = "MoisReferenceProjection";
        /// <summary>
        /// These table names are aliases of DictionnaireImport constants, so they always match the
        /// names used there.
        /// </summary>
        internal const string Adresse = DictionnaireImport.TableEtablissementAdresse;
        internal const string Contrat = DictionnaireImport.TableEtablissementContrat;
        internal const string Historique = DictionnaireImport.TableEtablissementHistorique;
        internal const string Variable = DictionnaireImport.TableEtablissementVariable;
        internal const string ComplementOETH = DictionnaireImport.TableEtablissementComplementOETH;
    }

    /// <summary>
    /// Aliases of the EmetteurDeclaration address and contact table names in DictionnaireImport.
    /// </summary>
    internal static class DonnesAdresse
    {
        internal const string Adresse = DictionnaireImport.TableEmetteurDeclarationAdresse;
        internal const string Contact = DictionnaireImport.TableEmetteurDeclarationContact;
    }

    internal static class DonnesEtablissement
    {
        internal const string RaisonSociale = "RaisonSociale";
        internal const string CodeAPE = "CodeAPE";
        internal const string EstEtablissementPrincipal = "EstEtablissementPrincipal";
    }

    internal static class DonnesEtablissementBanque
    {
        /// <summary>
        /// Column names for the establishment's bank details.
        /// </summary>
        internal const string BIC = "BIC";
        internal const string IBAN = "IBAN";
    }

    internal static class DonnesEtablissementDUCS
    {
        internal const string ExcluVLU = "ExcluVLU";
        internal const string EstDeclarantVLU = "EstDeclarantVLU";
    }

    internal static class DonnesEtablissementDsn
    {
        internal const string TypeDeclarationDSN = "TypeDeclarationDSN";
        internal const string EcheanceDSN = "EcheanceDSN";
        internal const string RegimeMixte = "RegimeMixte";
        internal const string DateCessation = "DateCessation";
    }

    internal static class DonnesEtablissementParametresDSN
    {
        internal const string EcheanceExigibilite = "EcheanceExigibilite";
    }

    internal static class DonnesEtablissementHisto
    {
        internal const string DateChangement = "DateChangement";
        internal const string DateFinValidite = "DateFinValidite";
    }

    internal static class DonnesHistoriqueDADSU
    {
        internal const string AncienneValeur = "AncienneValeur";
    }
}
