using System;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface pour AttestationEmployeurImport
    /// </summary>
    public interface IAttestationEmployeurImport : IDonneeImport
    {
        #region Properties

        #region CodeSalarie
        /// <summary>
        /// Code salari
        /// </summary>
        /// <value>
        /// Code salari
        /// </value>
        new String CodeSalarie
        {
            // Employee code used to match the imported row to an employee.
            get;
            set;
        }
        #endregion

        #region DateSortie
        /// <summary>
        /// Date de fin de l'arret de travail
        /// </summary>
        /// <value>
        /// Date de fin de l'arret de travail
        /// </value>
        new UbiDate DateSortie
        {
            // End of the work stoppage, despite the name DateSortie.
            get;
            set;
        }
        #endregion

        #region DateDebut
        /// <summary>
        /// Date du premier jour d'arret de travail
        /// </summary>
        /// <value>
        /// Date du premier jour d'arret de travail
        /// </value>
        new UbiDate DateDebut
        {
            // First day of the stoppage. It is expected to be on or before DateSortie.
            get;
            set;
        }
        #endregion
        #endregion
    }

}
