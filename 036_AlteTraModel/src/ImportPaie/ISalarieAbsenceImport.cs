using Valdera.Kernel.DateTime;
using AlteTra.Model.Outils;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface d'une absence d'un salarié du client.
    /// </summary>
    public interface ISalarieAbsenceImport : AlteTra.Model.ImportPaie.IDonneeImport, AlteTra.Model.Main.IPaieTransactable
    {
        /// <summary>
        /// Code du salarié.
        /// </summary>
        string CodeSalarie
        {
            // Links the absence to an employee by code; it must match the Code of an imported
            // employee.
            get;
            set;
        }

        /// <summary>
        /// Date de début.
        /// </summary>
        UbiDate DateDebut
        {
            // The start and end are both UbiDate, so the period is given as whole dates.
            get;
            set;
        }

        /// <summary>
        /// Date de fin.
        /// </summary>
        UbiDate DateFin
        {
            get;
            set;
        }

        /// <summary>
        /// Motif DADSU.
        /// </summary>
        string MotifDADSU
        {
            // Motif is a free string, with no enum to limit its values.
            get;
            set;
        }

        /// <summary>
        /// Le nombre d'heures ou de jours du salarié.
        /// </summary>
        decimal Duree
        {
            // Read together with Unite: the same number means hours or days depending on that
            // value.
            get;
            set;
        }

        /// <summary>
        /// Type de l'unité de mesure de temps des heures ou jours du salarié.
        /// </summary>
        DureeEnum Unite
        {
            // Gives the unit in which Duree is counted.
            get;
            set;
        }
    }
}
