using System.Collections.Generic;

namespace CalneLia.Core.Model.RecordResults
{
    /// <summary>
    /// The outcome of importing one file. Errors lists the failures when IsSuccess is false.
    /// </summary>
    public interface IRecordingResult
    {
        //
        // Résumé :
        //     Identifiant du résultat d'enregistrement.
        string Id { get; }
        //
        // Résumé :
        //     Le fichier a été correctement importé ?
        bool IsSuccess { get; }
        //
        // Résumé :
        //     Liste des erreurs sur le fichier à importer
        List<IRecordingFailure> Errors { get; set; }
    }
}
