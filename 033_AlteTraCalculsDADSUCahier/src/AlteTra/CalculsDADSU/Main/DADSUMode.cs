/*
 * Lists the processing modes as int values. Many names are aliases of Generation, Actualisation or
 * Modification, so they compare equal to those members.
 */
namespace AlteTra.CalculsDADSU.Main
{
    public enum DADSUMode
    {
        Generation,
        Actualisation,
        Modification,
        Actualiser = Actualisation,
        Generation_Standard = Generation,
        Creation = Generation,
        New = Generation,
        Normal = Generation,
        Ajouter = Generation,
        Calcul = Generation,
        Recuperation = Generation,
        Edition = Modification,
        /// <summary>
        /// Numbering resumes after the alias Edition, which equals Modification (2), so Duplication
        /// is 3 and the count runs on to EnvoyeDSN at 25.
        /// </summary>
        Duplication,
        Sauvegarde,
        Annuelle,
        Actuel,
        AnnuleRemplace,
        Regularisation,
        Client,
        Lecture,
        Generation_GenerationPartielle,
        Regeneration,
        Synthese,
        Recalcul,
        Primitive,
        ActualisationPartielle,
        ValeurNonStockee,
        Valeur,
        LectureAsp,
        Dsn1,
        Dsn2,
        Reprise,
        Correction,
        SignalementFichierPaie,
        EnvoyeDSN,
    }
}
